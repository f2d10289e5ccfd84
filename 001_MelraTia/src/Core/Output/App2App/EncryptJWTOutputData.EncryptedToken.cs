/*
 * Adds the encrypted JWT text and its initialization vector to EncryptJWTOutputData.
 */
using AlriTo.Core.Framework.Proxies.App2App;
using DorroVan;

namespace MelraTia.Core.Output.App2App
{
    public partial class EncryptJWTOutputData : OutputData
    {
        public string JwtEncrypted { get; set; }
        public string InitializationVector { get; set; }
    }
}
