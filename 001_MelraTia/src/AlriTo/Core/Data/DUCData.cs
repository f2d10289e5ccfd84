/*
 * Plain OutputData record with four string fields, a decimal Montante and a DateTime DataLimite.
 */
using System;
using DorroVan;

namespace AlriTo.Core.Data
{
	public class DUCData : DorroVan.OutputData
	{
		public string TipoRecolha;

		public string TipoDUC;

		public string TipoImposto;

        public string DescImposto;

		public decimal Montante;

		public DateTime DataLimite;
	}
}
