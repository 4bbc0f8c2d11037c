using System;
using BeldaVex;
using Xunit;

namespace BeldaVex.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Reads the zone for a device clock running at the given offset, again when the UTC
        /// minute turned during the call.
        /// </summary>
        private static TimeZoneInfo ZoneOfClock(TimeSpan offset)
        {
            while (true)
            {
                DateTime before = DateTime.UtcNow;
                DateTime clock = before + offset;
                TimeZoneInfo zone = Program.GetTimeZone(clock.Hour, clock.Minute, clock.Second);
                if (DateTime.UtcNow.Minute == before.Minute)
                    return zone;
            }
        }

        // +02:00 is plain; +11:00 and -09:00 cross midnight for most of the UTC day (from 13:00
        // and until 09:00); +05:30 and -03:30 borrow a minute from the hour in either half hour.
        [Theory]
        [InlineData("02:00")]
        [InlineData("11:00")]
        [InlineData("-09:00")]
        [InlineData("05:30")]
        [InlineData("-03:30")]
        public void GetTimeZoneFindsTheZoneOfTheDeviceClock(string offset)
        {
            Assert.Equal(TimeSpan.Parse(offset), ZoneOfClock(TimeSpan.Parse(offset)).BaseUtcOffset);
        }

        [Fact]
        public void RangeBarClampsItsThresholds()
        {
            var bar = new RangeBar();
            bar.GreenTreshold = 95;
            Assert.Equal(90, bar.GreenTreshold);
            bar.GreenTreshold = 10;
            Assert.Equal(20, bar.GreenTreshold);

            bar.GreenTreshold = 50;
            bar.YellowTreshold = 2;
            Assert.Equal(5, bar.YellowTreshold);
            bar.YellowTreshold = 45;
            Assert.Equal(40, bar.YellowTreshold);
            bar.GreenTreshold = 20;
            Assert.Equal(10, bar.YellowTreshold);
        }

        [Theory]
        [InlineData(2, 4, 30, 0, "2 days 4 hours")]
        [InlineData(0, 1, 0, 0, "1 hour")]
        [InlineData(1, 0, 5, 0, "1 day 5 minutes")]
        [InlineData(0, 0, 0, 45, "45 seconds")]
        public void ToUserFriendlyStringGivesTheTwoLargestUnits(int days, int hours, int minutes, int seconds, string expected)
        {
            Assert.Equal(expected, new TimeSpan(days, hours, minutes, seconds).ToUserFriendlyString());
        }
    }
}
