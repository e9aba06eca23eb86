using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response when requesting a user model.
    /// Contains the user profile with permissions.
    /// </summary>
    public class UserModel : APIResponse
    {
        
        /// <summary>
        /// The constructor always sets this, so a new response can be filled in without a null
        /// check.
        /// </summary>
        public UserProfile userProfile;

        public UserModel() {
            // Only roles is pre-created. allowedPrograms and permissions stay null until they are
            // assigned.
            userProfile = new UserProfile();
        }
    }

    /// <summary>
    /// Contains the Permissions and Roles for the specified user.
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// Indicates if the user is a rewards user.
        /// </summary>
        public bool isRewardsUser;

        /// <summary>
        /// Essentially a LabelId.
        /// </summary>
        public string program;

        /// <summary>
        /// Allowed programs for a user.
        /// </summary>
        public List<string> allowedPrograms;

        /// <summary>
        /// User permissions.
        /// </summary>
        public List<string> permissions;

        /// <summary>
        /// User roles.
        /// </summary>
        public List<RoleType> roles;

        /// <summary>
        /// Essentially an applicationId.
        /// </summary>
        public string software;

        /// <summary>
        /// A user's numerical identifier.
        /// </summary>
        public int userId;

        /// <summary>
        /// Default construct.
        /// </summary>
        public UserProfile()
        {
            // Starting with an empty list lets callers Add roles directly. The other list fields
            // are not set here and may still be null.
            roles = new List<RoleType>();
        }
    }

    /// <summary>
    /// Represents the role type name for a user.
    /// </summary>
    public class RoleType
    {
        /// <summary>
        /// Name of the role.
        /// </summary>
        public string Name;

        /// <summary>
        /// Role type name for the program.
        /// </summary>
        public string ProgramRoleType;

        /// <summary>
        /// Role type name for the software.
        /// </summary>
        public string SoftwareRoleType;
    }
}
