/*
 * Lists one enum value per MyModlet or user REST operation, so each request can be told apart by a
 * distinct key.
 */
namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// An enum to match up MyModlet/User Rest APIs to safe distinct key
    /// </summary>
    public enum MyModletRequestType
    {
        /// <summary>
        /// No member sets an explicit value, so each one is numbered from zero in declaration
        /// order: this first member is 0 and ChangeScheduleState is 1.
        /// </summary>
        ChangePetModeState,
        ChangeScheduleState,
        /// <summary>
        /// Inserting a member anywhere above the end shifts the number of every later member, which
        /// matters wherever these values are stored or compared as integers.
        /// </summary>
        CheckDiscoveredWifiModletExists,
        CheckForJoinedThermostat,
        CheckIfWifi,
        CheckForUpdatedModlet,
        CheckQuickKey,
        CheckRegistrationKey,
        ConfirmValidationCode,
        CreateDevice,
        CreateDeviceType,
        CreateSchedule,
        CreateUser,
        DeleteDevice,
        DeleteSchedule,
        GetDevices,
        GetDeviceTypes,
        GetDemandResponseEvent,
        GetEnergyUsage,
        GetLocations,
        GetMobilePreferences,
        GetMyModletCompanyAddresses,
        GetPowerState,
        GetRewardsActivities,
        GetRewardsCatalog,
        GetRewardsSummary,
        GetRewardsToken,
        GetSmartACDevices,
        GetDefaultSchedules,
        GetAllSchedules,
        GetSchedule,
        GetThermostatTemperatures,
        GetTimezones,
        GetToken,
        GetUser,
        GetUserSettings,
        PingMyModlet,
        Plans,
        SavePlan,
        ResetPassword,
        SearchForNewWiFiModlet,
        StartThermostatSearch,
        StopThermostatSearch,
        StoreUserToken,
        SwitchAppliance,
        SwitchPowerState,
        /// <summary>
        /// SwitchOn and SwitchOff are separate keys from SwitchPowerState and SwitchAppliance, so
        /// each has its own value.
        /// </summary>
        SwitchOn,
        SwitchOff,
        UpdateDevice,
        UpdateMobilePreferences,
        UpdateModlet,
        UpdateModletAndDefaults,
        UpdatePassword,
        UpdateOptOutStatus,
        UpdateSchedule,
        UpdateSmartAC,
        UpdateSmartACSettings,
        UpdateSMSPreferences,
        UpdateUserSettings,
        /// <summary>
        /// As the last of sixty members, this has the implicit value 59; new members added after it
        /// leave every earlier value unchanged.
        /// </summary>
        ValidateEmailMobile
    }
}
