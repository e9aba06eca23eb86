/*
 * Adds nothing to APIRequest, so it sends only the email, program name and load types.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.Auth.Requests
{
    #region GetProfile
    public class GetProfile : Common.Requests.APIRequest { }
    #endregion
}
