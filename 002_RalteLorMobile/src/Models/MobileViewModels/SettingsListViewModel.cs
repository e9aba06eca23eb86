/*
 * Row model for a settings list: RowType chooses which of the seven cell templates renders the
 * row, and the other properties feed that template. Only ArrowSrc raises PropertyChanged, so
 * changes to the others after binding are not pushed to the view. BackgroundColor is
 * System.Drawing.Color, not the Xamarin.Forms type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace RalteLor.Mobile.Models.MobileViewModels
{
	public class SettingsListViewModel: INotifyPropertyChanged
	{

        private string _arrowSrc;

        public enum TemplateType
        {
            HeaderCell,
            ImageCell,
            SectionCell,
            RowCell,
            DoubleTextCell,
            DisabledImageCell,
            DoubleRowTextWithColorCell
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TemplateType RowType { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string IconSrc { get; set; }

        public Color BackgroundColor { get; set; }

        public string ArrowSrc
        {
            get => _arrowSrc;
            set
            {
                if (_arrowSrc != value)
                {
                    _arrowSrc = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArrowSrc)));
                }
            }
        }
    }
}
