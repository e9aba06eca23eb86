/*
 * Key lookup result: whether the key exists, is activated, mapped, WiFi or pregenerated, plus its
 * program name.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SignupServer.Responses
{
    public class KeyCheckResponse : APIResponse
    {
        public KeyCheckResponse() : base() { }

        public bool isExistent;
        public bool isActivated;
        public bool isMapped;
        public bool isWiFi;
        public bool isPregenerated;
        public string programName;
    }
}
