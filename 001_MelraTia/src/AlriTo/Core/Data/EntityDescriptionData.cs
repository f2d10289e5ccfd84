/*
 * OutputData carrying one EntityDescription string as a public field.
 */
using DorroVan;

namespace AlriTo.Core.Data
{
	public class EntityDescriptionData : DorroVan.OutputData
	{
		public string EntityDescription;
	}
}
