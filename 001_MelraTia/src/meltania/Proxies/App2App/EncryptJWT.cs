/*
 * Request and response shapes for encrypting a JWT. The token goes in through EncryptJWTInput,
 * wrapped by EncryptJWTMobileInput, and comes back encrypted together with its initialization
 * vector, both as strings.
 */
using AlriTo.Core.Framework.Proxies.App2App;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Methods.App2App
{
    public class EncryptJWTMobileInput : MobileInput<EncryptJWTInput> { }

    public class EncryptJWTOutput : MethodOutput
    {
        public string JwtEncrypted { get; set; }
        public string InitializationVector { get; set; }
    }
}

namespace AlriTo.Core.Framework.Proxies.App2App
{
    public class EncryptJWTInput
    {
        public string Jwt { get; set; }
    }
}
