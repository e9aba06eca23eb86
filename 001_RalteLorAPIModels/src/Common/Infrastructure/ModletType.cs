namespace RalteLor.API.Models.Common.Infrastructure
{
    /// <summary>
    /// The different types of Modlets that get registered in MyModletDB.
    /// </summary>
    public enum ModletType
    {
        /// <summary>
        /// Basic power modlet.
        /// </summary>
        BasicModlet = 0,

        /// <summary>
        /// Dual channel power modlet.
        /// </summary>
        ModletBean,

        /// <summary>
        /// A remote control.
        /// </summary>
        Remote,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// ESP Filter.
        /// </summary>
        EspFilter
    }
}
