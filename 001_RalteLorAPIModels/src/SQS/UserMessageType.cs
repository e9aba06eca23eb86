namespace RalteLor.API.Models.SQS
{
    /// <summary>
    /// Starts at 1; None (0) is no user message.
    /// </summary>
    public enum UserMessageType
    {
        None = 0,
        DeviceOnOff = 1,
        DeviceAdded = 2,
        DeviceDeleted = 3,
        SetTempChanged = 4,
        IndoorTempChanged = 5,

        ReadingsUpdated = 6,
    }
    
}
