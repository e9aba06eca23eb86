namespace RalteLor.API.Models.Authorization.Claims
{
    /// <summary>
    /// Represents the claim types in authentication tokens across RSS.
    /// </summary>
    public static class ClaimTypes
    {
        /// <summary>
        /// These are mutable static fields, not constants. Changing one at runtime changes the
        /// claim name for every reader in the process. The values are lower-case claim keys.
        /// </summary>
        public static string AllowedPrograms = "allowedprograms";
        public static string Email = "email";
        public static string Program = "program";
        public static string Software = "software";
        public static string Permissions = "permissions";
        public static string RoleType = "roletypes";
        public static string IsRewardsUser = "isrewardsuser";
    }
}
