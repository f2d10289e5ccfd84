/*
 * Requests authorization records with no parameters. The output is a list of AuthorizationCRC,
 * which declares no properties.
 */
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class GetAuthorizationCRCMobileInput : MobileInput<GetAuthorizationCRCInput> { }

    public class GetAuthorizationCRCInput
    {
    }

    public class GetAuthorizationCRCOutput : MethodOutput
    {
        public List<AuthorizationCRC> AuthorizationCRC { get; set; }
    }
}
