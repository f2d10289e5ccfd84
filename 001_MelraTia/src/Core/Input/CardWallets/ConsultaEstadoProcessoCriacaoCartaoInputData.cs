/*
 * Request holding a single Wallet string, which is null until the caller assigns it.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.CardWallets
{
    public class ConsultaEstadoProcessoCriacaoCartaoInputData : InputData
    {
        public string Wallet { get; set; }
    }
}
