using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// Gets TransferGoalTargets.
    /// </summary>
    public class GetTransferGoalTargetsInputData : InputData
    {
        /// <summary>
        /// Gets or sets GoalId.
        /// </summary>
        public string GoalId { get; set; }
    }
}
