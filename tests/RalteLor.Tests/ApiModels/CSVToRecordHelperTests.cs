/*
 * Checks how CSVToRecordHelper reads one named field from a CSV row held as a header-to-value
 * dictionary. Ints, doubles and dates are parsed under the invariant culture. Blank, missing or
 * unreadable fields fall back to the given default, to -1 or to DateTime.MinValue, depending on
 * the reader and the case.
 */
using System.Globalization;
using RalteLor.API.Models.Common.CSVHelpers;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class CSVToRecordHelperTests : IDisposable
    {
        /// <summary>
        /// The culture is saved so that Dispose can restore it. xUnit creates a new instance for
        /// each test, so every test sets the culture and puts it back.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public CSVToRecordHelperTests()
        {
            // Convert.ToDouble and Convert.ToDateTime read the current culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
        }

        /// <summary>
        /// The row always has an unrelated column, so a null value means the Field column is absent
        /// rather than the whole row being empty.
        /// </summary>
        private static Dictionary<string, string> Row(string value)
        {
            var row = new Dictionary<string, string> { { "Other", "1" } };
            if (value != null)
            {
                row["Field"] = value;
            }
            return row;
        }

        [Fact]
        public void A_record_row_reads_its_numbers_and_date()
        {
            var row = new Dictionary<string, string> { { "Count", "12" }, { "Power", "3.25" }, { "Day", "2017-03-04" } };

            Assert.Equal(12, CSVToRecordHelper<object>.AssignDefault("Count", row));
            Assert.Equal(3.25, CSVToRecordHelper<object>.AssignDefaultFloat("Power", row));
            Assert.Equal(new DateTime(2017, 3, 4), CSVToRecordHelper<object>.AssignDefaultDate("Day", row));
        }

        /// <summary>
        /// Whitespace counts as blank, so "  " gives the default 7. "x" fails to parse and gives -1
        /// rather than the default.
        /// </summary>
        [Theory]
        [InlineData("  ", 7)]
        [InlineData("x", -1)]
        public void AssignDefault_uses_the_default_for_a_blank_field_and_minus_one_for_an_unreadable_one(string value, int expected)
        {
            Assert.Equal(expected, CSVToRecordHelper<object>.AssignDefault("Field", Row(value), "7"));
        }

        /// <summary>
        /// An empty string takes the default 0.5. A null value leaves Field out of the row, and the
        /// missing column gives -1 instead of the default.
        /// </summary>
        [Theory]
        [InlineData("", 0.5)]
        [InlineData(null, -1)]
        public void AssignDefaultFloat_uses_the_default_only_for_a_blank_field(string value, double expected)
        {
            Assert.Equal(expected, CSVToRecordHelper<object>.AssignDefaultFloat("Field", Row(value), "0.5"));
        }

        /// <summary>
        /// An empty field and an unparsable one both end up as DateTime.MinValue, because
        /// AssignDefaultDate is given no default here.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("x")]
        public void An_unusable_date_is_MinValue(string value)
        {
            Assert.Equal(DateTime.MinValue, CSVToRecordHelper<object>.AssignDefaultDate("Field", Row(value)));
        }
    }
}
