/*
 * Request and response for GetValmeLixSecure: the client sends a PublicKey string and receives the
 * Secure value as raw bytes.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class GetValmeLixSecureMobileInput : MobileInput<GetValmeLixSecureInput> { }

    public class GetValmeLixSecureInput
    {
        public string PublicKey { get; set; }
    }

    public class GetValmeLixSecureOutput : MethodOutput
    {
        public byte[] Secure { get; set; }
    }
}
