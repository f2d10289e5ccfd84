using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class GetAuthorizationCRCMobileInput
    {
        public GetAuthorizationCRCMobileInput()
        {
            Input = new GetAuthorizationCRCInput();
        }

        public GetAuthorizationCRCInput Input { get; set; }
    }

    public class GetAuthorizationCRCInput
    {
    }

    public class GetAuthorizationCRCOutput : MethodOutput
    {
        public List<AuthorizationCRC> AuthorizationCRC { get; set; }
    }
}
