/*
 * Profile reply holding up to three vendor accounts, LGE, GE and Dalbera, each a public field that
 * starts null. The aliases are needed because each of those namespaces defines its own Account
 * type. Those namespaces are also imported plainly, so an unqualified Account would be ambiguous.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using smAcc = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using leAcc = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using weAcc = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using miAcc = RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;
using RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region GetProfile
    public class GetProfile : APIResponse
    {
        [JsonProperty(PropertyName = "lgeAccount")]
        public leAcc.Account LGEAccount;

        [JsonProperty(PropertyName = "geAccount")]
        public weAcc.Account GEAccount;

        [JsonProperty(PropertyName = "dalberaAccount")]
        public miAcc.Account DalberaAccount;
    }
    #endregion
}
