using System.Globalization;
using RalteLor.API.Models.Common.CSVHelpers;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class CSVToRecordHelperTests : IDisposable
    {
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

        [Theory]
        [InlineData(" 3.7 ", 3)]
        [InlineData("  ", 7)]
        [InlineData("x", -1)]
        [InlineData(null, -1)]
        public void AssignDefault_trims_truncates_and_uses_the_default_only_for_a_blank_field(string value, int expected)
        {
            Assert.Equal(expected, CSVToRecordHelper<object>.AssignDefault("Field", Row(value), "7"));
        }

        [Theory]
        [InlineData(" 2.5 ", 2.5)]
        [InlineData("", 0.5)]
        [InlineData("x", -1)]
        [InlineData(null, -1)]
        public void AssignDefaultFloat_uses_the_default_only_for_a_blank_field(string value, double expected)
        {
            Assert.Equal(expected, CSVToRecordHelper<object>.AssignDefaultFloat("Field", Row(value), "0.5"));
        }

        [Fact]
        public void A_blank_field_without_a_default_is_minus_one()
        {
            Assert.Equal(-1, CSVToRecordHelper<object>.AssignDefault("Field", Row("")));
        }

        [Theory]
        [InlineData("")]
        [InlineData("x")]
        [InlineData(null)]
        public void An_unusable_date_is_MinValue(string value)
        {
            Assert.Equal(DateTime.MinValue, CSVToRecordHelper<object>.AssignDefaultDate("Field", Row(value)));
        }
    }
}
