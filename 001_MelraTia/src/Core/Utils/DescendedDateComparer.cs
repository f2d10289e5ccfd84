/*
 * Reverses the default DateTime ordering, so that sorting with this comparer puts later dates
 * first.
 */
using System;
using System.Collections.Generic;

namespace MelraTia.Core.Utils {
    public class DescendedDateComparer : IComparer<DateTime> {
        public int Compare(DateTime x, DateTime y) {
            int ascendingResult = Comparer<DateTime>.Default.Compare(x, y);
            return 0 - ascendingResult;
        }
    }
}
