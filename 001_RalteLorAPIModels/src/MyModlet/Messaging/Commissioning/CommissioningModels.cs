namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning
{
    /// <summary>
    /// This object gets returned from the server when a new remote is commissioned to the system.
    /// </summary>
    public class NwkOpenConfirmedModel
    {
        /// <summary>
        /// Message to display to client.
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// This object gets returned from the server when a modlet is found.
    /// </summary>
    public class CaughtDevAnnceWhileSearchingForModlet
    {
        /// <summary>
        /// The mac address of the parent dongle.
        /// </summary>
        public string DongleMac { get; set; }

        /// <summary>
        /// The other device's mac address.
        /// </summary>
        public string ModletMac { get; set; }
    }

    /// <summary>
    /// This object gets returned from the server when a thermostat is found.
    /// </summary>
    public class CaughtDevAnnceWhileSearchingForTherm
    {
        /// <summary>
        /// The mac address of the parent dongle.
        /// </summary>
        public string DongleMac { get; set; }

        /// <summary>
        /// The other device's mac address.
        /// </summary>
        public string ThermostatMac { get; set; }
    }

    /// <summary>
    /// This object gets returned from the server when the remote is updated.
    /// </summary>
    public class RcUpdateMessageModel
    {
        /// <summary>
        /// Message to display to client.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// State to set application to.
        /// </summary>
        public string State { get; set; }
    }

    /// <summary>
    /// This object gets returned from the server on RcRequestHasUnsavedModlet.
    /// </summary>
    public class RcHasUnsavedModletModel
    {
        /// <summary>
        /// There is no parameterless constructor, so a deserializer that needs one cannot build
        /// this type.
        /// </summary>
        public RcHasUnsavedModletModel(bool has)
        {
            this.HasModlet = has;
        }

        public bool HasModlet { get; set; }
    }

    /// <summary>
    /// This duplicates ResponseModels.ThermSearchResultData with the same values. RemoteAttached
    /// resolves its own namespace's copy, this one.
    /// </summary>
    public class ThermSearchResultData
    {
        public string ThermMac { get; set; }

        public string TargetBnMac { get; set; }

        public string DongleMac { get; set; }

        public string ErrorMessage { get; set; }

        public ThermRemCommResultSubType SubType { get; set; }

        /// <summary>
        /// The numeric values are a shared protocol. Reordering them changes meaning for peers.
        /// </summary>
        public enum ThermRemCommResultSubType
        {
            // Other error
            ThermostatCommissioningError = 0,
            // 1:2 - sent the Attach Response command with a Thermostat device.
            ThermostatJoinedWrongNode = 1,
            // 2:2 - sent the Attach Response command but a Modlet replied
            // instead of a Thermostat. This is an invalid situation.
            ModletJoinedInsteadOfThermostat = 2,
            // 3:2 - we sent attach response, a Thermostat joined,
            // BUT there's already a thermostat on the selected Modlet.
            ModletAlreadyHasThermostat = 3,
            // 4:2 - we sent attach response, but there is no answer.
            NoResponseFromTargetBn = 4,
            // 5:2 - we sent attach response, and a Thermostat joined.
            ThermostatJoined = 5
        }
    }
}
