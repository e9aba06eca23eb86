namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (ModletLastReadingTime and DeviceLastReadingTime).
    /// </summary>
    public interface ILastReadingTime
    {
    }
}
