/*
 * Returns a savings account id, a list of GoalDto entries and a nullable TotalBalance, so a
 * missing total differs from zero.
 */
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class GetGoalsOutputData : OutputData
    {
        public string SavingAccountId { get; set; }

        public decimal? TotalBalance { get; set; }

        public List<GoalDto> Goals { get; set; }

    }

}
