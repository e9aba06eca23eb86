namespace RalteLor.API.Models.LGE.Infrastructure
{
    public static class Definitions
    {
        /// <summary>
        /// Error codes of the LGE API, read by name or number.
        /// </summary>
        public enum ErrorType
        {
        }
    }
}
