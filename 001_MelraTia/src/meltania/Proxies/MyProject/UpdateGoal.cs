/*
 * Request and reply shapes that change one goal by string id; settings travel as
 * GoalSettingsUpdateDto, whose period is a plain int rather than IncrementPeriodsEnum.
 */
namespace meltania.Proxies.MyProject
{
    public class UpdateGoalMobileInput : MobileInput<UpdateGoalInput> { }

    public class UpdateGoalInput
    {
        public string Id { get; set; }
        public string CategoryId { get; set; }
        public string Name { get; set; }
        public string Base64Photo { get; set; }
        public GoalSettingsUpdateDto GoalSettings { get; set; }
    }

    public class UpdateGoalOutput : MethodOutput
    {
    }
}
