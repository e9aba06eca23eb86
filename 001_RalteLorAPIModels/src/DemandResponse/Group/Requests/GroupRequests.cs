/*
 * Request bodies for the demand-response group operations: delete, list, create, fetch by id and
 * update. Each class only carries data that Json.NET maps through its JsonProperty keys. Every
 * vendor namespace declares its own DRGroup type, so the aliases let this file name each one by
 * its vendor prefix.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common;
using RalteLor.API.Models.DemandResponse.Common;

namespace RalteLor.API.Models.DemandResponse.Group.Requests
{
    using Sytavio = RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;
    using GE = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
    using LGE = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
    using Dalbera = RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;
    using MyModlet = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;

    /// <summary>
    /// Names one group by its id and load type, the same pair that GetById sends.
    /// </summary>
    public class Delete
    {
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    public class GetAll
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
        [JsonProperty("loadTypes")]
        public List<DRLoadTypes> LoadTypes { get; set; }
        /// <summary>
        /// A plain flag that reads false when the key is absent.
        /// </summary>
        [JsonProperty("includeUsers")]
        public bool IncludeUsers { get; set; }
    }

    /// <summary>
    /// Carries one group slot per vendor next to the program name and load types; any slot the JSON
    /// does not send stays null after deserialization.
    /// </summary>
    public class Create
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
        [JsonProperty("loadTypes")]
        public List<DRLoadTypes> LoadTypes { get; set; }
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

    public class GetById
    {
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    /// <summary>
    /// Adds nothing, so an update body has the same JSON shape as a create body.
    /// </summary>
    public class Update : Create
    {
    }
}
