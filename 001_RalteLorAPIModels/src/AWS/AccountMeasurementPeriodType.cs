namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Period for measurements.
    /// </summary>
    public enum AccountMeasurementPeriodType
    {
        /// <summary>
        /// Values follow declaration order from 0. Inserting before Monthly renumbers it.
        /// </summary>
        Daily,
        Monthly
    }
}
