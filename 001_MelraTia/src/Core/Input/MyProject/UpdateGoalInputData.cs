using AlriTo.Core.Data;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// UpdateGoal.
    /// </summary>
    public class UpdateGoalInputData : InputData
    {
        /// <summary>
        /// Gets or sets GoalID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets CategoryId.
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// Gets or sets Goal Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Goal Photo in base64 string format (optional).
        /// </summary>
        public string Base64Photo { get; set; }

        /// <summary>
        /// Gets or sets GoalSettings.
        /// </summary>
        public GoalSettingsUpdateDto GoalSettings { get; set; }
    }
}
