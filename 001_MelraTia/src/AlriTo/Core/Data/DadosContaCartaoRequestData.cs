/*
 * Wraps one DadosContaCartao in an OutputData so it can be returned where an OutputData is
 * expected. DadosContaCartao itself is a plain property bag of two account identifiers, a
 * ModalidadePagamento string and eight decimal limit, available-balance and debt figures.
 */
namespace AlriTo.Core.Data
{
	public class DadosContaCartaoRequestData : DorroVan.OutputData
	{
        /// <summary>
        /// Stays null until a caller assigns it, so readers must check it first.
        /// </summary>
        public DadosContaCartao Dados;
	}

    public class DadosContaCartao
    {
        public string ContaDO { get; set; }

        public string ContaPermanente { get; set; }

        public decimal LimiteCreditoContaCartao { get; set; }

        public decimal LimiteCreditoContaGlobal { get; set; }

        public decimal LimiteCreditoContaPrestacoes { get; set; }

        public string ModalidadePagamento { get; set; }

        public decimal SaldoDisponivelContaCartao { get; set; }

        public decimal SaldoDisponivelContaGlobal { get; set; }

        public decimal SaldoDisponivelContaPrestacoes { get; set; }

        public decimal SaldoDividaContaCartao { get; set; }

        public decimal SaldoDividaContaPrestacoes { get; set; }
    }
}
