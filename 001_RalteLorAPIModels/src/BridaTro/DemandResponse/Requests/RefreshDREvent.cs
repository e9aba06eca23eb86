/*
 * Same three fields as DeleteDREvent, under their C# names; byte Temperature holds 0 to 255.
 */
using System;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Requests
{
	public class RefreshDREvent
	{
		#region Member Variables
		public DateTime StartTime1Base;
		public string GroupName;
		public byte Temperature;
		#endregion Member Variables
	}
}
