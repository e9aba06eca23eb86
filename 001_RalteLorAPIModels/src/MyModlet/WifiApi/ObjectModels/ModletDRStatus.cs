/*
 * Opt-in state of one device for a demand response event id.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ModletDRStatus
    {
        public string Mac;
        public int DREId;
        public bool IsOptedIn;
    }
}
