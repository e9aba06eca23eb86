/*
 * A settings list item that also carries a Type in TargetType.
 */
using System;

namespace RalteLor.Mobile.Models.MobileViewModels
{
	public class HomeLayoutMenuItem : SettingsListViewModel
    {
		public Type TargetType { get; set; }
	}
}
