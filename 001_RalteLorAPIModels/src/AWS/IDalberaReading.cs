namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (DalberaReading).
    /// </summary>
    public interface IDalberaReading
    {
    }
}
