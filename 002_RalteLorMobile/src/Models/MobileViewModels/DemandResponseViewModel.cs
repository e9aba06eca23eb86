/*
 * Wraps a demand response Get model by copying its property values through reflection, then
 * classifies the event as past, current or upcoming against the UTC clock. All three flags are
 * false when EventStartDate is DateTime.MinValue or EventEndDate is DateTime.MaxValue.
 */
using System;
using RalteLor.API.Models.MyModlet.DemandResponse.Responses;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class DemandResponseViewModel : Get
    {
        #region Properties

        public bool IsPastEvent
        {
            get
            {
                if(EventStartDate > DateTime.MinValue && EventEndDate < DateTime.MaxValue)
                {
                    if (DateTime.UtcNow > EventEndDate)
                        return true;
                }

                return false;
            }
        }

        public bool IsCurrentEvent
        {
            get
            {
                if (EventStartDate > DateTime.MinValue && EventEndDate < DateTime.MaxValue)
                {
                    DateTime now = DateTime.UtcNow;
                    // Both bounds are exclusive, so at exactly EventStartDate or EventEndDate none
                    // of the three flags is true.
                    if (now > EventStartDate && now < EventEndDate)
                        return true;
                }

                return false;
            }
        }

        public bool IsUpcomingEvent
        {
            get
            {
                if (EventStartDate > DateTime.MinValue && EventEndDate < DateTime.MaxValue)
                {
                    if (DateTime.UtcNow < EventStartDate)
                        return true;
                }

                return false;
            }
        }

        #endregion

        #region Constructor

        public DemandResponseViewModel(Get baseModel)
        {
            // Each public property of Get whose name also resolves on this type, inherited ones
            // included, receives the base model's value; a read or write that throws is written to
            // the console and the loop moves on to the next property.
            var properties = typeof(Get).GetProperties();
            foreach (var p in properties)
            {
                var thisProperty = typeof(DemandResponseViewModel).GetProperty(p.Name);
                if (thisProperty != null)
                {
                    try
                    {
                        thisProperty.SetValue(this, p.GetValue(baseModel));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error -- DemandResponseViewModel -- "
                          + e.Message);
                    }
                }
            }
        }
        #endregion
    }
}
