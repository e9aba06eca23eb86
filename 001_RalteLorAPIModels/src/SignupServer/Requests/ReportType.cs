/*
 * Declares one report type and one subtype, each with only value zero.
 */
namespace RalteLor.API.Models.SignupServer.Requests
{
    public enum ReportType
    {
        Enrollment = 0,
    }

    public enum EnrollmentReportSubtype
    {
        IncompleteRegistrations = 0,
    }
} 
