/*
 * Bindable status banner describing a device's state at midnight: SetStatusBar picks ON or OFF
 * text and a matching pair of colors from application resources, and each property setter raises
 * PropertyChanged. The constructor starts it in the OFF state, so Application.Current and its
 * resources must be available when it is created.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public partial class MidnightStatusBar : INotifyPropertyChanged
    {
        #region Properties

        private string _status;
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Raises PropertyChanged on every assignment, even when the value is unchanged;
                // the color setters below do the same.
                _status = value;
                if(PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("BackgroundColor"));
                }
            }
        }

        public Color TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                _textColor = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("TextColor"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor
        public MidnightStatusBar()
        {
            SetStatusBar(false);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// ON uses White text on Apple and OFF uses BrownishGray text on Silver, and these resource
        /// keys must exist. The colors are set before Status, so they are already updated when the
        /// text changes; for example, true gives "At 12:00 AM, your device is ON".
        /// </summary>
        public void SetStatusBar(bool isOn)
        {
            string isOnText;
            if (isOn)
            {
                isOnText = "ON";
                this.TextColor = (Color)Application.Current.Resources["White"];
                this.BackgroundColor = (Color)Application.Current.Resources["Apple"];
            }
            else
            {
                isOnText = "OFF";
                this.TextColor = (Color)Application.Current.Resources["BrownishGray"];
                this.BackgroundColor = (Color)Application.Current.Resources["Silver"];
            }

            this.Status = $"At 12:00 AM, your device is {isOnText}";
        }

        #endregion
    }
}
