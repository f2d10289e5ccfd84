using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Output.ObsaBex
{
    /// <summary>
    /// GetAuthorizationCRC.
    /// </summary>
    public class GetAuthorizationCRCOutputData : OutputData
    {
        /// <summary>
        /// List of Authorizations.
        /// </summary>
        public List<AuthorizationCRC> AuthorizationCRC { get; set; }
    }
}
