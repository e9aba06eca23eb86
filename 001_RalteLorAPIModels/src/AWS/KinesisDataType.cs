namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a valid value for Kinesis row/record type.
    /// </summary>
    public enum KinesisDataType
    {
        /// <summary>
        /// Implicit values start at 0 in declaration order. Add new kinds at the end.
        /// </summary>
        Power,
        IndoorTemperature
    }
}
