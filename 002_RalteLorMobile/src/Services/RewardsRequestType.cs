namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// An enum to match up Rewards Rest APIs to safe distinct key
    /// </summary>
    public enum RewardsRequestType
    {
        /// <summary>
        /// Values follow declaration order, so append new members rather than reordering.
        /// </summary>
        GetToken,
        GetCatalog,
        Redeem,
        GetSummary,
        GetActivities
    }
}
