/*
 * Response listing offers as OfferViewModel items in a public field, alongside the inherited
 * APIResponse members.
 */
using RalteLor.API.Models.Common.Responses;
using System.Collections.Generic;
using RalteLor.API.Models.Rewards.ViewModels;

namespace RalteLor.API.Models.Rewards.API.Offer.Responses
{
    public class GetAll : APIResponse
    {
        public List<OfferViewModel> Offers;
    }
}
