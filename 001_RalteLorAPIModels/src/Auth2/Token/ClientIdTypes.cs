namespace RalteLor.API.Models.Auth2.Token
{
    /// <summary>
    /// Represents the valid ClientIdTypes for Client Ids.
    /// </summary>
    public enum ClientIdTypes
    {
        /// <summary>
        /// Numbers follow declaration order. Inserting a member renumbers every member after it.
        /// </summary>
        Anonymous,
        SmartAC,
        MyModlet,
        EnergyDashboard,
        BridaTro,
        Dalbera,
        SouthernApp
    }
}
