/*
 * Posts a single Id string through MobileInput; the reply adds nothing to MethodOutput.
 */
namespace meltania.Proxies.MyProject
{
    public class CloseGoalMobileInput : MobileInput<CloseGoalInput> { }

    public class CloseGoalInput
    {
        public string Id { get; set; }
    }

    public class CloseGoalOutput : MethodOutput
    {
    }
}
