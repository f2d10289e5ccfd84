/*
 * Converts between slider positions and values for a goal's total amount, duration and monthly
 * sliders, and keeps the three consistent when one of them moves. The total and monthly sliders
 * follow a fourth-power curve, so low values get more of the track, while duration is linear. Each
 * value is snapped to a step that grows with its size. GetValuesForSliders records, in a static
 * list shared by every caller, the order in which sliders were moved, then recomputes the slider
 * left alone the longest from the other two. InitialAmount and InitialDuration are subtracted
 * before the arithmetic and added back at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using MelraTia.Core.Enum;

namespace MelraTia.Core.Utils
{
    public static class MpSlidersHelper
    {
        /// <summary>
        /// Os sliders de objetivo devem obedecer um crescimento exponencial ou linear?
        /// </summary>
        private const bool EnableExponentialSliders = true;

        private const bool RoundToIncrement = true;

        /// <summary>
        /// Besides being the smallest non-zero monthly amount, this is also the rounding step that
        /// GetIncrementValue uses for amounts under 500.
        /// </summary>
        private const int MinimumMonthlyAmountIfNotZero = 10;

        /// <summary>
        /// Turns a 0 to 1 fill ratio into a slider value. minValue raises the lower bound for every
        /// slider, but it raises the top only for the linear duration slider, while the exponential
        /// sliders keep GetMaxValue as their top.
        /// </summary>
        public static double GetValueFromFillRatio(SliderType slider, double fillRatio, int minValue = 0)
        {
            double val;
            float max = GetMaxValue(slider);
            float min = GetMinValue(slider) + minValue;
            float exponentialBase = GetExponentialBasis(slider);
            bool isExponential = IsSliderExponential(slider);

            if (isExponential == false)
            {
                max = GetMaxValue(slider) + minValue;
                val = (max - min) * fillRatio;
            }
            else
            {
                // Raising the base-th root back to the power of the base makes this equal to (max
                // - min) × fillRatio^base + min. Example: Monthly at ratio 0.5 with no minValue
                // gives 50000 × 0.0625 = 3125, which the step of 100 turns into 3100.
                val = (float)Math.Pow(Math.Pow(max - min, 1f / exponentialBase) * fillRatio, exponentialBase) + min;
            }

            int increment = GetIncrementValue(slider, val);
            // Math.Round sends halves to the even neighbour. For example, a duration of 63 gives
            // 63 / 6 = 10.5, which rounds to 10, so the result is 60 rather than 66.
            val = RoundValueToIncrement(val, increment);

            if (val < minValue) val = minValue;

            // A monthly value from 1 to 9 is lifted to 10, while 0 is kept so the slider can still
            // read zero.
            if (SliderType.Monthly == slider && val > 0 && val < MinimumMonthlyAmountIfNotZero) val = MinimumMonthlyAmountIfNotZero;

            return val;
        }

        /// <summary>
        /// Inverse of GetValueFromFillRatio before step rounding; for exponential sliders it takes
        /// the base-th root of both distances. Example: Monthly 3100 gives (3100 / 50000)^0.25 ≈
        /// 0.499. The ratio is not clamped, so a value above the maximum yields a ratio above 1.
        /// </summary>
        public static float GetFillRatioFromValue(SliderType slider, float value, int minValue = 0)
        {
            float ratio = 0;
            float max = GetMaxValue(slider);
            float min = GetMinValue(slider) + minValue;
            float exponentialBase = GetExponentialBasis(slider);
            bool isExponential = IsSliderExponential(slider);

            if (isExponential == false)
            {
                max = GetMaxValue(slider) + minValue;
                ratio = value / (max - min);
            }
            else
            {
                ratio = (float)Math.Pow((value - min), 1f / exponentialBase) / (float)Math.Pow((max - min), 1f / exponentialBase);
            }
            return ratio;
        }

        public static float GetMaxValue(SliderType slider)
        {
            switch (slider)
            {
                case SliderType.TotalAmount:
                    return 50000;
                case SliderType.Duration:
                    return 120;
                case SliderType.Monthly:
                    return 50000;
                default:
                    return 0;
            }
        }

        public static float GetMinValue(SliderType slider)
        {
            switch (slider)
            {
                case SliderType.TotalAmount:
                    return 0;
                case SliderType.Duration:
                    return 0;
                case SliderType.Monthly:
                    return 0;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Amount steps grow with the value: 10 below 500, 50 below 1000, 100 below 5000, 1000
        /// below 20000 and 10000 from there on. Duration always moves in steps of 6.
        /// </summary>
        private static int GetIncrementValue(SliderType slider, double value)
        {
            switch (slider)
            {
                case SliderType.TotalAmount:
                case SliderType.Monthly:
                    if (value < 500) return MinimumMonthlyAmountIfNotZero;
                    if (value < 1000) return 50;
                    if (value < 5000) return 100;
                    if (value < 20000) return 1000;
                    else return 10000;
                case SliderType.Duration:
                    return 6;
                default:
                    return 1;
            }
        }

        private static float GetExponentialBasis(SliderType slider)
        {
            switch (slider)
            {
                case SliderType.TotalAmount:
                    return 4;
                case SliderType.Duration:
                    return 1f;
                case SliderType.Monthly:
                    return 4;
                default:
                    return 0;
            }
        }

        private static bool IsSliderExponential(SliderType slider)
        {
            if (EnableExponentialSliders == false)
                return false;
            switch (slider)
            {
                case SliderType.TotalAmount:
                    return true;
                case SliderType.Duration:
                    return false;
                case SliderType.Monthly:
                    return true;
                default:
                    return false;
            }
        }

        private static float RoundValueToIncrement(double value, float factor)
        {
            return (float)Math.Round(value / factor) * factor;
        }

        /// <summary>
        /// Moves the active slider to the front of _sliderOrder, so the last element is always the
        /// one moved longest ago. A slider missing from the list, such as Unspecified, makes
        /// IndexOf return -1, and RemoveAt then throws ArgumentOutOfRangeException.
        /// </summary>
        private static void UpdateLongestUnmovedSlider(SliderType activeSlider)
        {
            int activeSliderIndex = _sliderOrder.IndexOf(activeSlider);
            _sliderOrder.RemoveAt(activeSliderIndex);
            _sliderOrder.Insert(0, activeSlider);
        }

        /// <summary>
        /// Example from the starting order: moving Duration gives Duration, TotalAmount, Monthly,
        /// so Monthly is returned and recomputed. Moving Monthly next gives Monthly, Duration,
        /// TotalAmount, so TotalAmount is returned.
        /// </summary>
        private static SliderType GetLastMovedSliderFrom(SliderType activeSlider)
        {
            UpdateLongestUnmovedSlider(activeSlider);
            return _sliderOrder[_sliderOrder.Count - 1];
        }

        /// <summary>
        /// Static, and reordered by every call that does not force a slider, so each result depends
        /// on the history of earlier calls from anywhere in the process.
        /// </summary>
        private static List<SliderType> _sliderOrder = new List<SliderType>()
        {
            SliderType.TotalAmount,
            SliderType.Duration,
            SliderType.Monthly,
        };

        /// <summary>
        /// The struct is taken and returned by value, so callers must use the returned copy.
        /// Passing forceOldestSliderId chooses the slider to recompute and leaves the move history
        /// untouched.
        /// </summary>
        public static MpSlidersParameters GetValuesForSliders(MpSlidersParameters parameters, SliderType forceOldestSliderId = SliderType.Unspecified)
        {
            SliderType oldestSlider = forceOldestSliderId == SliderType.Unspecified ? GetLastMovedSliderFrom(parameters.ActiveSlider) : forceOldestSliderId;

            if (parameters.ActiveSlider == SliderType.TotalAmount)
            {
                parameters.OriginalTotalAmount = parameters.OriginalTotalAmount > GetMaxValue(SliderType.TotalAmount) ? (int)GetMaxValue(SliderType.TotalAmount) : parameters.OriginalTotalAmount;
                parameters.TotalAmount = parameters.TotalAmount > GetMaxValue(SliderType.TotalAmount) ? (int)GetMaxValue(SliderType.TotalAmount) : parameters.TotalAmount;
            }

            switch (parameters.ActiveSlider)
            {
                case SliderType.TotalAmount:
                    return OnTotalAmountChanged(oldestSlider, parameters);
                case SliderType.Duration:
                    return OnDurationChanged(oldestSlider, parameters);
                case SliderType.Monthly:
                    return OnMonthlyChanged(oldestSlider, parameters);
                default:
                    // An Unspecified active slider only reaches this line when a slider is forced,
                    // because otherwise GetLastMovedSliderFrom throws first. In that case the
                    // input comes back unchanged and unclamped.
                    return parameters;
            }
        }

        /// <summary>
        /// Handles a moved total, which is first kept between InitialAmount and 50000. Without a
        /// monthly delivery nothing else changes. Otherwise duration or monthly is recomputed, and
        /// if TotalAmount itself is named as the oldest slider, the clamped parameters are
        /// returned.
        /// </summary>
        private static MpSlidersParameters OnTotalAmountChanged(SliderType oldestSlider, MpSlidersParameters parameters)
        {
            if (parameters.TotalAmount >= GetMaxValue(SliderType.TotalAmount))
            {
                parameters.TotalAmount = (int)GetMaxValue(SliderType.TotalAmount);
                parameters.OriginalTotalAmount = (int)GetMaxValue(SliderType.TotalAmount);
            }

            if (parameters.TotalAmount <= parameters.InitialAmount)
            {
                parameters.TotalAmount = parameters.InitialAmount;
                parameters.OriginalTotalAmount = parameters.InitialAmount;
            }

            if (parameters.HasMonthlyDeliveryValue == false)
                return parameters;


            // Both increases are measured above InitialAmount and InitialDuration, so the formulas
            // below work only on the part above them.
            int amountIncrease = parameters.OriginalTotalAmount - parameters.InitialAmount;
            int daysIncrease = parameters.Duration - parameters.InitialDuration;

            switch (oldestSlider)
            {
                case SliderType.Duration:
                {
                    if (parameters.Monthly == 0) return parameters;
                    
                    // Integer division truncates, so the total snaps down to a whole number of
                    // monthly payments. Example: InitialAmount 1000, OriginalTotalAmount 4100,
                    // Monthly 250 and InitialDuration 2 give 3100 / 250 = 12, so Duration becomes
                    // 14 and TotalAmount 12 × 250 + 1000 = 4000.
                    int duration = (parameters.Monthly > 0 ? (amountIncrease / parameters.Monthly) : 0);
                    duration += parameters.InitialDuration;
                    float maxDuration = GetMaxValue(SliderType.Duration);

                    // Past 120 the duration is held at 120. The TotalAmount set in this block is
                    // replaced further down, where it is recomputed from the capped duration.
                    if (duration > maxDuration)
                    {
                        parameters.TotalAmount = (int)Math.Floor((float)daysIncrease * (float)parameters.Monthly);
                        duration = (int)maxDuration;
                    }

                    if ((duration - parameters.InitialDuration) < 1 && (duration - parameters.InitialDuration) > 0 )
                    {
                        duration = 1;
                        parameters.TotalAmount = parameters.Monthly * duration;
                    }
                    
                    if ((duration - parameters.InitialDuration) == 0)
                    {
                        duration = parameters.InitialDuration;
                    }
                    
                    // Reached only when OriginalTotalAmount lies below InitialAmount by at least
                    // one Monthly, which makes the truncated quotient negative.
                    if (duration < parameters.InitialDuration)
                    {
                        duration += parameters.InitialDuration;
                    }

                    parameters.Duration = (int) Math.Floor((float) duration);
                    parameters.TotalAmount = (parameters.Duration - parameters.InitialDuration) * parameters.Monthly;
                    parameters.TotalAmount += parameters.InitialAmount;

                    // Above 50000, the total is set to the monthly payments alone, without
                    // InitialAmount.
                    if (parameters.TotalAmount > GetMaxValue(SliderType.TotalAmount))
                    {
                        parameters.Duration = (int) Math.Floor((float) duration);
                        parameters.TotalAmount = parameters.Monthly *
                                                 (parameters.Duration - parameters.InitialDuration);
                    }
                    parameters.OriginalTotalAmount = parameters.TotalAmount;
                    
                    return parameters;
                }
                    
                
                case SliderType.Monthly:
                {
                    if (daysIncrease == 0) return parameters;

                    // Example: InitialAmount 1000, OriginalTotalAmount 4100, Duration 14 and
                    // InitialDuration 2 give floor(3100 / 12) = 258. Since 258 × 12 = 3096 < 3100,
                    // the total becomes 4096.
                    int monthlyAmount = (int)Math.Floor((float)amountIncrease / (float)daysIncrease);
                    parameters.Monthly = monthlyAmount >= MinimumMonthlyAmountIfNotZero ? monthlyAmount : MinimumMonthlyAmountIfNotZero;

                    // When the quotient falls below 10, the floor of 10 drives the total instead,
                    // at 10 × daysIncrease + InitialAmount, so 12 periods add 120.
                    if (parameters.Monthly == MinimumMonthlyAmountIfNotZero)
                    {
                        parameters.TotalAmount = (int) Math.Floor(daysIncrease * 10f);
                        if (parameters.Monthly * daysIncrease  < parameters.TotalAmount)
                        {
                            parameters.TotalAmount = parameters.Monthly * daysIncrease;
                        }

                        parameters.TotalAmount += parameters.InitialAmount;
                        parameters.OriginalTotalAmount = parameters.TotalAmount;
                        return parameters;
                    }

                    if (parameters.TotalAmount < parameters.InitialAmount)
                    {
                        parameters.TotalAmount = parameters.InitialAmount;
                        parameters.Monthly = 0;
                        parameters.OriginalTotalAmount = parameters.TotalAmount;
                        return parameters;
                    }

                    if (parameters.Monthly * daysIncrease < amountIncrease)
                    {
                        parameters.TotalAmount = parameters.Monthly * daysIncrease;
                    }
                    else
                    {
                        parameters.TotalAmount = amountIncrease;
                    }
                    
                    parameters.TotalAmount += parameters.InitialAmount;
                    parameters.OriginalTotalAmount = parameters.TotalAmount;

                    return parameters;
                }
            }

            return parameters;
        }

        /// <summary>
        /// Handles a moved duration, which is capped at 120. With a monthly delivery, either the
        /// total or the monthly amount is then recomputed from it.
        /// </summary>
        private static MpSlidersParameters OnDurationChanged(SliderType oldestSlider, MpSlidersParameters parameters)
        {
            if (parameters.Duration >= GetMaxValue(SliderType.Duration))
                parameters.Duration = (int)GetMaxValue(SliderType.Duration);

            if (parameters.HasMonthlyDeliveryValue == false)
                return parameters;

            int amountIncrease = parameters.OriginalTotalAmount - parameters.InitialAmount;
            int daysIncrease = parameters.Duration - parameters.InitialDuration;

            switch (oldestSlider)
            {
                case SliderType.TotalAmount:
                {
                    if (parameters.Monthly == 0) return parameters;

                    // Example: Duration 20, InitialDuration 2, Monthly 250 and InitialAmount 1000
                    // give 18 × 250 + 1000 = 5500.
                    int value = (int)Math.Floor((float)daysIncrease * (float)parameters.Monthly) + parameters.InitialAmount;
                    int maxAmount = (int)GetMaxValue(oldestSlider);

                    // Above the maximum, the duration is cut to the whole number of payments that
                    // fit. Example: Monthly 500, InitialAmount 1000, InitialDuration 0 and
                    // Duration 110 give 56000, so Duration becomes 49000 / 500 = 98 and
                    // TotalAmount exactly 50000.
                    if (value > maxAmount)
                    {
                        amountIncrease = maxAmount - parameters.InitialAmount;
                        parameters.Duration = (int)Math.Floor((decimal)amountIncrease / parameters.Monthly);
                        parameters.TotalAmount = parameters.Duration * parameters.Monthly;
                        parameters.TotalAmount += parameters.InitialAmount;
                        parameters.Duration += parameters.InitialDuration;
                        return parameters;
                    }

                    parameters.TotalAmount = value;
                    return parameters;
                }

                case SliderType.Monthly:
                {
                    // With no amount or no duration above the initial values, no monthly amount
                    // can be derived, so Monthly becomes 0 and the total reverts to
                    // OriginalTotalAmount.
                    if (amountIncrease == 0 || daysIncrease == 0) {
                        parameters.Monthly = 0;
                        parameters.TotalAmount = parameters.OriginalTotalAmount;
                        return parameters;
                    }

                    int monthlyAmount = parameters.Duration > 0 ? (int)Math.Floor((float)amountIncrease / (float)daysIncrease) : 0;
                    parameters.Monthly = monthlyAmount >= MinimumMonthlyAmountIfNotZero ? monthlyAmount : MinimumMonthlyAmountIfNotZero;

                    // At the floor of 10, the duration is derived from the amount instead.
                    // Example: 55 above InitialAmount over 12 periods gives 4, which is lifted to
                    // 10, so Duration becomes 5 above InitialDuration and the total 50 above
                    // InitialAmount.
                    if (parameters.Monthly == MinimumMonthlyAmountIfNotZero)
                    {
                        parameters.Duration = (int)Math.Floor(amountIncrease / 10f);
                        parameters.TotalAmount = parameters.Monthly * parameters.Duration;
                        parameters.TotalAmount += parameters.InitialAmount;
                        parameters.Duration += parameters.InitialDuration;

                        return parameters;
                    }
                    
                    // Both unequal branches set the total to Monthly × daysIncrease +
                    // InitialAmount. The equal case keeps OriginalTotalAmount, which then has the
                    // same value. Example: 3100 over 12 periods gives 258 and a total of 3096 plus
                    // InitialAmount.
                    if (parameters.Monthly * daysIncrease < amountIncrease)
                    {
                        parameters.TotalAmount = parameters.Monthly * daysIncrease;
                        parameters.TotalAmount += parameters.InitialAmount;
                    }
                    else if (parameters.Monthly * daysIncrease > amountIncrease)
                    {
                        parameters.TotalAmount = daysIncrease * parameters.Monthly;
                        parameters.TotalAmount += parameters.InitialAmount;
                    }
                    else
                    {
                        parameters.TotalAmount = parameters.OriginalTotalAmount;
                    }
                    
                    return parameters;
                }
            }

            return parameters;
        }

        /// <summary>
        /// Handles a moved monthly amount, which is capped at 50000 and lifted to 10 when it lies
        /// between 1 and 9. Either the total or the duration is then recomputed from it.
        /// </summary>
        private static MpSlidersParameters OnMonthlyChanged(SliderType oldestSlider, MpSlidersParameters parameters)
        {
            if (parameters.Monthly >= GetMaxValue(SliderType.Monthly))
                parameters.Monthly = (int)GetMaxValue(SliderType.Monthly);

            if (parameters.Monthly < MinimumMonthlyAmountIfNotZero && parameters.Monthly > 0)
                parameters.Monthly = MinimumMonthlyAmountIfNotZero;

            int amountIncrease = parameters.OriginalTotalAmount - parameters.InitialAmount;
            var daysIncrease = parameters.Duration - parameters.InitialDuration;

            switch (oldestSlider)
            {
                case SliderType.TotalAmount:
                {
                    if (daysIncrease == 0) return parameters;

                    int value = (int)Math.Floor((float)daysIncrease * (float)parameters.Monthly) + parameters.InitialAmount;
                    int maxAmount = (int)GetMaxValue(oldestSlider);

                    if (value < parameters.InitialAmount)
                    {
                        value = parameters.InitialAmount;
                    }

                    // Example: InitialAmount 1000, 30 periods and Monthly 2000 give 61000. Monthly
                    // then becomes floor(49000 / 30) = 1633, TotalAmount 48990 + 1000 = 49990 and
                    // OriginalTotalAmount 50000.
                    if (value > maxAmount)
                    {
                        value = maxAmount;
                        parameters.Monthly = (int)Math.Floor((decimal)(value - parameters.InitialAmount) / (decimal)daysIncrease);
                        parameters.TotalAmount = parameters.Monthly * daysIncrease;
                        parameters.TotalAmount += parameters.InitialAmount;
                        parameters.OriginalTotalAmount = maxAmount;

                        return parameters;
                    }

                    parameters.TotalAmount = value;
                    parameters.OriginalTotalAmount = value;
                    return parameters;
                }

                case SliderType.Duration:
                {
                    if (amountIncrease == 0) return parameters;

                    int value = parameters.Monthly > 0 ? (int)Math.Floor((float)amountIncrease / (float)parameters.Monthly) : 0;
                    value += parameters.InitialDuration;
                    int maxDays = (int)GetMaxValue(SliderType.Duration);

                    if (parameters.Monthly == 0)
                    {
                        parameters.Duration = parameters.InitialDuration;
                        return parameters;
                    }

                    // Example: 3000 above InitialAmount at Monthly 20 with InitialDuration 0 would
                    // need 150 periods, so the duration stops at 120 and Monthly rises to
                    // floor(3000 / 120) = 25.
                    if (value > maxDays)
                    {
                        value = maxDays;
                        parameters.Monthly = (int)Math.Floor((float)amountIncrease / (float)(value - parameters.InitialDuration));
                    }

                    // A monthly amount larger than the whole increase is cut down to it, and the
                    // next line adds one period when the quotient was 0. Example: an increase of
                    // 3000 with Monthly 4000 and InitialDuration 2 gives Monthly 3000, Duration 3
                    // and a total of 3000 plus InitialAmount.
                    if (parameters.Monthly > amountIncrease)
                    {
                        parameters.Monthly = amountIncrease;
                    }

                    parameters.Duration = ((value - parameters.InitialDuration) < 1) ? (value + 1) : value;
                    parameters.TotalAmount = (parameters.Duration - parameters.InitialDuration) * parameters.Monthly;
                    parameters.TotalAmount += parameters.InitialAmount;

                    return parameters;
                }
            }

            return parameters;
        }
    }

    /// <summary>
    /// Carries the inputs and outputs of GetValuesForSliders. Being a struct, it is copied into
    /// each handler, so changes reach the caller only through the returned value.
    /// </summary>
    public struct MpSlidersParameters
    {
        public SliderType ActiveSlider { get; set; }
        public int InitialAmount { get; set; }
        public int TotalAmount { get; set; }
        public int OriginalTotalAmount { get; set; }
        public int Duration { get; set; }
        public int Monthly { get; set; }
        public bool HasMonthlyDeliveryValue { get; set; }
        public int InitialDuration { get; set; }
    }
}
