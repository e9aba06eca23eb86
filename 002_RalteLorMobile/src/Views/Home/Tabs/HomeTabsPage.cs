using System;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomeTabsPage : TabbedPage
	{
		private readonly Services.IAppService _appService;

		/// <summary>
		/// Signals the current state of the tab view to avoid OnCurrentTabChanged conflicts with other pages.
		/// </summary>
		private ChangeTabsOptions? _changeTabsFlag;
		private Models.MobileViewModels.ScheduleViewModel _scheduleVMFlag;

		public HomeTabsPage(Services.IAppService apps)
		{
			InitializeComponent();
			_appService = apps;

			NavigationPage.SetHasNavigationBar(this, false);
			// Swiping is disabled so tabs change only through the tab bar.
			Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSwipePagingEnabled(this, false);

			if (_appService.UserHasRewards()) {
				var reward = new NavigationPage(new Rewards.RewardsPage())
				{
					Title = "Rewards",
					IconImageSource = "icon_reward"
				};
				this.Children.Add(reward);
			}

			// Runs after the optional Rewards tab is added, so it also receives the service if its
			// root implements HomeTabsInterface.
			foreach (Page child in this.Children) {
				if (child is NavigationPage navTab) {
					if (navTab.RootPage is HomeTabsInterface tab) {
						tab.AppService = _appService;
					}
				}
			}

			// The first tab is selected during construction without raising OnCurrentPageChanged,
			// so it is loaded here.
			LoadCurrentTab();
		}

		/// <summary>
		/// Defers to the OnCurrentPageChangedAsync to allow async calls occur under the correct context
		/// </summary>
		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();
			OnCurrentPageChangedAsync();
		}

		/// <summary>
		/// Async is being performed to resolve odd back button situations where the app would either 
		/// skip a step (ex: nav bar back button over android's hardware back button), or go out of order.
		/// </summary>
		private async void OnCurrentPageChangedAsync()
		{
			if (_changeTabsFlag.HasValue) {
				// The tab is reset to its root first and awaited, so the pushed pages land on a
				// clean stack instead of being popped again by the reset.
				await LoadCurrentTabAsync();
				switch (_changeTabsFlag) {
					case ChangeTabsOptions.GoToCreateSchedule:
						await CurrentPage.Navigation.PushAsync(new Schedules.ChooseTemplate(_appService));
						break;
					case ChangeTabsOptions.GoToPetMode:
						await CurrentPage.Navigation.PushAsync(new Schedules.ScheduleSettings(_appService, _scheduleVMFlag));
						// Pet-mode settings is pushed on top of the schedule's settings page, so
						// back returns to that schedule rather than the list; this relies on
						// _scheduleVMFlag being non-null for GoToPetMode.
						await CurrentPage.Navigation.PushAsync(new Schedules.PetModeSettings(_appService, _scheduleVMFlag.ScheduleId));
						break;
					case ChangeTabsOptions.GoToOptOutDR:
						await CurrentPage.Navigation.PushAsync(new DROptOutPage(_appService));
						break;
					default:
						// Do Nothing
						break;
				}
			}
			else {
				LoadCurrentTab();
			}
			// Both flags are cleared after every tab change, so a flag set via SetNavigationFlags
			// applies to the next change only and a later plain tab switch just reloads the tab.
			_changeTabsFlag = null;
			_scheduleVMFlag = null;
		}

		/// <summary>
		/// Calls the load tab async function but doesn't await allowing the runtime to determine asynchronous behavior.
		/// </summary>
		private async void LoadCurrentTab()
		{
			await LoadCurrentTabAsync();
		}

		/// <summary>
		/// Resets the current tab's navigation stack to its root page and notifies that page it is appearing.
		/// </summary>
		/// <returns>Base asynchronous command.</returns>
		private async System.Threading.Tasks.Task LoadCurrentTabAsync()
		{
			if (CurrentPage is NavigationPage tabController) {	//loads on appear of tabpages
				if (tabController.RootPage is HomeTabsInterface curPage) {
					// Popping before OnTabAppearing means the root page refreshes as the visible
					// page, every time its tab is selected.
					await tabController.PopToRootAsync();
					curPage.OnTabAppearing();
				}
			}
		}

		/// <summary>
		/// Used to notify OnCurrentPageChanged to perform a specific action when changing between tabs.
		/// </summary>
		/// <param name="flag">The tab action to perform</param>
		/// <param name="schedule">The schedule (if any) that goes with the flag</param>
		public void SetNavigationFlags(ChangeTabsOptions? flag, Models.MobileViewModels.ScheduleViewModel schedule)
		{
			_changeTabsFlag = flag;
			_scheduleVMFlag = schedule;
		}

		public enum ChangeTabsOptions
		{
			GoToPetMode,
			GoToCreateSchedule,
			GoToOptOutDR
		}
	}
}
