/*
 * Response to a profile edit; it adds no fields.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.UserProfile.Responses
{
    public class Edit : APIResponse { }
}
