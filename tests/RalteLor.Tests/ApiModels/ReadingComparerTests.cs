/*
 * Checks the equality comparers and orderings used to drop repeated readings and sort them by
 * time, plus the generic delegate-based comparers. Two shared helpers run the same checks across
 * several reading types: one for types keyed on MAC, channel and epoch, the other for types keyed
 * on MAC and epoch whose ordering puts nulls first. Power or temperature differences are ignored
 * in every equality check here.
 */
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
            // The first and third readings share MAC, channel and epoch but differ in power, so
            // they count as one.
            var readings = new List<Reading>
            {
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 200, Power = 5 },
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 100, Power = 4 },
                new Reading { MacAddress = Mac, ChannelPosition = 1, EpochSeconds = 200, Power = 6 },
            };

            var unique = readings.Distinct(new ReadingEqualityComparer()).ToList();
            unique.Sort(new ReadingComparer());

            Assert.Equal(new[] { 100, 200 }, unique.Select(r => r.EpochSeconds));
            // Distinct keeps the first occurrence, so the surviving epoch-200 reading has power 5,
            // not 6.
            Assert.Equal(5, unique[1].Power);
        }

        /// <summary>
        /// Equality ignores power but needs MAC, channel and epoch all equal, equal items must hash
        /// alike, and null equals only null.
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
            Assert.False(same.Equals(r, null) || same.Equals(null, r));

            Assert.True(order.Compare(r, make(Mac, 1, 101, 5)) < 0 && order.Compare(make(Mac, 1, 101, 5), r) > 0);
            // Ordering looks at the epoch alone: a reading with another MAC, channel and power but
            // the same epoch compares as 0.
            Assert.Equal(0, order.Compare(r, make("other", 2, 100, 9)));
        }

        [Fact]
        public void Reading_rows_key_on_mac_channel_and_epoch_and_order_by_epoch()
        {
            AssertKeyedByMacChannelAndEpoch(new StatReadingEqualityComparer(), new StatReadingComparer(),
                (m, c, e, p) => new StatReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
            AssertKeyedByMacChannelAndEpoch(new RealTimeAnalyticsReadingEqualityComparer(), new RealTimeAnalyticsReadingComparer(),
                (m, c, e, p) => new RealTimeAnalyticsReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
            AssertKeyedByMacChannelAndEpoch(new SecondReading.SecondReadingEqualityComparer(), new SecondReading.SecondReadingComparer(),
                (m, c, e, p) => new SecondReading { MacAddress = m, ChannelPosition = c, EpochSeconds = e, Power = p });
        }

        /// <summary>
        /// For types keyed on MAC and epoch only, so there is no channel to vary.
        /// </summary>
        private static void AssertKeyedByMacAndEpochWithNullsFirst<T>(IEqualityComparer<T> same, IComparer<T> order, Func<string, int, double, T> make, Func<T, long> epoch)
            where T : class
        {
            var r = make(Mac, 100, 5);

            Assert.True(same.Equals(r, make(Mac, 100, 9)));
            Assert.False(same.Equals(r, make("other", 100, 5)));
            Assert.False(same.Equals(r, make(Mac, 101, 5)));

            var list = new List<T> { make(Mac, 300, 5), null, r };
            list.Sort(order);
            // Sorting 300, null and 100 must give null first and then ascending epochs, so the
            // comparer has to accept nulls.
            Assert.Equal(new long?[] { null, 100, 300 }, list.Select(x => x == null ? (long?)null : epoch(x)));
        }

        [Fact]
        public void Dalbera_readings_and_SmartAC_raw_data_key_on_mac_and_epoch()
        {
            AssertKeyedByMacAndEpochWithNullsFirst(new DalberaReadingEqualityComparer(), new DalberaReadingComparer(),
                (m, e, t) => new DalberaReading { MacAddress = m, EpochSeconds = e, Temperature = t }, x => x.EpochSeconds);
            AssertKeyedByMacAndEpochWithNullsFirst(new SimulatorSmartACRawDataEqualityComparer(), new SimulatorSmartACRawDataComparer(),
                (m, e, p) => new SimulatorSmartACRawData { MacAddress = m, EpochSeconds = e, Power = p }, x => x.EpochSeconds);
        }

        [Fact]
        public void Last_reading_times_key_on_mac_channel_and_epoch()
        {
            var same = new LastReadingTimeEqualityComparer();
            Func<string, int, ModletLastReadingTime> make = (m, e) => new ModletLastReadingTime { MacChannel = m, EpochUTC = e };

            Assert.True(same.Equals(make("AB_1", 100), make("AB_1", 100)));
            Assert.False(same.Equals(make("AB_1", 100), make("AB_2", 100)));
            Assert.False(same.Equals(make("AB_1", 100), make("AB_1", 101)));
            // The later epoch sorts after even though its MacChannel string sorts first, so the
            // epoch decides this order.
            Assert.True(new LastReadingTimeComparer().Compare(make("AB_2", 100), make("AB_1", 101)) < 0);
        }

        [Theory]
        [InlineData("AB", 1, true)]
        [InlineData("ab", 1, false)]
        [InlineData("AB", 2, false)]
        public void Mac_channel_pairs_match_on_exact_mac_and_channel(string mac, int channel, bool expected)
        {
            // MAC matching is case-sensitive: "ab" does not match "AB".
            var pair = new MacChannelPair { MacAddress = "AB", ChannelPosition = 1 };

            Assert.Equal(expected, new CompareMacChannelPair().Equals(pair, new MacChannelPair { MacAddress = mac, ChannelPosition = channel }));
        }

        [Fact]
        public void CustomComparer_orders_with_its_delegate()
        {
            var list = new List<string> { "ccc", "a", "bb" };
            // The delegate returns the length difference, so shorter strings sort first.
            list.Sort(new CustomComparer<string>((x, y) => x.Length - y.Length));

            Assert.Equal(new[] { "a", "bb", "ccc" }, list);
        }

        [Fact]
        public void CustomEqualityComparer_hashes_with_its_delegate_or_else_alike_so_equal_items_meet()
        {
            // Built with equality only; Distinct reducing "ab" and "cd" to one item shows the
            // default hash lets equal items meet, since Distinct compares only items whose hashes
            // match.
            var same = new CustomEqualityComparer<string>((x, y) => x.Length == y.Length);

            Assert.True(same.Equals("ab", "cd"));
            Assert.Single(new[] { "ab", "cd" }.Distinct(same));
            // Given a hash delegate, GetHashCode returns its result unchanged.
            Assert.Equal(7, new CustomEqualityComparer<string>((x, y) => true, x => 7).GetHashCode("ab"));
        }

        [Fact]
        public void CustomEqualityComparer_with_only_a_hash_treats_equal_hashes_as_equal()
        {
            // Built with only a hash, two items are equal when their hashes are.
            var same = new CustomEqualityComparer<string>(x => x.Length);

            Assert.True(same.Equals("ab", "cd"));
            Assert.False(same.Equals("ab", "abc"));
            // "cd" hashes to the same length as "ab" and is dropped, while "abc" stays.
            Assert.Equal(new[] { "ab", "abc" }, new[] { "ab", "cd", "abc" }.Distinct(same));
        }
    }
}
