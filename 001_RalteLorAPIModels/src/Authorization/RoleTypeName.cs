namespace RalteLor.API.Models.Authorization
{
    /// <summary>
    /// Valid values for role type names.
    /// </summary>
    public enum RoleTypeName
    {
        /// <summary>
        /// Values are positional from 0. Adding a role anywhere except the end renumbers the roles
        /// after it.
        /// </summary>
        DashboardAdmin,
        MyModletWebAppEndUser,
        MyModletMobileAppEndUser,
        MyModletAlexaEndUser,
        RewardsEndUser,
        DemandResponseAdmin,
        PartnersApiEndUser,
        PartnersApiAdmin,
        PartnersApiEvaluator
    }

}
