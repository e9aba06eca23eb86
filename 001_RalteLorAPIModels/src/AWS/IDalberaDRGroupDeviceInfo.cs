namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (DalberaDRGroupDeviceInfo).
    /// </summary>
    public interface IDalberaDRGroupDeviceInfo
    {
    }
}
