/*
 * Caches the latest demand response event from the MyModlet API. DemandResponseGet returns the
 * cached value unless it is null or DRNeedUpdating is set; in that case it fetches again through
 * GetDemandResponse, which sets credentials first.
 */
using System;
using RalteLor.API.Models.MyModlet.DemandResponse.Responses;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace RalteLor.Mobile.Services
{
    public class DemandResponseService : IDemandResponseService
    {
        private AppService _appService;
        public bool DRNeedUpdating { get; set; }
        /// <summary>
        /// Replaced only by a reply with no status or a non-error status.
        /// </summary>
        Get _drGet = null;

        public DemandResponseService(AppService apps)
        {
            _appService = apps;
        }


        private async Task<Get> GetDemandResponse()
        {
            _appService.SetMMCredentials();
            var res = await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetDemandResponseEvent, null, null, null , null, 10);
            return (Get)JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.DemandResponse.Responses.Get>(res);
        }

        public async Task<Get> DemandResponseGet()
        {
            if(_drGet == null || DRNeedUpdating)
            {
                // The cache is cleared before the fetch, so an error or null reply makes this call
                // return null and the next call fetches again.
                _drGet = null;
                var response = await GetDemandResponse();

                if (response != null)
                {
                    if ( response.status == null || response.status.IsError == false)
                    {
                        _drGet = response;
                        DRNeedUpdating = false;
                    }
                }
            }
            return _drGet;
        }
    }
}
