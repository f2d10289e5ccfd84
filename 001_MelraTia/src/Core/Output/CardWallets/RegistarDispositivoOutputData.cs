/*
 * Returns a single string, IdRegisto, and nothing else beyond OutputData.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
    public class RegistarDispositivoOutputData: OutputData
    {
        public string IdRegisto { get; set; }
    }
}
