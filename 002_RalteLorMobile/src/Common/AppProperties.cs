/*
 * Stores app-wide key/value settings in Xamarin.Forms' Application.Current.Properties dictionary
 * and persists them. SetProperties inserts or overwrites each pair, then saves once for the whole
 * batch. GetProperty returns null for an absent key, so a caller can't tell a missing key from a
 * stored null. ClearAll empties the dictionary and saves. Every method needs Application.Current
 * to be set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace RalteLor.Mobile.Common
{
    public static class AppProperties
    {
        public static async Task SetProperties(Dictionary<string, object> keyValues)
        {
            foreach (var kvp in keyValues)
            {
                if (Application.Current.Properties.ContainsKey(kvp.Key))
                {
                    Application.Current.Properties[kvp.Key] = kvp.Value;
                }
                else
                {
                    Application.Current.Properties.Add(kvp.Key, kvp.Value);
                }
            }

            await Application.Current.SavePropertiesAsync();
        }

        public static object GetProperty(string key)
        {
            if (Application.Current.Properties.ContainsKey(key))
            {
                return Application.Current.Properties[key];
            }

            return null;
        }

        public static async Task ClearAll()
        {
            Application.Current.Properties.Clear();
            await Application.Current.SavePropertiesAsync();
        }
    }
}
