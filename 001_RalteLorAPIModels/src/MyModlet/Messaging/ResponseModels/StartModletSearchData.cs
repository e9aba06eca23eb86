/*
 * Search toggle payload whose SubType value 1 is named StartSearch and 0, the default, StopSearch.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class StartModletSearchData
    {
        public StartModletSearchRemComSubType SubType {get;set;}

        public enum StartModletSearchRemComSubType
        {
            StopSearch = 0,

            StartSearch = 1
        }
    }
}
