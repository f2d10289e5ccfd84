/*
 * Input data for filtering movements; both dates are nullable, so either end of the range can be
 * left open as null.
 */
using System;

namespace AlriTo.Core.Data
{
    public class MovementsFilterData : InputData
    {
        public DateTime? EndDate { get; set; }

        public DateTime? StartDate { get; set; }
    }
}
