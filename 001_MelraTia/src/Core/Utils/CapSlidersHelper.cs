/*
 * Drives three linked loan sliders (total amount, duration and monthly payment) from limits and an
 * annual rate held in the static CapConstants, which must be assigned before any call. If it is
 * not, each lookup throws NullReferenceException. GetValuesForSliders takes the slider the user
 * moved. It clamps that slider to its range, then solves the annuity formula with monthly rate r =
 * TAN/12. A change to the amount or the term gives a new payment, and a change to the payment
 * gives a new term. The two solvers hand off to each other when a result hits a limit.
 * CapSlidersParameters is a struct, so every step returns a new copy that callers must keep.
 */
using System;
using MelraTia.Core.Enum;

namespace MelraTia.Core.Utils
{
    public static class CapSlidersHelper
    {

        public static CapConstants CapConstants;

        /// <summary>
        /// Scales the slider's maximum by the ratio and rounds it to a whole number with
        /// Math.Round's default midpoint-to-even rule. For example, with a maximum of 36 and a
        /// ratio of 0.5, the result is 18.
        /// </summary>
        public static double GetValueFromFillRatio(SliderType slider, double fillRatio)
        {
            return Math.Round(GetMaxValue(slider) * fillRatio);
        }

        /// <summary>
        /// Gives the value's position between min and max. With min 6, max 36 and value 21, the
        /// result is 15/30 = 0.5. If min equals max, the float division yields NaN or infinity, not
        /// an exception.
        /// </summary>
        public static float GetFillRatioFromValue(SliderType slider, float value)
        {
            return (value - GetMinValue(slider)) / (GetMaxValue(slider) - GetMinValue(slider));
        }

        public static float GetMaxValue(SliderType slider){
            switch (slider){
                case SliderType.TotalAmount:
                    return CapConstants.MaxTotalAmount;
                case SliderType.Duration:
                    return CapConstants.MaxDuration;
                case SliderType.Monthly:
                    return CapConstants.MaxMonthly;
            }
            // Any slider type without a case gets 0 as its maximum. GetMinValue does the same for
            // the minimum.
            return default;
        }

        public static float GetMinValue(SliderType slider){
            switch (slider){
                case SliderType.TotalAmount:
                    return CapConstants.MinTotalAmount;
                case SliderType.Duration:
                    return CapConstants.MinDuration;
                case SliderType.Monthly:
                    return CapConstants.MinMonthly;
            }
            return default;
        }

        /// <summary>
        /// Moving the amount or the term recomputes the payment, and moving the payment recomputes
        /// the term. Any other ActiveSlider value returns the input unchanged.
        /// </summary>
        public static CapSlidersParameters GetValuesForSliders(CapSlidersParameters parameters){
            switch (parameters.ActiveSlider){
                case SliderType.TotalAmount:
                    return CalculateMonthlyValue(parameters);

                case SliderType.Duration:
                    return CalculateMonthlyValue(parameters);
                
                case SliderType.Monthly:
                    return OnMonthlyChanged(parameters);

                default: return parameters;
            }
        }

        /// <summary>
        /// Solves for the number of months: n = log(M(1+r) / (M + Mr − rP(1+r))) / log(1+r), where
        /// the denominator equals (1+r)(M − rP). For example, with r = 0.01, P = 1000 and M = 100,
        /// the ratio is 101/90.9 ≈ 1.111, and 0.04576/0.00432 ≈ 10.59, which rounds to 11.
        /// </summary>
        static CapSlidersParameters OnMonthlyChanged(CapSlidersParameters parameters)
        {
            parameters = CalculateBounds(parameters);

            var numerator = parameters.Monthly * CapConstants.OnePlusTANOverTwelve;
            var denominator = (parameters.Monthly + (parameters.Monthly * CapConstants.TANOverTwelve)) - (CapConstants.TANOverTwelve * parameters.TotalAmount * CapConstants.OnePlusTANOverTwelve);

            // A negative denominator means the payment is below the monthly interest rP. Log10
            // then returns NaN, so this flag, not the rounded Duration, is what forces the maximum
            // term. A zero denominator gives infinity, which the greater-than-maximum check
            // catches.
            var denominatorIsNegative = denominator < 0;

            var argument = Math.Log10(numerator / denominator);

            var divisor = Math.Log10(CapConstants.OnePlusTANOverTwelve);

            parameters.Duration = (float)Math.Round(argument / divisor);

            var maxDuration = GetMaxValue(SliderType.Duration);
            var minDuration = GetMinValue(SliderType.Duration);

            // Clamped cases call CalculateMonthlyValue, which can call back into this method;
            // recursion stops because no hand-back happens once the term is at the maximum.
            if(denominatorIsNegative || parameters.Duration > maxDuration){
                parameters.Duration = maxDuration;
                parameters = CalculateMonthlyValue(parameters);
            }

            if(parameters.Duration < minDuration){
                parameters.Duration = minDuration;
                parameters = CalculateMonthlyValue(parameters);
            }

            return parameters;
        }

        /// <summary>
        /// Clamps only the field that belongs to ActiveSlider. The other two fields are left as
        /// they are, even when they are out of range.
        /// </summary>
        static CapSlidersParameters CalculateBounds(CapSlidersParameters parameters)
        {
            var max = GetMaxValue(parameters.ActiveSlider);
            var min = GetMinValue(parameters.ActiveSlider);

            switch (parameters.ActiveSlider)
            {
                case SliderType.TotalAmount:
                    if(parameters.TotalAmount >= max) parameters.TotalAmount = max;
                    if(parameters.TotalAmount < min) parameters.TotalAmount = min;
                    break;

                case SliderType.Duration:
                    if(parameters.Duration >= max) parameters.Duration = max;
                    if(parameters.Duration < min) parameters.Duration = min;
                    break;
                
                case SliderType.Monthly:
                    if(parameters.Monthly >= max) parameters.Monthly = max;
                    if(parameters.Monthly < min) parameters.Monthly = min;
                    break;
            }

            return parameters;
        }

        /// <summary>
        /// Computes the payment as P(1+r)^(n+1)(r + r^(n+1)) / ((1+r)^(n+1) − (1+r)). For example,
        /// with r = 0.01, P = 1000 and n = 11: 1126.8 / (0.1168/0.01) ≈ 96.45. With TAN 0 both
        /// parts of the denominator are 0, so Monthly becomes NaN, and the cap check below does not
        /// catch NaN.
        /// </summary>
        static CapSlidersParameters CalculateMonthlyValue(CapSlidersParameters parameters)
        {
            parameters = CalculateBounds(parameters);

            var numerator = parameters.TotalAmount * Math.Pow(CapConstants.OnePlusTANOverTwelve, parameters.Duration + 1);
            var denominatorStart = Math.Pow(CapConstants.OnePlusTANOverTwelve, parameters.Duration + 1) - CapConstants.OnePlusTANOverTwelve;
            var denominatorEnd = CapConstants.TANOverTwelve + Math.Pow(CapConstants.TANOverTwelve, parameters.Duration + 1);
            var denominator = denominatorStart / denominatorEnd;

            parameters.Monthly = (float) (numerator / denominator);

            var maxMonthlyAmount = GetMaxValue(SliderType.Monthly);

            // A MaxMonthly of 0 turns the cap off. When the cap applies, a capped payment pushes
            // the term longer through OnMonthlyChanged, unless the term is already at its maximum.
            if(maxMonthlyAmount > 0 && parameters.Monthly > maxMonthlyAmount){
                parameters.Monthly = maxMonthlyAmount;
                if(parameters.Duration < GetMaxValue(SliderType.Duration))
                    parameters = OnMonthlyChanged(parameters);
            }

            return parameters;
        }
    }

    /// <summary>
    /// Value type: a helper that is given one changes its own copy, so results exist only in the
    /// returned value.
    /// </summary>
    public struct CapSlidersParameters
    {
        public SliderType ActiveSlider { get; set; }
        public float TotalAmount { get; set; }
        public float Duration { get; set; }
        public float Monthly { get; set; }
    }

    /// <summary>
    /// TAN is the annual rate, and the two derived rates are worked out again from it on every
    /// access. For example, TAN 0.12 gives 0.01 and 1.01.
    /// </summary>
    public class CapConstants
    {
        public float TAN { get; set; }
        public float TANOverTwelve => TAN / 12;
        public float OnePlusTANOverTwelve => (1 + TAN / 12);

        public float MinTotalAmount { get; set; }
        public float MaxTotalAmount { get; set; }
        public float DefaultTotalAmount { get; set; }

        public float MinDuration { get; set; }
        public float MaxDuration { get; set; }
        public float DefaultDuration { get; set; }

        public float MinMonthly { get; set; }
        public float MaxMonthly { get; set; }
    }
}
