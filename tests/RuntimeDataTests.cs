using Discord.Runtime.Data;
using Xunit;

namespace Tests
{
    public class RuntimeDataTests
    {
        [Fact]
        public void GridIndexArithmeticAndEquality()
        {
            var index = new GridIndex(-3, 7);

            Assert.Equal(new GridIndex(-1, 3), index / 2);
            Assert.True(index + new GridIndex(1, 1) == new GridIndex(-2, 8));
            Assert.True(index - index == new GridIndex(0, 0));
            Assert.True(index * 2 == 2 * index);
            Assert.True(index * new GridIndex(2, 3) == new GridIndex(-6, 21));
            Assert.True(index != new GridIndex(index) + new GridIndex(0, 1));
            Assert.Equal("(-3, 7)", index.ToString());
        }

        [Fact]
        public void GridIndexInvalidAndZeroDivisor()
        {
            Assert.True(new GridIndex(int.MinValue, int.MaxValue) == GridIndex.Invalid);
            Assert.True(GridIndex.Invalid + new GridIndex(0, 1) != GridIndex.Invalid);
            Assert.Throws<System.DivideByZeroException>(() => new GridIndex(1, 1) / new GridIndex(0, 1));
        }

        [Fact]
        public void IntervalContainsLocksAndPicksWithinBounds()
        {
            var interval = new Interval(1f, 2f);

            Assert.True(interval.Contains(1f) && interval.Contains(2f));
            Assert.False(interval.Contains(2.01f));
            Assert.Equal(2f, interval.GetLocked(5f));
            Assert.Equal(1f, interval.GetLocked(-5f));
            Assert.Equal(1.5f, interval.GetLocked(1.5f));

            for (int i = 0; i < 200; i++) Assert.True(interval.Contains(interval.GetRandom()));
        }

        [Fact]
        public void InvertedIntervalContainsNothingAndLocksToMax()
        {
            var inverted = new Interval(2f, 1f);

            Assert.False(inverted.Contains(1.5f));
            Assert.Equal(1f, inverted.GetLocked(1.5f));
        }
    }
}
