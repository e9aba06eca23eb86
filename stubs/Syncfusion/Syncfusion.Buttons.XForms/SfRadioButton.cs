// Stand-in for Syncfusion.Buttons.XForms: SfRadioButton and SfRadioGroupKey. Nothing is drawn.

using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// A radio button. Checking it (a tap, or IsChecked = true) unchecks the other buttons of its GroupKey and makes
    /// it the key's CheckedItem.
    /// </summary>
    public class SfRadioButton : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfRadioButton), null);
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(SfRadioButton),
            false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfRadioButton)b).GroupKey?.Update((SfRadioButton)b));
        public static readonly BindableProperty GroupKeyProperty = BindableProperty.Create(nameof(GroupKey), typeof(SfRadioGroupKey), typeof(SfRadioButton),
            null, propertyChanged: (b, o, n) =>
            {
                ((SfRadioGroupKey)o)?.Remove((SfRadioButton)b);
                ((SfRadioGroupKey)n)?.Add((SfRadioButton)b);
            });

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public SfRadioGroupKey GroupKey { get => (SfRadioGroupKey)GetValue(GroupKeyProperty); set => SetValue(GroupKeyProperty, value); }

        /// <summary>Stand-in only: what the phone's touch calls on a tap. Checks the button (a tap never unchecks it).</summary>
        public void Tap()
        {
            if (IsEnabled)
            {
                IsChecked = true;
            }
        }
    }

    /// <summary>
    /// Groups the SfRadioButtons whose GroupKey it is: at most one of them is checked, and CheckedItem names it.
    /// </summary>
    public class SfRadioGroupKey : BindableObject
    {
        public static readonly BindableProperty CheckedItemProperty =
            BindableProperty.Create(nameof(CheckedItem), typeof(SfRadioButton), typeof(SfRadioGroupKey), null);

        private readonly List<SfRadioButton> _buttons = new List<SfRadioButton>();

        /// <summary>The checked button of the group, or null when none is checked.</summary>
        public SfRadioButton CheckedItem { get => (SfRadioButton)GetValue(CheckedItemProperty); private set => SetValue(CheckedItemProperty, value); }

        internal void Add(SfRadioButton button)
        {
            _buttons.Add(button);
            Update(button);
        }

        internal void Remove(SfRadioButton button)
        {
            _buttons.Remove(button);
            if (CheckedItem == button)
            {
                CheckedItem = null;
            }
        }

        // Called when a member's IsChecked changes or it joins the group.
        internal void Update(SfRadioButton button)
        {
            if (button.IsChecked)
            {
                CheckedItem = button;
                foreach (var other in _buttons.ToArray())
                {
                    if (other != button)
                    {
                        other.IsChecked = false;
                    }
                }
            }
            else if (CheckedItem == button)
            {
                CheckedItem = null;
            }
        }
    }
}
