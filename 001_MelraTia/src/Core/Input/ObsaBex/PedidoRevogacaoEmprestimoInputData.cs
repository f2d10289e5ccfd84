using System;
using AlriTo.Core.Data;

namespace AlriTo.Core.Models
{
    /// <summary>
    /// Input data with a loan account, an option, an operation date and a decimal amount.
    /// </summary>
    public class PedidoRevogacaoEmprestimoInputData : InputData
    {
        public string NrContaEmprestimo { get; set; }
        public string Opcao { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal Montante { get; set; }
    }
}
