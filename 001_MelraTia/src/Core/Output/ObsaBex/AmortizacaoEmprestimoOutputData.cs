/*
 * Result carrying a transaction number, a decimal transaction amount, an account number,
 * NomeAbreviado, a two-line address, town, postal code, country and currency; the amount reads 0
 * when unset.
 */
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class AmortizacaoEmprestimoOutputData: OutputData
    {
        public string NumeroTransaccao { get; set; }

        public decimal MontanteTransaccao { get; set; }

        public string NrConta { get; set; }

        public string NomeAbreviado { get; set; }

        public string MoradaLinha1 { get; set; }

        public string MoradaLinha2 { get; set; }

        public string Localidade { get; set; }

        public string CodigoPostal { get; set; }

        public string Pais { get; set; }

        public string Moeda { get; set; }
    }
}
