namespace RalteLor.API.Models.DemandResponse.Subscription
{
    /// <summary>
    /// Represents the different types of subscriptions that modlet supports
    /// from 3rd party subscribers.  Values are hard-coded in databases.  Be
    /// careful when adding a new value.
    /// </summary>
    /// <remarks>
    /// Because the database has values hard-coded for these, be careful in 
    /// changing them.
    /// </remarks>
    public enum GESubscriptionType
    {
        /// <summary>
        /// <para>Energy readings event type.</para>
        /// </summary>
        EnergyReadings,

        /// <summary>
        /// <para>Presence event type.</para>
        /// </summary>
        Presence,

        /// <summary>
        /// <para>All event types.</para>
        /// </summary>
        AllEvents,

        /// <summary>
        /// <para>All result types.</para>
        /// </summary>
        AllResults,

        /// <summary>
        /// <para>All Energy Related Data = EnergyReadings + Presence</para>
        /// </summary>
        AllERD,

        /// <summary>
        /// Power state event type.
        /// </summary>
        PowerState,

        /// <summary>
        /// Temperature state event type.
        /// </summary>
        TargetTemperature,

        /// <summary>
        /// Fanspeed state event type.
        /// </summary>
        FanState,

        /// <summary>
        /// Operation mode state event type.
        /// </summary>
        OperationMode,

        /// <summary>
        /// Demand Response state event type.
        /// </summary>
        DemandResponseState
    }
}
