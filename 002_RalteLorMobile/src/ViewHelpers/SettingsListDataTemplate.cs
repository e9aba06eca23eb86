using Xamarin.Forms;
using RalteLor.Mobile.Models.MobileViewModels;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Allows us to create customizable setting cells without all the complexity of custom controls
     */
    public class SettingsListDataTemplate : DataTemplateSelector
    {
        /// <summary>
        /// Each property holds the template for one row type and stays null unless set in XAML.
        /// </summary>
        public DataTemplate HeaderCell { get; set; }
        public DataTemplate ImageCell { get; set; }
        public DataTemplate SectionCell { get; set; }
        public DataTemplate RowCell { get; set; }
        public DataTemplate DoubleTextCell { get; set; }
        public DataTemplate DisabledImageCell { get; set; }
        public DataTemplate DoubleRowTextWithColorCell { get; set; }

        /// <summary>
        /// Item must be a SettingsListViewModel, otherwise the cast throws.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            //Simple template selector looking at the row type of the view model that gets passed in as item to setting cells in choices
            switch (((SettingsListViewModel)item).RowType)
            {
                case SettingsListViewModel.TemplateType.HeaderCell:
                    return HeaderCell;
                case SettingsListViewModel.TemplateType.ImageCell:
                    return ImageCell;
                case SettingsListViewModel.TemplateType.SectionCell:
                    return SectionCell;
                case SettingsListViewModel.TemplateType.DoubleTextCell:
                    return DoubleTextCell;
                case SettingsListViewModel.TemplateType.DisabledImageCell:
                    return DisabledImageCell;
                case SettingsListViewModel.TemplateType.DoubleRowTextWithColorCell:
                    return DoubleRowTextWithColorCell;
                // Any row type without its own case, including a new one, falls back to RowCell.
                default:
                    return RowCell;
            }

        }
    }
}
