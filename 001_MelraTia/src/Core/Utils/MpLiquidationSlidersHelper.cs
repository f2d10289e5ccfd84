/*
 * Splits a goal's balance into a part to take out and a part to keep, capped by what is still
 * needed to reach a target total. It returns the amount, the new balance and the new fill ratio
 * together as one LiquidationParameters value.
 */
using System;
using System.Collections.Generic;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Utils
{
    public static class MpLiquidationSlidersHelper
    {
        public static LiquidationParameters GetLiquidationAmount(GoalDto goal,
            decimal liquidationFillRation,
            decimal targetLiquidationValue,
            decimal totalLiquidationValue)
        {
            // A goal without a balance yields a default struct, with all three values at zero.
            if (!goal.Balance.HasValue)
                return new LiquidationParameters();

            decimal goalBalance = goal.Balance.Value;

            decimal fillFromBalance = liquidationFillRation * goalBalance;
            decimal liquidationAmount = goalBalance - fillFromBalance;

            decimal newTotalLiquidationValue = targetLiquidationValue - totalLiquidationValue;

            if (liquidationAmount > newTotalLiquidationValue)
                liquidationAmount = newTotalLiquidationValue;

            decimal cents = 0;
            if (liquidationAmount > 0)
            {
                cents = goal.Balance.Value - Math.Floor(goal.Balance.Value);
            }

            // The exact remaining need, capped at the whole balance, is taken in two cases: when
            // the need left after this take is no more than the balance's fractional cents, or
            // when less than one unit would stay in the goal. Otherwise the amount is rounded to a
            // whole unit. Example: balance 100.40, ratio 0.5 and 1000 still needed give 50.20,
            // rounded to 50. With only 20 needed, 20 - 20 = 0 ≤ 0.40, so exactly 20 is taken.
            if ( ( newTotalLiquidationValue - liquidationAmount ) <= cents || fillFromBalance < 1)
            {
                if (newTotalLiquidationValue <= goalBalance)
                    liquidationAmount = newTotalLiquidationValue;
                else
                    liquidationAmount = goalBalance;
            }
            else
            {
                liquidationAmount = Math.Round(liquidationAmount);
            }

            var newGoalBalance = goalBalance - liquidationAmount;

            decimal newFillRatio;

            if (goal.Balance.GetValueOrDefault() == 0)
                newFillRatio = 0;
            else
                newFillRatio = newGoalBalance / goal.Balance.Value;

            return new LiquidationParameters()
            {
                LiquidationAmount = liquidationAmount,
                NewFillRatio = newFillRatio,
                NewGoalBalance = newGoalBalance
            };
        }
    }

    public struct LiquidationParameters
    {
        public decimal NewGoalBalance { get; set; }
        public decimal LiquidationAmount { get; set; }
        public decimal NewFillRatio { get; set; }
    }
}
