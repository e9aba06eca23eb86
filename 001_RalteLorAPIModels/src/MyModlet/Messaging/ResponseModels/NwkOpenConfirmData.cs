/*
 * Network-open result with a display message; SubType 0 is error and 1 success, so an unset value
 * reads as error.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class NwkOpenConfirmData
    {
        public string Message { get; set; }

        public NwkOpenRemCommResultSubType SubType { get; set; }
        public enum NwkOpenRemCommResultSubType
        {
            NwkOpenError = 0,

            NwkOpenSuccess = 1
        }
    }
}
