/*
 * Modlet-saved result: the modlet MAC, a message and a SubType whose default 0 marks failure.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class SaveModletConfirmData
    {
        public string Mac { get; set; }

        public string Message { get; set; }

        public ModSavedRemCommResultSubType SubType { get; set; }

		public enum ModSavedRemCommResultSubType
		{
            ModSavedError = 0,

			ModSavedSuccess = 1
        }
	}
}
