/*
 * Three consent states for SMS notifications; Unknown is zero, the default.
 */
namespace RalteLor.API.Models.SalesForce.Responses
{
    public enum SmsNotificationConsentStatus
    {
        Unknown = 0,
        OptedIn = 1,
        OptedOut = 2,
    }
}
