/*
 * Plain holder, not derived from OutputData, for three header strings plus FooterCity, RalText and
 * CCAMStatus.
 */
using AlriTo.Core.Framework;
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GeneralConditionsDocData
	{
		public string Header1 { get; set; }
		public string Header2 { get; set; }
		public string Header3 { get; set; }
		public string FooterCity { get; set; }
		public string RalText { get; set; }
		public string CCAMStatus { get; set; }
	}
}
