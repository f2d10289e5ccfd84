using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// TransferGoalBalance.
    /// </summary>
    public class TransferGoalBalanceInputData : InputData
    {
        /// <summary>
        /// Gets or sets Origin Goal Id.
        /// </summary>
        public string SourceGoalId { get; set; }

        /// <summary>
        /// Gets or sets Destination Goal Id.
        /// </summary>
        public string TargetGoalId { get; set; }

        /// <summary>
        /// Gets or sets Ammount to transfer.
        /// After his operation the origin goal and destiaton goal wont have the same balance.
        /// </summary>
        public decimal? TransferAmount { get; set; }
    }
}
