/*
 * Fixed name lists and an error-text table. MessageText maps each ErrorType member to a message
 * string, so a caller turns a code into text by indexing the dictionary. All three collections are
 * mutable static members shared across the process.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.GE.Infrastructure
{
    public static class Definitions
    {
        public static List<string> GEDeviceResultTypeNames = new List<string>() { "appliance-model-number", "appliance-serial-number", "appliance-temperature-display-units", "appliance-type" };
        public static List<string> GEDevicePermissionNames = new List<string>() { "APPLIANCE_INFO", "APP_INFO", "READ_ERD", "WRITE_ERD", "SUBSCRIBE", "SUBSCRIBE_ERD", "SUBSCRIBE_EVENT", "SUBSCRIBE_RESULT" };
        /// <summary>
        /// Has one entry per enum member, eight in all, so indexing with any declared member
        /// succeeds. A value cast from an undeclared integer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<ErrorType, string> MessageText = new Dictionary<ErrorType, string>{
                { ErrorType.NoResponseTypeParameter, "Invalid_request. Missing response_type parameter value." },
                { ErrorType.NoClientIdParameter, "Error: Invalid_request. Missing parameters: client_id" },
                { ErrorType.NoRedirectUriParameter, "Invalid_request. Missing parameters: : redirect_uri" },
                { ErrorType.InvalidAccessTypeParameter, "Invalid_request. Unsupported access type" },
                { ErrorType.InvalidResponseTypeParameter, "Invalid_request. Invalid response_type parameter value" },
                { ErrorType.InvalidClientIdParameter, "Invalid_request. Invalid client id" },
                { ErrorType.InvalidRedirectUriParameter, "Invalid_request. Invalid redirection uri" },
                { ErrorType.NoError, "OK" }
            };

        /// <summary>
        /// Members are numbered from 0 in declaration order, so NoResponseTypeParameter is 0 and
        /// NoError is 7.
        /// </summary>
        public enum ErrorType
        {
            NoResponseTypeParameter,
            NoClientIdParameter,
            NoRedirectUriParameter,
            InvalidAccessTypeParameter,
            InvalidResponseTypeParameter,
            InvalidClientIdParameter,
            InvalidRedirectUriParameter,
            NoError
        }
    }
}
