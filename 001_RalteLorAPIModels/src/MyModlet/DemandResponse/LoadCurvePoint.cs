namespace RalteLor.API.Models.MyModlet.DemandResponse
{
    /// <summary>
    /// Load Curve Point for Use With LF "Live" Algorithm Implementation
    /// </summary>
    public struct LoadCurvePoint
    {
        /// <summary>
        ///     Average Load per AC (Known Experimentally)
        /// </summary>
        /// <value>The ac load.</value>
        public double LoadPerAC;

        /// <summary>
        ///     Number of ACs Running (Unknown)
        /// </summary>
        /// <value>The num ac.</value>
        public int? NumACs;
    }
}
