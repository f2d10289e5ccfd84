/*
 * Pairs one GoalDto with a history given as a list of GoalTransactionVisionDto entries.
 */
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class GetGoalDetailOutputData: OutputData
    {
        public GoalDto Goal { get; set; }
        public List<GoalTransactionVisionDto> History { get; set; }
    }
}
