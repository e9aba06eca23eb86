/*
 * A single-field body whose ProgramName reads and writes the JSON key programName through
 * Newtonsoft.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class ChangeDisplayProgram
    {
        #region Properties

        [JsonProperty("programName")]
        public string ProgramName { get; set; }
        #endregion
    }
}
