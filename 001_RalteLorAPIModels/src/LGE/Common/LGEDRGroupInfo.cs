namespace RalteLor.API.Models.LGE.Common
{
    /// <summary>
    /// Target group of an LGE demand-response event ("group").
    /// </summary>
    public class LGEDRGroupInfo
    {
    }
}
