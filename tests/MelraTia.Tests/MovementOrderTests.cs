/*
 * A SortedList keyed with DescendedDateComparer lists its values newest date first, whatever order
 * they were added in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraTia.Core.Utils;
using Xunit;

namespace MelraTia.Tests
{
    public class MovementOrderTests
    {
        [Fact]
        public void DepositMovementDaysAreListedNewestFirst()
        {
            var days = new SortedList<DateTime, string>(new DescendedDateComparer());
            // Added out of order: 2026-03-01 sorts first, then 2026-01-02, then 2025-12-31, giving
            // c, b, a.
            days.Add(new DateTime(2026, 1, 2), "b");
            days.Add(new DateTime(2026, 3, 1), "c");
            days.Add(new DateTime(2025, 12, 31), "a");
            Assert.Equal(new[] { "c", "b", "a" }, days.Values.ToArray());
        }
    }
}
