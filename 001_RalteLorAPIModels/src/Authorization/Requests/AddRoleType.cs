using System.Collections.Generic;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Describes a role type.
    /// </summary>
    public class RoleType
    {
        /// <summary>
        /// Role type description.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Name of the role type.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// The name of the program the role type applies to.
        /// </summary>
        public string programName { get; set; }

        /// <summary>
        /// Name of existing program role type to use.
        /// </summary>
        public string programRoleTypeName { get; set; }

        /// <summary>
        /// The name of the software the role type applies to.
        /// </summary>
        public string softwareName { get; set; }

        /// <summary>
        /// Name of existing software role type to use.
        /// </summary>
        public string softwareRoleTypeName { get; set; }
    }

    /// <summary>
    /// Request for adding a collection of new role types.
    /// </summary>
    public class AddRoleType
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AddRoleType()
        {
            // The list starts empty so roles can be added without a null check. An omitted
            // roleTypes stays empty, and an explicit null in the JSON overwrites it with null.
            // Each entry names an existing program and software role type.
            roleTypes = new List<RoleType>();
        }

        /// <summary>
        /// List of role types to add.
        /// </summary>
        public List<RoleType> roleTypes { get; set; }
    }
}
