/*
 * Lists five demand-response states, numbered explicitly from zero through four.
 */
namespace RalteLor.API.Models.Dalbera.ViewModels
{
    public enum DalberaDRStatus
    {
        NoNetwork = 0,
        PowerOff = 1,
        EnteredDrEvent = 2,
        OptedOutEvent = 3,
        ExitedNormally = 4
    }
}
