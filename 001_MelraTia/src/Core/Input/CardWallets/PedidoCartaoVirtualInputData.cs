/*
 * Input data holding a single account number string.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.CardWallets
{
    public class PedidoCartaoVirtualInputData : InputData
    {
        public string AccountNumber { get; set; }
    }
}
