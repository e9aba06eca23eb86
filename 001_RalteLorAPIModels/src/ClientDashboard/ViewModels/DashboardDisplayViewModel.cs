/*
 * Holds five independent string settings with no validation or defaults, so each is null until it
 * is assigned.
 */
namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class DashboardDisplayViewModel
    {
        #region properties
        public string Partial { get; set; }
        public string Page { get; set; }
        public string ClassName { get; set; }
        public string PanelTitle { get; set; }
        public string ImgUrl { get; set; }
        #endregion
        
    }
}
