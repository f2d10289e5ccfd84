/*
 * Input data for a cheque-book commission: source account, value date, amount, book type and two
 * further string options.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoPedidoLivroChequesData : InputData
    {
        public string ContaOrigem;

        public DateTime DataValor;

        public decimal Montante;

        public string CheckBookType;

        public string ChequeAOrdem;

        public string Correio;
    }
}
