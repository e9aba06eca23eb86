/*
 * Delete-all result with only the shared APIResponse fields.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SWL.SmartAC.Responses
{
	public class DeleteAll : APIResponse
	{
		public DeleteAll() : base() { }
	}
}
