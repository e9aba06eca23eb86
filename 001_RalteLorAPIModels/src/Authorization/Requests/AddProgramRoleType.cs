using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Describes a program role type.
    /// </summary>
    public class ProgramRoleType
    {
        /// <summary>
        /// Description of the role type.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// The role type name.
        /// </summary>
        public string name { get; set; }
    }

    /// <summary>
    /// Request for adding a collection of new program role types.
    /// </summary>
    public class AddProgramRoleType
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AddProgramRoleType()
        {
            // The list starts empty so callers can Add to it directly. A request without
            // programRoleTypes leaves it empty, while an explicit JSON null replaces it with null.
            programRoleTypes = new List<ProgramRoleType>();
        }

        /// <summary>
        /// List of program role types to add.
        /// </summary>
        public List<ProgramRoleType> programRoleTypes { get; set; }
    }
}
