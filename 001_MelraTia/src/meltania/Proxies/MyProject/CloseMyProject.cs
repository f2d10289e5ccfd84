/*
 * Both Input and reply are empty, so only the MobileInput wrapper is posted.
 */
namespace meltania.Proxies.MyProject
{
    public class CloseMyProjectMobileInput : MobileInput<CloseMyProjectInput> { }

    public class CloseMyProjectInput
    {
    }

    public class CloseMyProjectOutput : MethodOutput
    {
    }
}
