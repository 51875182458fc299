/*
 * Exercises the GridIndex, Interval and list extension helpers, checking arithmetic, bounds and
 * random picks; the random tests draw 200 samples and assert only on coverage, not on order.
 */
using System.Collections.Generic;
using System.Linq;
using Discord.Runtime.Data;
using Discord.Runtime.Extensions.ListExtensions;
using Xunit;

namespace Tests
{
    public class RuntimeDataTests
    {
        [Fact]
        public void GridIndexArithmeticAndEquality()
        {
            var index = new GridIndex(-3, 7);

            // Division truncates toward zero per component: -3 / 2 gives -1 and 7 / 2 gives 3.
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
            // Invalid is an ordinary pair, so arithmetic on it yields a different index instead of
            // staying Invalid.
            Assert.True(GridIndex.Invalid + new GridIndex(0, 1) != GridIndex.Invalid);
            // Dividing by an index divides componentwise, so the zero X component alone is enough
            // to throw.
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
            // Max is tested first, so an inverted interval locks to Max.
            Assert.Equal(1f, new Interval(2f, 1f).GetLocked(1.5f));

            // Two hundred draws should land on both sides of the midpoint 1.5, showing that picks
            // spread over the range rather than sticking to one end.
            var picks = Enumerable.Range(0, 200).Select(i => interval.GetRandom()).ToList();
            Assert.All(picks, pick => Assert.True(interval.Contains(pick)));
            Assert.Contains(picks, pick => pick < 1.5f);
            Assert.Contains(picks, pick => pick > 1.5f);
        }

        [Fact]
        public void ListPicksCanGiveEveryItemTheLastIncluded()
        {
            var list = new List<int> { 1, 2, 3 };
            var got = Enumerable.Range(0, 200).Select(i => list.GetRandom()).Distinct().OrderBy(x => x);
            // Each pop uses a fresh copy so the source list keeps all three items; seeing 3 among
            // the results shows the last index can be chosen.
            var popped = Enumerable.Range(0, 200).Select(i => new List<int>(list).PopRandom()).Distinct().OrderBy(x => x);

            Assert.Equal(list, got);
            Assert.Equal(list, popped);
        }
    }
}
