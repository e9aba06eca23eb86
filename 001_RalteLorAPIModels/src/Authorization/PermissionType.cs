namespace RalteLor.API.Models.Authorization
{
    /// <summary>
    /// Valid values for permission type names.
    /// </summary>
    public enum PermissionType
    {
        /// <summary>
        /// Implicit values run from 0 in order. Append new permissions so existing numbers stay the
        /// same.
        /// </summary>
        CanCreateDREvent,
        CanCreateDRGroup,
        HasSmartACKits
    }

}
