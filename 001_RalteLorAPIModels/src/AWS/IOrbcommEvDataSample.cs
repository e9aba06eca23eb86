namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (OrbcommEvDataSample).
    /// </summary>
    public interface IOrbcommEvDataSample
    {
    }
}
