/*
 * Display form of a rewards Brand: copies same-named properties by reflection, then assigns the
 * name, descriptions, image URL and reward list from the base model directly.
 */
using System.Collections.Generic;
using RalteLor.Mobile.Models.Rewards;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class RewardsCatalogViewModel : Brand
    {
        #region Property

        public string Name { get; set; }
        public string Description { get; set; }
        public string LongDescription { get; set; }
        public string ImageUrl { get; set; }
        public List<Reward> Rewards { get; set; }

        #endregion
        
        #region Constructor
        public RewardsCatalogViewModel() { }

        public RewardsCatalogViewModel(Brand baseModel)
        {
            // Every public Brand property whose name also exists on this type gets the base value;
            // a property with no match is skipped.
            var properties = typeof(Brand).GetProperties();

            // loop properties to set the values
            foreach (var p in properties)
            {
                var thisProperty = typeof(RewardsCatalogViewModel).GetProperty(p.Name);
                if (thisProperty != null)
                {
                    thisProperty.SetValue(this, p.GetValue(baseModel));
                }
            }

            // These assignments make the members declared in this class hold the brand's values,
            // whatever the reflection step set.
            Name = baseModel.Name;
            Description = baseModel.Description;
            LongDescription = baseModel.LongDescription;
            ImageUrl = baseModel.ImageUrl;
            Rewards = baseModel.Rewards;
        }
        #endregion
    }
}
