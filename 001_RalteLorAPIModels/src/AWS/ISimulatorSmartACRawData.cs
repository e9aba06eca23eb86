namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (SimulatorSmartACRawData).
    /// </summary>
    public interface ISimulatorSmartACRawData
    {
    }
}
