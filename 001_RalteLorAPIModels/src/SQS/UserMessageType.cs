namespace RalteLor.API.Models.SQS
{
    /// <summary>
    /// Starts at 1; a value of 0 matches no member.
    /// </summary>
    public enum UserMessageType
    {
        DeviceOnOff = 1,
        DeviceAdded = 2,
        DeviceDeleted = 3,
        SetTempChanged = 4,
        IndoorTempChanged = 5,

        ReadingsUpdated = 6,
    }
    
}
