/*
 * Read request that names the achievement; Name has no JsonProperty, so its key follows the
 * serializer settings.
 */
namespace RalteLor.API.Models.Rewards.API.Achievement.Requests
{
    public class Read
    {
        public string Name;
    }
}
