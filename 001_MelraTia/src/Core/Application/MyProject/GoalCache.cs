/*
 * Holds goal data shared between screens: two goals, an amount, image bytes and history. All of
 * them start null or zero, and nothing validates them.
 */
using System.Collections.Generic;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Application.MyProject
{
	public class GoalCache
	{
		public GoalDto Goal { get; set; } = null;
        public GoalDto TransferTargetGoal { get; set; } = null;
        public decimal ReinforcementAmount { get; set; }
        public byte[] GoalImage { get; set; }
		public List<GoalTransactionVisionDto> History { get; set; } = null;
	}
}
