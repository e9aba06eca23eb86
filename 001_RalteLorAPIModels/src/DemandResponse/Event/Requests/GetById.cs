/*
 * Request bodies for the event endpoints: look up one event, delete, list all, refresh and create.
 * None of them extends APIRequest, so each declares only the fields it needs; Delete and Refresh
 * carry just an event id and a load type. The aliases pick the DREvent type from each vendor's
 * object model namespace.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common;
using SMDRE = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using SLGDR = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using SWGDR = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using SEDR = RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;
using SMIDR = RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera;

namespace RalteLor.API.Models.DemandResponse.Event.Requests
{
    #region GetById
    /// <summary>
    /// A missing eventId reads as 0 and a missing loadType as the enum's zero value; program and
    /// email stay null.
    /// </summary>
    public class GetById
    {
        [JsonProperty(PropertyName = "eventId")]
        public int EventId { get; set; }

        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType { get; set; }

        [JsonProperty(PropertyName = "programName")]
        public string ProgramName { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string Email { get; set; }
    }
    #endregion

    #region Delete
    public class Delete
    {
        [JsonProperty(PropertyName = "eventId")]
        public int EventId { get; set; }

        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType { get; set; }
    }
    #endregion

    #region GetAll
    /// <summary>
    /// Lists events by program and email only, with no load type or id.
    /// </summary>
    public class GetAll
    {
        [JsonProperty(PropertyName = "programName")]
        public string ProgramName { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string Email { get; set; }
    }
    #endregion

    #region Refresh
    public class Refresh
    {
        [JsonProperty(PropertyName = "eventId")]
        public int EventId { get; set; }

        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType { get; set; }
    }
    #endregion

    #region Create
    /// <summary>
    /// Create holds one event slot per vendor type. Each slot is a separate reference that starts
    /// null, and LoadType is a separate field from the slots.
    /// </summary>
    public class Create
    {
        [JsonProperty(PropertyName = "programName")]
        public string ProgramName { get; set; }

        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType { get; set; }

        [JsonProperty(PropertyName = "myModletEvent")]
        public SMDRE.DREvent MyModletEvent { get; set; }

        [JsonProperty(PropertyName = "sytavioEvent")]
        public SEDR.DREvent SytavioEvent { get; set; }

        [JsonProperty(PropertyName = "lgeDREvent")]
        public SLGDR.DREvent LGEDREvent { get; set; }

        [JsonProperty(PropertyName = "geDREvent")]
        public SWGDR.DREvent GEDREvent { get; set; }

        [JsonProperty(PropertyName = "dalberaDREvent")]
        public SMIDR.DREvent DalberaDREvent { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string Email { get; set; }
    }
    #endregion
}
