/*
 * Delete-event fields serialized under their C# names; Temperature, a byte, holds only 0 to 255.
 */
using System;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Requests
{
	public class DeleteDREvent
	{
		#region Member Variables
		public DateTime StartTime1Base;
		public string GroupName;
		public byte Temperature;
		#endregion Member Variables
	}
}
