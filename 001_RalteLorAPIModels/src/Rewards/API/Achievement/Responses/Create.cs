/*
 * Create response whose constructor runs after base() and sets the inherited status to a NoError
 * APIError, so a new instance reports no error.
 */
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.Achievement.Responses
{
    public class Create : APIResponse
    {
        public Create() : base()
        {
      
            status = new APIError( ErrorType.NoError );
        }
    }
}
