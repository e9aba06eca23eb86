/*
 * Carries an error flag, an error type and a message; the typed constructors set IsError from
 * whether the type is NoError and look the message text up in Definitions.MessageText by type.
 */
using System;
using CDA = System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Common.Errors
{
    public class APIError
    {
        [CDA.Required]
        public bool IsError { get; set; }

        [CDA.Required]
        public Definitions.ErrorType Type { get; set; }

        [CDA.Required]
        public string Message { get; set; }


        public APIError() { }


        public APIError(Definitions.ErrorType type)
        {
            // Any type other than NoError counts as an error, so IsError and Type stay consistent.
            IsError = (type == Definitions.ErrorType.NoError) ? false : true;
            Type = type;
            Message = Definitions.MessageText[type];
        }

        public APIError(Definitions.ErrorType type, string exceptionMessage)
        {
            IsError = (type == Definitions.ErrorType.NoError) ? false : true;
            Type = type;
            // Appends the detail after a colon, so base text "X" with detail "timeout" gives "X:
            // timeout".
            Message = Definitions.MessageText[type] + String.Format(": {0}", exceptionMessage);
        }
    }
}
