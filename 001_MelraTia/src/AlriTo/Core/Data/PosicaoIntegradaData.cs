/*
 * Summary OutputData with two decimal totals, the string fields Depositos and Responsabilidades,
 * and the per-group PosicaoIntegradaContasData rows in Contas.
 */
using meltania.Proxies;
using System.Collections.Generic;
using DorroVan;

namespace AlriTo.Core.Data
{
    public class PosicaoIntegradaData : DorroVan.OutputData
    {
        public decimal TotalDepositos;

        public decimal TotalResponsabilidades;

        public string Depositos;

        public string Responsabilidades;

        public List<PosicaoIntegradaContasData> Contas;
    }
}
