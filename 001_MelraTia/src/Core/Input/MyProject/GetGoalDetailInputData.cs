using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// GetGoal.
    /// </summary>
    public class GetGoalDetailInputData : InputData
    {
        /// <summary>
        /// Gets or sets Goal ID.
        /// </summary>
        public string GoalId { get; set; }
    }
}
