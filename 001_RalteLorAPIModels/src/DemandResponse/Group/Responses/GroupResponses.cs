using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using SytavioDR = RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;
using GEDR = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using LGEDR = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using MyModletDR = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using DalberaDR = RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;
using RalteLor.API.Models.DemandResponse.Common;

namespace RalteLor.API.Models.DemandResponse.Group.Responses
{
    /// <summary>
    /// One list per platform, so the lists of all platforms come back in one response.
    /// </summary>
    public class GetAll : APIResponse
    {
        [JsonProperty("sytavioGroups")]
        public List<SytavioDR.DRGroup> SytavioGroups { get; set; }
        [JsonProperty("myModletGroups")]
        public List<MyModletDR.DRGroup> MyModletGroups { get; set; }
        [JsonProperty("lgeGroups")]
        public List<LGEDR.DRGroup> LGEGroups { get; set; }
        [JsonProperty("geGroups")]
        public List<GEDR.DRGroup> GEGroups { get; set; }
        [JsonProperty("dalberaGroups")]
        public List<DalberaDR.DRGroup> DalberaGroups { get; set; }
    }

    /// <summary>
    /// Holds one slot per platform; the matching platform's slot holds the created group.
    /// </summary>
    public class Create : APIResponse
    {
        [JsonProperty("myModletGroup")]
        public MyModletDR.DRGroup MyModletGroup { get; set; }
        [JsonProperty("sytavioGroup")]
        public SytavioDR.DRGroup SytavioGroup { get; set; }
        [JsonProperty("lgeGroup")]
        public LGEDR.DRGroup LGEGroup { get; set; }
        [JsonProperty("geGroup")]
        public GEDR.DRGroup GEGroup { get; set; }
        [JsonProperty("dalberaGroup")]
        public DalberaDR.DRGroup DalberaGroup { get; set; }
    }

    /// <summary>
    /// Also returns the load type so the client can tell which group slot to read.
    /// </summary>
    public class GetById : APIResponse
    {
        [JsonProperty("myModletGroup")]
        public MyModletDR.DRGroup MyModletGroup { get; set; }
        [JsonProperty("sytavioGroup")]
        public SytavioDR.DRGroup SytavioGroup { get; set; }
        [JsonProperty("lgeGroup")]
        public LGEDR.DRGroup LGEGroup { get; set; }
        [JsonProperty("geGroup")]
        public GEDR.DRGroup GEGroup { get; set; }
        [JsonProperty("dalberaGroup")]
        public DalberaDR.DRGroup DalberaGroup { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    /// <summary>
    /// Same shape as Create, so an update returns the group just as a create does.
    /// </summary>
    public class Update : Create
    {
    }

    public class Delete : APIResponse
    {
        /// <summary>
        /// A public field, not a property; a DateTime is never null, so it holds MinValue when
        /// unset.
        /// </summary>
        [JsonProperty("deletedAt")]
        public DateTime DeletedAt;
    }
}
