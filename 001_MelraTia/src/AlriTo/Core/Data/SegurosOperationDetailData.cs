/*
 * Property bag used as the element type of InsuranceData.Seguros. Dates, codes and capital are
 * kept as strings, so no parsing happens here, and only PremioTotal is numeric, as a double.
 * Several coded fields, such as Produto and Credor, have a matching Descricao text field.
 */
namespace AlriTo.Core.Data
{
	public class SegurosOperationDetailData
	{
		public string NumeroFiscal {get;set;}
		public string Apolice {get;set;}
		public string DataInicio {get;set;}
        public string DataRenovacao {get;set;}
        public string Produto {get;set;}
        public string Periodicidade {get;set;}
        public string DataInformacao {get;set;}
        public double PremioTotal {get;set;}
		public string Capital {get;set;}
		public string Plano {get;set;}
		public string Matricula {get;set;}


        public string Credor{ get; set; }
        public string Ccam{get; set; }
        public string Agencia{get; set; }
        public string ProdutoDescricao{ get; set; }
        public string PeriodicidadeDescricao{ get; set; }
        public string ObjectoSeguro {get;set;}
        public string CredorDescricao{ get; set; }
        public string CcamDescricao{get; set; }
        public string AgenciaDescricao{get; set; }
        public string MetodoPagamentoDescricao{get; set; }
	}
}
