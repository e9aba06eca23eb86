/*
 * Summary response type with no members beyond those of Summary.
 */
namespace RalteLor.Mobile.Models.Rewards.Responses
{
    public class GetRewardsSummary : Summary
    {
    }
}
