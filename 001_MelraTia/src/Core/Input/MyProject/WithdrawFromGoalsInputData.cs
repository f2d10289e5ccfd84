/*
 * Carries a list of GoalWithdrawDto items in a property of the same name; the list is null until
 * the caller assigns it.
 */
using AlriTo.Core.Data;
using meltania.Proxies.MyProject;
using System.Collections.Generic;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// WithdrawFromGoals.
    /// </summary>
    public class WithdrawFromGoalsInputData : InputData
    {
        public List<GoalWithdrawDto> GoalWithdrawDto { get; set; }
    }
}
