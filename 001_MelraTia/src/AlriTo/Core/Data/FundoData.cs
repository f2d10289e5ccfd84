/*
 * Plain OutputData record for one fund: descriptive strings, minimum subscription figures as
 * decimals, three DateTime fields, Cotacao with DataCotacao, a currency code,
 * RentabilidadeMediaAnul and an int CasasDecimais. FundosData collects these records in a list.
 */
using System;
namespace AlriTo.Core.Data
{
	public class FundoData : DorroVan.OutputData
	{ 
		public string TipoFundo;

		public string CodigoFundo;

		public string DescritivoFundo;

		public string TipoSubscricao;

		public string TipoResgate;

		public decimal NrUPSMinimoSubscricao;

		public decimal ValorMinimoSubscricao;

		public decimal NrUPSMinimoSubscricaoSubsequente;

		public decimal ValorMinimoSubscricaoSubsequente;

		public DateTime DataMinSubscricaoResgate;

		public DateTime DataFixaSubscricao;

		public decimal Cotacao;

		public DateTime DataCotacao;

		public string FamiliaDMIF;

		public string GrupoDMIF;

		public string CodigoMoeda;

		public decimal RentabilidadeMediaAnul;

		public int CasasDecimais;
	}
}
