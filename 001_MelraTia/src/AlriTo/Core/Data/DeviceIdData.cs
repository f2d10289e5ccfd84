/*
 * OutputData that carries a single DeviceId string and has no behaviour.
 */
namespace AlriTo.Core.Data
{
	public class DeviceIdData : DorroVan.OutputData
	{
        public string DeviceId {get;set;}
	}
}
