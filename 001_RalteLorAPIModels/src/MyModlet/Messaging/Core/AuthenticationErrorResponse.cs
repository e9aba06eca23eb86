/*
 * Builds an authentication error text from the request's ToString output; a null request formats
 * as empty, giving "Failed to authenticate request ".
 */
using System;

namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    public class AuthenticationErrorResponse<TMessageType> where TMessageType : struct
    {
        public string ErrorMessge;

        public AuthenticationErrorResponse(Request<TMessageType> request)
        {
            this.ErrorMessge = String.Format("Failed to authenticate request {0} ", request);
        }
    }
}
