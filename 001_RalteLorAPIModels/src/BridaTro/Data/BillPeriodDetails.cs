namespace RalteLor.API.Models.BridaTro.Data
{
    /// <summary>
    /// Bill period details of a real-time price summary ("BillPeriodDetails").
    /// </summary>
    public class BillPeriodDetails
    {
    }
}
