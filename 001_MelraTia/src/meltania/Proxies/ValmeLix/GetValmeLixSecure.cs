using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class GetValmeLixSecureMobileInput
    {
        public GetValmeLixSecureMobileInput()
        {
            Input = new GetValmeLixSecureInput();
        }

        public GetValmeLixSecureInput Input { get; set; }
    }

    public class GetValmeLixSecureInput
    {
        public string PublicKey { get; set; }
    }

    public class GetValmeLixSecureOutput : MethodOutput
    {
        public byte[] Secure { get; set; }
    }
}
