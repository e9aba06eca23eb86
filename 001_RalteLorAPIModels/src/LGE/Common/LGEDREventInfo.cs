namespace RalteLor.API.Models.LGE.Common
{
    /// <summary>
    /// Event details of an LGE demand-response event ("event").
    /// </summary>
    public class LGEDREventInfo
    {
    }
}
