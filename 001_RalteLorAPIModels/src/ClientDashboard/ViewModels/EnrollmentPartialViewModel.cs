/*
 * Four integer counts plus program start and end dates, which are kept as preformatted strings, so
 * nothing here parses a date.
 */
namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class EnrollmentPartialViewModel
    {
        public int SignUps { get; set; }
        public int Distributed { get; set; }
        public int SetUps { get; set; }
        public int Online { get; set; }
        public string ProgramStartDate { get; set; }
        public string ProgramEndDate { get; set; }
    }
}
