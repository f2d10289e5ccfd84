using AlriTo.Core.Data;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// CreateGoal.
    /// </summary>
    public class CreateGoalInputData : InputData
    {
        /// <summary>
        /// Gets or sets Goal Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets CategoryId.
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// Gets or sets GoalSettings.
        /// </summary>
        public GoalSettingsDto GoalSettings { get; set; }

        /// <summary>
        /// Gets or sets InitialAmount.
        /// </summary>
        public decimal InitialAmount { get; set; }

        /// <summary>
        /// Gets or sets Goal Photo in base64 string format (optional).
        /// </summary>
        public string Base64Photo { get; set; }
    }
}
