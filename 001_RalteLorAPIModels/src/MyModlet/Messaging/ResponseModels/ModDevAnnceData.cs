/*
 * Modlet device announce result: a MAC, an error text and a SubType where 0 is error and 1
 * success, so an unset value reads as error.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ModDevAnnceData
    {
        public string Mac { get; set; }

        public string ErrorMessage { get; set; }

        public ModDevAnnceRemCommResultSubType SubType { get; set; }
        
		public enum ModDevAnnceRemCommResultSubType
		{
            ModDevAnnceError = 0,

			ModDevAnnceSuccess = 1
        }
    }
}
