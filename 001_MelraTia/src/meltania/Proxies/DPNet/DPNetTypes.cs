/*
 * Entry types for the DPNet replies: the account entries of
 * ConsultaContasCDPorAdesaoParticularOutput, the list entries of ContasPossiveisLiquidarOutput,
 * and the ClienteDetalhe and MovimentoDetalhe records of ExtratoAPedidoOutput.
 */
using System;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ContaCDPorAdesaoParticularDetalhe
    {
        public string Conta { get; set; }
        public string Produto { get; set; }
        public string ProdutoDescricao { get; set; }
        public decimal SaldoContabilistico { get; set; }
        public DateTime DataVencimento { get; set; }
    }

    public class ContasPossiveisLiquidarOutputListaContas
    {
        public string Conta { get; set; }
        public decimal CapitalMinimoManutencao { get; set; }
    }

    public class ClienteDetalhe
    {
    }

    public class MovimentoDetalhe
    {
        /// <summary>
        /// Both dates are DateTime, so an unset one holds DateTime.MinValue; the amounts below are
        /// decimal and read 0 when unset.
        /// </summary>
        public DateTime DataMovimento { get; set; }
        public DateTime DataValor { get; set; }
        public string Descricao { get; set; }
        public decimal Importancia { get; set; }
        public decimal SaldoAposMovimento { get; set; }
    }
}
