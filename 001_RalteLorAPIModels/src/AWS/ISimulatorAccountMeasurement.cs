namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (SimulatorAccountMeasurement).
    /// </summary>
    public interface ISimulatorAccountMeasurement
    {
    }
}
