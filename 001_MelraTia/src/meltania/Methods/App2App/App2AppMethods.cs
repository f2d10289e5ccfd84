/*
 * Declares one server method, posted under the operation name EncryptJWT.
 */
using meltania.Methods;

namespace AlriTo.Core.Framework.Methods.App2App
{
    public class EncryptJWTMethod : AlriToMethod<EncryptJWTMobileInput, EncryptJWTOutput> { }
}
