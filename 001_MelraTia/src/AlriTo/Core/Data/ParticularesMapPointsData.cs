/*
 * OutputData with a list of map points, each carrying BalcaoEmpresaData.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
	public class ParticularesMapPointsData : DorroVan.OutputData
	{
		public List<DorroVan.PointOfInterestData<BalcaoEmpresaData>> Points;
	}
}
