/*
 * Replaces a numeric chart axis's labels with 12-hour clock labels, where an axis value is hours
 * times 100, so 0 to 2400 spans one day; the base labels are cleared so only these remain.
 */
using Syncfusion.SfChart.XForms;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class ChartHourAxis : NumericalAxis
    {
        protected override void OnCreateLabels()
        {
            base.OnCreateLabels();

            this.VisibleLabels.Clear();

            // One label every 200 units, that is every two hours, giving 13 labels in all.
            for (int i = 0; i <= 2400; i += 200)
            {
                int num = i;
                string am = " AM";
                string text;
                if (i == 0)
                {
                    num = 1200;
                }
                else if (num == 1200)
                {
                    am = " PM";
                }
                else if (i == 2400)
                {
                    num = 1200;
                }
                else if (i > 1259)
                {
                    num -= 1200;
                    am = " PM";
                }

                text = num.ToString();
                // Drops the last two digits and appends AM or PM: 0 and 2400 both become "12 AM",
                // 1200 becomes "12 PM", and 1400 is reduced to 200 and shown as "2 PM".
                text = text.Substring(0, text.Length - 2) + am;
                this.VisibleLabels.Add(new ChartAxisLabel(i, text));
            }
        }
    }
}
