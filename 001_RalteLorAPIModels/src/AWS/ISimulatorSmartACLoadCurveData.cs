namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (SimulatorSmartACLoadCurveData).
    /// </summary>
    public interface ISimulatorSmartACLoadCurveData
    {
    }
}
