/*
 * Reply bodies for the event endpoints, matching the request classes: one event by id, delete,
 * refresh, list all and create. Each extends APIResponse and adds the fields its operation
 * returns, with vendor event types chosen through the aliases.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.DemandResponse.Common;
using RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;
using RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using SMDRE = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using SLGDR = RalteLor.API.Models.DemandResponse.ObjectModels.LGE;
using SWGDR = RalteLor.API.Models.DemandResponse.ObjectModels.GE;
using SEDR = RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio;

namespace RalteLor.API.Models.DemandResponse.Event.Responses
{
    #region GetById
    /// <summary>
    /// Reply for one event lookup; the five vendor-specific event slots start null, and only the
    /// one for the loaded event type is filled.
    /// </summary>
    public class GetById : APIResponse
    {
        [JsonProperty(PropertyName = "myModletEvent")]
        public SMDRE.DREvent MyModletEvent { get; set; } = null;

        [JsonProperty(PropertyName = "sytavioEvent")]
        public SEDR.DREvent SytavioEvent { get; set; } = null;

        [JsonProperty(PropertyName = "lgeDREvent")]
        public SLGDR.DREvent LGEDREvent { get; set; } = null;

        [JsonProperty(PropertyName = "geDREvent")]
        public SWGDR.DREvent GEDREvent { get; set; } = null;

        /// <summary>
        /// Dalbera has no alias here, and the plain usings bring in several DREvent types, so this
        /// property names its type through the ObjectModels.Dalbera path.
        /// </summary>
        [JsonProperty(PropertyName = "dalberaDREvent")]
        public ObjectModels.Dalbera.DREvent DalberaDREvent { get; set; } = null;

        /// <summary>
        /// LoadType is a non-nullable enum, so a reply that is never given one reports the enum's
        /// zero value.
        /// </summary>
        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType { get; set; }
    }
    #endregion

    #region Delete
    /// <summary>
    /// DeletedAt is a public field, not a property; left unset, it serializes as DateTime.MinValue.
    /// </summary>
    public class Delete : APIResponse
    {
        [JsonProperty(PropertyName = "deletedAt")]
        public DateTime DeletedAt;
    }
    #endregion

    #region Refresh
    public class Refresh : APIResponse { }
    #endregion

    #region GetAll
    /// <summary>
    /// Each vendor list starts null rather than empty, unlike the device listing reply, so a vendor
    /// that is never filled appears as null.
    /// </summary>
    public class GetAll : APIResponse
    {
        [JsonProperty(PropertyName = "myModletEvents")]
        public List<SMDRE.DREvent> MyModletEvents { get; set; } = null;

        [JsonProperty(PropertyName = "sytavioEvents")]
        public List<SEDR.DREvent> SytavioEvents { get; set; } = null;

        [JsonProperty(PropertyName = "lgeEvents")]
        public List<SLGDR.DREvent> LGEEvents { get; set; } = null;

        [JsonProperty(PropertyName = "geEvents")]
        public List<SWGDR.DREvent> GEEvents { get; set; } = null;

        [JsonProperty(PropertyName = "dalberaEvents")]
        public List<ObjectModels.Dalbera.DREvent> DalberaEvents { get; set; } = null;

    }
    #endregion

    #region Create
    /// <summary>
    /// EventId is a property and CreatedAt a field; both serialize under their JSON names, as 0 and
    /// DateTime.MinValue when unset.
    /// </summary>
    public class Create : APIResponse
    {
        [JsonProperty(PropertyName = "eventId")]
        public int EventId { get; set; }

        [JsonProperty(PropertyName = "createdAt")]
        public DateTime CreatedAt;
    }
    #endregion
}
