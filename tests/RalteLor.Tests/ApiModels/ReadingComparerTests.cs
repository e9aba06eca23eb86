using RalteLor.API.Models.AWS;
using RalteLor.API.Models.Common.Infrastructure;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class ReadingComparerTests
    {
        private const string Mac = "000D6F0001A2B3C4";

        [Fact]
        public void Readings_received_twice_are_kept_once_and_put_in_time_order()
        {
            var readings = new List<Reading>
            {
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 200, Power = 5 },
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 100, Power = 4 },
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 200, Power = 6 },
            };

            var unique = readings.Distinct(new ReadingEqualityComparer()).ToList();
            unique.Sort(new ReadingComparer());

            Assert.Equal(new[] { 100, 200 }, unique.Select(r => r.EpochSeconds));
            Assert.Equal(5, unique[1].Power);
        }

        /// <summary>
        /// The identity is MAC, channel and epoch; the measured value is ignored. Order is by epoch alone.
        /// </summary>
        private static void AssertKeyedByMacChannelAndEpoch<T>(IEqualityComparer<T> same, IComparer<T> order, Func<string, int, int, double, T> make)
            where T : class
        {
            var r = make(Mac, 1, 100, 5);

            Assert.True(same.Equals(r, make(Mac, 1, 100, 9)));
            Assert.Equal(same.GetHashCode(r), same.GetHashCode(make(Mac, 1, 100, 9)));
            Assert.False(same.Equals(r, make("000D6F0001A2B3C5", 1, 100, 5)));
            Assert.False(same.Equals(r, make(Mac, 2, 100, 5)));
            Assert.False(same.Equals(r, make(Mac, 1, 101, 5)));
            Assert.True(same.Equals(null, null));
            Assert.False(same.Equals(r, null));
            Assert.False(same.Equals(null, r));

            Assert.True(order.Compare(r, make(Mac, 1, 101, 5)) < 0);
            Assert.True(order.Compare(make(Mac, 1, 101, 5), r) > 0);
            Assert.Equal(0, order.Compare(r, make("other", 2, 100, 9)));
        }

        [Fact]
        public void Reading_comparers_key_on_mac_channel_and_epoch()
        {
            AssertKeyedByMacChannelAndEpoch(new ReadingEqualityComparer(), new ReadingComparer(),
                (m, c, e, p) => new Reading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
        }

        [Fact]
        public void StatReading_comparers_key_on_mac_channel_and_epoch()
        {
            AssertKeyedByMacChannelAndEpoch(new StatReadingEqualityComparer(), new StatReadingComparer(),
                (m, c, e, p) => new StatReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
        }

        [Fact]
        public void RealTimeAnalyticsReading_comparers_key_on_mac_channel_and_epoch()
        {
            AssertKeyedByMacChannelAndEpoch(new RealTimeAnalyticsReadingEqualityComparer(), new RealTimeAnalyticsReadingComparer(),
                (m, c, e, p) => new RealTimeAnalyticsReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
        }

        [Fact]
        public void SecondReading_comparers_key_on_mac_channel_and_epoch()
        {
            AssertKeyedByMacChannelAndEpoch(new SecondReading.SecondReadingEqualityComparer(), new SecondReading.SecondReadingComparer(),
                (m, c, e, p) => new SecondReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
        }

        [Fact]
        public void Dalbera_readings_key_on_mac_and_epoch_and_sort_nulls_first()
        {
            var same = new DalberaReadingEqualityComparer();
            var r = new DalberaReading { MacAddress = Mac, EpochSeconds = 100, Temperature = 70 };

            Assert.True(same.Equals(r, new DalberaReading { MacAddress = Mac, EpochSeconds = 100, Temperature = 72 }));
            Assert.False(same.Equals(r, new DalberaReading { MacAddress = "other", EpochSeconds = 100 }));
            Assert.False(same.Equals(r, new DalberaReading { MacAddress = Mac, EpochSeconds = 101 }));

            var list = new List<DalberaReading> { new DalberaReading { EpochSeconds = 300 }, null, r };
            list.Sort(new DalberaReadingComparer());
            Assert.Equal(new int?[] { null, 100, 300 }, list.Select(x => x?.EpochSeconds));
        }

        [Fact]
        public void SmartAC_raw_data_keys_on_mac_and_epoch_and_sorts_nulls_first()
        {
            var same = new SimulatorSmartACRawDataEqualityComparer();
            var r = new SimulatorSmartACRawData { MacAddress = Mac, EpochSeconds = 100, Power = 1 };

            Assert.True(same.Equals(r, new SimulatorSmartACRawData { MacAddress = Mac, EpochSeconds = 100, Power = 2 }));
            Assert.False(same.Equals(r, new SimulatorSmartACRawData { MacAddress = "other", EpochSeconds = 100 }));
            Assert.False(same.Equals(r, new SimulatorSmartACRawData { MacAddress = Mac, EpochSeconds = 101 }));

            var list = new List<SimulatorSmartACRawData> { new SimulatorSmartACRawData { EpochSeconds = 300 }, null, r };
            list.Sort(new SimulatorSmartACRawDataComparer());
            Assert.Equal(new long?[] { null, 100, 300 }, list.Select(x => x?.EpochSeconds));
        }

        [Fact]
        public void Last_reading_times_key_on_mac_channel_and_epoch()
        {
            var same = new LastReadingTimeEqualityComparer();
            var t = new ModletLastReadingTime { MacChannel = Mac + "_1", EpochUTC = 100 };

            Assert.True(same.Equals(t, new ModletLastReadingTime { MacChannel = Mac + "_1", EpochUTC = 100 }));
            Assert.False(same.Equals(t, new ModletLastReadingTime { MacChannel = Mac + "_2", EpochUTC = 100 }));
            Assert.False(same.Equals(t, new ModletLastReadingTime { MacChannel = Mac + "_1", EpochUTC = 101 }));
            Assert.True(new LastReadingTimeComparer().Compare(t, new ModletLastReadingTime { EpochUTC = 101 }) < 0);
        }

        [Theory]
        [InlineData("AB", 1, true)]
        [InlineData("ab", 1, false)]
        [InlineData("AB", 2, false)]
        public void Mac_channel_pairs_match_on_exact_mac_and_channel(string mac, int channel, bool expected)
        {
            var pair = new MacChannelPair { MacAddress = "AB", ChannelPosition = 1 };

            Assert.Equal(expected, new CompareMacChannelPair().Equals(pair, new MacChannelPair { MacAddress = mac, ChannelPosition = channel }));
        }

        [Fact]
        public void Mac_channel_pairs_with_the_same_hash_text_stay_apart()
        {
            var set = new HashSet<MacChannelPair>(new CompareMacChannelPair())
            {
                new MacChannelPair { MacAddress = "AB1", ChannelPosition = 2 },
                new MacChannelPair { MacAddress = "AB", ChannelPosition = 12 },
            };

            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void CustomComparer_orders_with_its_delegate()
        {
            var list = new List<string> { "ccc", "a", "bb" };
            list.Sort(new CustomComparer<string>((x, y) => x.Length - y.Length));

            Assert.Equal(new[] { "a", "bb", "ccc" }, list);
        }

        [Fact]
        public void CustomEqualityComparer_with_both_delegates_uses_each()
        {
            var same = new CustomEqualityComparer<string>((x, y) => string.Equals(x, y, StringComparison.OrdinalIgnoreCase), x => x.ToUpperInvariant().GetHashCode());

            Assert.Single(new[] { "ab", "AB", "Ab" }.Distinct(same));
        }

        [Fact]
        public void CustomEqualityComparer_with_only_equals_hashes_the_object_itself()
        {
            var same = new CustomEqualityComparer<string>((x, y) => x.Length == y.Length);

            Assert.True(same.Equals("ab", "cd"));
            Assert.Equal("ab".GetHashCode(), same.GetHashCode("ab"));
        }

        [Fact]
        public void CustomEqualityComparer_with_only_a_hash_treats_equal_hashes_as_equal()
        {
            var same = new CustomEqualityComparer<string>(x => x.Length);

            Assert.True(same.Equals("ab", "cd"));
            Assert.False(same.Equals("ab", "abc"));
            Assert.Equal(new[] { "ab", "abc" }, new[] { "ab", "cd", "abc" }.Distinct(same));
        }
    }
}
