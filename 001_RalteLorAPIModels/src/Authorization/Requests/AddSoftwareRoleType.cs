using System.Collections.Generic;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Describes a software role type.
    /// </summary>
    public class SoftwareRoleType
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
    /// Request for adding a collection of new software role types.
    /// </summary>
    public class AddSoftwareRoleType
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AddSoftwareRoleType()
        {
            // The list starts empty so entries can be added directly. If softwareRoleTypes is
            // absent from the JSON it stays empty; an explicit null sets it to null.
            softwareRoleTypes = new List<SoftwareRoleType>();
        }

        /// <summary>
        /// List of software role types to add.
        /// </summary>
        public List<SoftwareRoleType> softwareRoleTypes { get; set; }
    }
}
