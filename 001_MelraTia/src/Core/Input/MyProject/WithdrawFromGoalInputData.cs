using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// WithdrawFromGoal.
    /// </summary>
    public class WithdrawFromGoalInputData : InputData
    {
        /// <summary>
        /// Gets or sets GoalId.
        /// </summary>
        public string GoalId { get; set; }

        /// <summary>
        /// Gets or sets WithdrawalAmount.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether CloseGoal.
        /// <includeheader name="pt-PT">
        /// <para>
        /// Flag a indicar fecho do objetivo.
        /// </para>
        /// </includeheader>
        /// </summary>
        public bool CloseGoal { get; set; }
    }
}
