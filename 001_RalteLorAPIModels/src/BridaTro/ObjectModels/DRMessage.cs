/*
 * Subject and body text nested under "message" in a CreateDREvent request; either is null when
 * absent.
 */
namespace RalteLor.API.Models.BridaTro.ObjectModels
{
    public class DRMessage
    {
        #region Properties
        [Newtonsoft.Json.JsonProperty("messageSubject")]
        public string MessageSubject { get; set; }

        [Newtonsoft.Json.JsonProperty("messageBody")]
        public string MessageBody { get; set; }
        #endregion Properties
    }
}
