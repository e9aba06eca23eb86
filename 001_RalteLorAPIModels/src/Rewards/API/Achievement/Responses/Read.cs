/*
 * Response for reading one achievement, with its text, color and picture data held in plain public
 * fields. The constructor runs after base() and sets the inherited status to a NoError APIError. A
 * new instance therefore reports no error until code changes status.
 */
using RalteLor.API.Models.Common.Responses;

using RalteLor.API.Models.Rewards.ViewModels;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;

namespace RalteLor.API.Models.Rewards.API.Achievement.Responses
{
    public class Read : APIResponse
    {
        public string Abbreviation;
        public string Animation;
        public string Comment;
        public string Description;
        public string LargePictureUrl;
        public string PopupDescription;
        public string PopupTextColor;
        public string PopupTitlebarColor;
        public string SmallPictureUrl;
        public string Title;

        public Read() : base()
        {
            status = new APIError( ErrorType.NoError );
        }
    }
}
