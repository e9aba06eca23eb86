using RalteLor.Mobile.Droid.DependencyServices;
using RalteLor.Mobile.Droid.ViewHelpers;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms;

[assembly: Dependency(typeof(StatusBarDependencyService))]
[assembly: Dependency(typeof(NetworkStateDependencyService))]
[assembly: ExportRenderer(typeof(CustomSwitch), typeof(CustomSwitchRenderer))]
[assembly: ExportRenderer(typeof(CustomSwitchMini), typeof(CustomSwitchMiniRenderer))]
[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
[assembly: ExportRenderer(typeof(CustomDatePicker), typeof(CustomDatePickerRenderer))]
[assembly: ExportRenderer(typeof(CustomPicker), typeof(CustomPickerRenderer))]
