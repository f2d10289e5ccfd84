/*
 * Posts a Name, a CategoryId, a GoalSettingsDto, a decimal InitialAmount and a Base64Photo string
 * through MobileInput; the reply is empty.
 */
namespace meltania.Proxies.MyProject
{
    public class CreateGoalMobileInput : MobileInput<CreateGoalInput> { }

    public class CreateGoalInput
    {
        public string Name { get; set; }
        public string CategoryId { get; set; }
        public GoalSettingsDto GoalSettings { get; set; }
        public decimal InitialAmount { get; set; }
        public string Base64Photo { get; set; }
    }

    public class CreateGoalOutput : MethodOutput
    {
    }
}
