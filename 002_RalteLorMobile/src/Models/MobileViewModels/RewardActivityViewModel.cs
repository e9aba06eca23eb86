/*
 * Display form of a reward Activity: copies same-named properties by reflection, then fills in
 * string versions of the description, date and points.
 */
using System.Reflection;
using RalteLor.Mobile.Models.Rewards;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class RewardActivityViewModel : Activity
	{
        public string ActivityDescription { get; set; }
        public string Date { get; set; }
        public string Points { get; set; }

        public RewardActivityViewModel() { }

        public RewardActivityViewModel(Activity baseModel)
        {
            var properties = typeof(Activity).GetProperties();
            foreach (var p in properties)
            {
                var thisProperty = typeof(RewardActivityViewModel).GetProperty(p.Name);
                if (thisProperty != null)
                {
                    thisProperty.SetValue(this, p.GetValue(baseModel));
                }
            }

            ActivityDescription = baseModel.ActivityDescription;
            // Date uses the current culture's short date pattern, and Points uses digit grouping
            // with no decimals, so 12345 becomes "12,345" under en-US.
            Date = baseModel.Date.ToShortDateString();
            Points = string.Format("{0:n0}", baseModel.Points);
        }
    }
}
