namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    /// <summary>
    /// Declared as byte, so every member fits one byte; values mirror the WifiApi enum of the same
    /// name.
    /// </summary>
    public enum DREventIndex : byte
    {
        FirstEvent = 0x00,
        SecondEvent = 0x01,

        //not in DR or could be initial state...
        NoEvent = 0x02,

        BothEvents = 0x03,

        MoreThanTwoEvents = 0x04
    }
}
