namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (SimulatorPriceSignal).
    /// </summary>
    public interface ISimulatorPriceSignal
    {
    }
}
