namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to resend the sign up confirmation code to a user.
    /// </summary>
    public class ResendConfirmationCode : APIRequest
    {
    }
}
