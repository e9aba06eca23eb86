/*
 * Three settable fields with lowercase names; includeHeader defaults to false and both strings to
 * null.
 */
namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class DataRequest
    {
        #region Properties
        public string program { get; set; }
        public string data { get; set; }
        public bool includeHeader { get; set; }
        #endregion
    }
}
