/*
 * Static address and name settings. Every member is a public, mutable static string, so any
 * assignment changes the value that all callers in the process see.
 */
namespace RalteLor.API.Models.GE.Infrastructure
{
    public static class Defaults
    {
        public static string ServiceName = "GE DR Service";
        public static string QA_DR_URL = "https://api.brillion.geappliances.com/v1";
        public static string QA_AUTH_URL = "https://accounts.brillion.geappliances.com/oauth2";
        public static string QA_SUB_CALLBACK_URL = "https://drapi-qa.demandservice.example/api/subscription";
        public static string SUB_CALLBACK_URL = "https://drapi.demandservice.example/api/subscription";
    }
}
