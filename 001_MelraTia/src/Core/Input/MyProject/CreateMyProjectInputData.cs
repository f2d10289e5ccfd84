using AlriTo.Core.Data;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// CreateMyProject.
    /// </summary>
    public class CreateMyProjectInputData : InputData
    {
        /// <summary>
        /// Gets or sets Debit Account Number.
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets Created Savings Account NumberBase.
        /// </summary>
        public string SavingsAccountNumber { get; set; }

        /// <summary>
        /// Gets or sets InitialGoal.
        /// </summary>
        public GoalCreateDto Goal { get; set; }
    }
}
