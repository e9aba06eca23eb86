/*
 * Contract with three calls, each switching the status bar to one fixed color scheme.
 */
namespace RalteLor.Mobile.DependencyServices
{
    public interface IStatusBarService
    {
        void SetRewardsPageStatusBarColor();
        void SetDefaultStatusBarColor();
        void SetGrayStatusBarColor();
    }
}
