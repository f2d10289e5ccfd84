using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// SyncAccount.
    /// </summary>
    public class SyncAccountInputData : InputData
    {
        /// <summary>
        /// Gets or sets the savings account balance (optional).
        /// If value is passed then it is assumed that this is the correct up-to-date balance of the Savings Account.
        /// </summary>
        public decimal? SavingsAccountBalance { get; set; }
    }
}
