namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Storage names for Dalbera items; "Epoch" and "MacEpoch" differ from the property names.
    /// </summary>
    public static class DalberaReadingFields
    {
        public static string EpochSeconds { get => "Epoch"; }
        public static string MacEpoch { get => "MacEpoch"; }
        public static string Temperature { get => "Temperature"; }
        public static string SetTemperature { get => "SetTemperature"; }
        public static string CompressorStatus { get => "CompressorStatus"; }
    }
}
