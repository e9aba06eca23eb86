/*
 * Save-new-modlet payload holding the saved ClientModlet and a SubType whose single value, 0, is
 * also its default.
 */
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;

namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class SaveNewModletData
    {
        public ClientModlet Modlet { get; set; }

        public SaveNewModletRemComSubType SubType {get;set;}

        public enum SaveNewModletRemComSubType
        {
            SaveNewModlet = 0
        }
    }
}
