/*
 * Lists the program values a ProgramType may take. Each member gets an implicit integer in
 * declaration order, starting at 0, so the order here sets each member's numeric value.
 */
namespace RalteLor.API.Models.Authorization
{
    /// <summary>
    /// Valid values for program type values.
    /// </summary>
    public enum ProgramType
    {
        /// <summary>
        /// As the first member, this one is numbered 0 and is also the default value of an unset
        /// ProgramType.
        /// </summary>
        IxbeVelPTSA2015,
        IxbeVelPTSB2015,
        ConsumersCool2014,
        ConsumersCool2015,
        ControlYourSavings2015,
        CoolControl2015,
        CoolControl2016,
        CoolControl2017,
        CoolControl2018,
        CoolEnergy2014,
        CoolEnergy2015,
        CoolEnergy2016,
        CoolNYC2013,
        CoolNYC2014,
        CoolNYC2015,
        CoolSavings2013,
        CoolSavings2014,
        CoolSavings2015,
        LorroVia,
        AllemexSmartPrep2017,
        AllemexSmartPrep2018,
        Allemex2020,
        PelsaliaStudy2020,
        BridaTro2020,
        PowerPerks2016,
        PowerPerks2017,
        SmartAC2016,
        SmartAC2017,
        SmartAC2018,
        SmartAC2019,
        SmartAC2020,
        SmartSavings2017,
        SmartSavings2018,
        UISmartAC2016,
        UISmartAC2017,
        UISmartAC2018,
        SELLEVELSuperSaver2019,
        /// <summary>
        /// Adding new members after this one keeps every earlier member's number unchanged.
        /// Inserting them earlier would shift the numbers of all members that follow.
        /// </summary>
        SELLEVELSuperSaver2020,
    }
}
