/*
 * Returns a list of goal id strings, which is null until assigned.
 */
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class GetTransferGoalTargetsOutputData: OutputData
    {
        public List<string> GoalIds { get; set; }
    }
}
