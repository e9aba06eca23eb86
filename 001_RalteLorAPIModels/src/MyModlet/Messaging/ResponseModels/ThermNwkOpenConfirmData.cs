/*
 * Thermostat network-open result with a message and a SubType whose default value 0 is the error
 * case.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ThermNwkOpenConfirmData
    {
        public string Message { get; set; }

        public ThermNwkOpenRemCommResultSubType SubType { get; set; }

        public enum ThermNwkOpenRemCommResultSubType
        {
            ThermNwkOpenError = 0,

            ThermNwkOpenSuccess = 1
        }
    }
}
