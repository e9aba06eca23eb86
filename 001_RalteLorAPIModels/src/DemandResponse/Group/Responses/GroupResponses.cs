/*
 * Response bodies for the group operations, each deriving from APIResponse. Listing returns one
 * list per vendor group type. Create, fetch and update return at most one group in each vendor
 * slot, and only the fetch reply also gives the load type. Delete reports only the time of
 * deletion.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.DemandResponse.Common;

namespace RalteLor.API.Models.DemandResponse.Group.Responses
{
    using Sytavio = RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;
    using GE = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
    using LGE = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
    using MyModlet = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
    using Dalbera = RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;

    /// <summary>
    /// One list per vendor; a vendor whose key is missing from the JSON leaves its list null, not
    /// empty.
    /// </summary>
    public class GetAll : APIResponse
    {
        [JsonProperty("sytavioGroups")]
        public List<Sytavio.DRGroup> SytavioGroups { get; set; }
        [JsonProperty("myModletGroups")]
        public List<MyModlet.DRGroup> MyModletGroups { get; set; }
        [JsonProperty("lgeGroups")]
        public List<LGE.DRGroup> LGEGroups { get; set; }
        [JsonProperty("geGroups")]
        public List<GE.DRGroup> GEGroups { get; set; }
        [JsonProperty("dalberaGroups")]
        public List<Dalbera.DRGroup> DalberaGroups { get; set; }
    }

    public class Create : APIResponse
    {
        [JsonProperty("myModletGroup")]
        public MyModlet.DRGroup MyModletGroup { get; set; }
        [JsonProperty("sytavioGroup")]
        public Sytavio.DRGroup SytavioGroup { get; set; }
        [JsonProperty("lgeGroup")]
        public LGE.DRGroup LGEGroup { get; set; }
        [JsonProperty("geGroup")]
        public GE.DRGroup GEGroup { get; set; }
        [JsonProperty("dalberaGroup")]
        public Dalbera.DRGroup DalberaGroup { get; set; }
    }

    /// <summary>
    /// Has the same vendor slots as Create, plus the load type of the fetched group.
    /// </summary>
    public class GetById : APIResponse
    {
        [JsonProperty("myModletGroup")]
        public MyModlet.DRGroup MyModletGroup { get; set; }
        [JsonProperty("sytavioGroup")]
        public Sytavio.DRGroup SytavioGroup { get; set; }
        [JsonProperty("lgeGroup")]
        public LGE.DRGroup LGEGroup { get; set; }
        [JsonProperty("geGroup")]
        public GE.DRGroup GEGroup { get; set; }
        [JsonProperty("dalberaGroup")]
        public Dalbera.DRGroup DalberaGroup { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    /// <summary>
    /// Inherits Create unchanged, so update replies share the create reply's JSON shape.
    /// </summary>
    public class Update : Create
    {
    }

    public class Delete : APIResponse
    {
        /// <summary>
        /// A public field rather than a property, which Json.NET maps through the attribute all the
        /// same; an absent key leaves it at DateTime.MinValue.
        /// </summary>
        [JsonProperty("deletedAt")]
        public DateTime DeletedAt;
    }
}
