/*
 * Base response whose single required status member, an APIError, is inherited by derived response
 * classes.
 */
using ErrorModels = RalteLor.API.Models.Common.Errors;
using CDA = System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Common.Responses
{
    public class APIResponse
    {
        [CDA.Required]
        public ErrorModels.APIError status { get; set; }
    }
}
