/*
 * Reads typed values out of one CSV row, held as a column-name-to-text dictionary. Each static
 * helper parses a single named field and returns -1 or DateTime.MinValue instead of throwing, and
 * Parse is the per-row hook.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Common.CSVHelpers
{
    public class CSVToRecordHelper<T> where T : new()
    {
        /// <summary>
        /// The base version ignores CSVInput and returns a new default-constructed T.
        /// </summary>
        public virtual T Parse(Dictionary<string, string> CSVInput)
        {
            T record = new T();

            return record;
        }

        public static int AssignDefault(string code, Dictionary<string, string> CSVInput, string defaultValue = "-1" )
        {
            int tmpCode = -1;
            try {
                // Blank text falls back to defaultValue, and the cast truncates, so " 3.9 " gives
                // 3. A missing key, a null value or unparsable text lands in the catch and gives
                // -1.
                tmpCode = (int)Convert.ToDouble(!string.IsNullOrEmpty(CSVInput[code].Trim()) ? CSVInput[code].Trim() : defaultValue);
            }
            catch (Exception e) {
                tmpCode = -1;
            }
            return tmpCode;
        }

        public static double AssignDefaultFloat(string code, Dictionary<string, string> CSVInput, string defaultValue = "-1")
        {
            double tmpCode = -1;
            try {
                tmpCode = Convert.ToDouble(!string.IsNullOrEmpty(CSVInput[code].Trim()) ? CSVInput[code].Trim() : defaultValue);
            }
            catch (Exception e) {
                tmpCode = -1;
            }
            return tmpCode;
        }

        public static DateTime AssignDefaultDate(string code, Dictionary<string, string> CSVInput)
        {
            DateTime tmpCode = DateTime.MinValue;
            try {
                // Blank text parses MinValue's own short date string back, so blank input and bad
                // input both give DateTime.MinValue.
                tmpCode = Convert.ToDateTime(!string.IsNullOrEmpty(CSVInput[code].Trim()) ? CSVInput[code].Trim() : DateTime.MinValue.ToShortDateString());
            }
            catch (Exception e) {
                tmpCode = DateTime.MinValue;
            }
            return tmpCode;
        }

        private static T1 CastTo<T1>(T targetType, object x)
        {
            return (T1)x;
        }
    }
}
