/*
 * Carries a list of GoalReinforcementDto items in a property of the same name; the list is null
 * until the caller assigns it.
 */
using AlriTo.Core.Data;
using meltania.Proxies.MyProject;
using System.Collections.Generic;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// ReinforceGoals.
    /// </summary>
    public class ReinforceGoalsInputData : InputData
    {
        public List<GoalReinforcementDto> GoalReinforcementDto { get; set; }
    }
}
