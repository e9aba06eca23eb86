namespace RalteLor.API.Models.MyModlet.WifiApi
{
    /// <summary>
    /// These entries comprise the bits for the system state array
    /// that represent a demand response event.  These specific 
    /// entries are overlaid on top of a regular system state entry
    /// all being defined in terms of bits
    /// </summary>
    public enum DREventIndex : byte
    {
        /// <summary>
        /// NoEvent is 2, not 0, so a zeroed byte reads as FirstEvent rather than as no event.
        /// </summary>
        FirstEvent = 0x00,
        SecondEvent = 0x01,

        //not in DR or could be initial state...
        NoEvent = 0x02,

        BothEvents = 0x03,

        MoreThanTwoEvents = 0x04
    }
}
