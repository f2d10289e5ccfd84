/*
 * Output data exposing Alertas items as ListaAlertas, null until assigned.
 */
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.Particulares;
using DorroVan;

namespace MelraTia.Core.Output {
	public class AlertasValidacaoDocumentosOutputData : OutputData {
		public List<Alertas> ListaAlertas { get; set; }
	}
}
