/*
 * Wrapper with one lowercase string property, serialized under the key data.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class DataRequest
    {
        public string data{get;set;}
    }
}
