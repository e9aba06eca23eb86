/*
 * Update request with every member and JSON key of the offer Create request, adding none.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Rewards.API.Offer.Requests
{
    public class Update : Create
    {
    }
}
