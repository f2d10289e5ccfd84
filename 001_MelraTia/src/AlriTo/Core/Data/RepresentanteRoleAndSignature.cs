/*
 * OutputData with role id, role name and signature type strings.
 */
namespace AlriTo.Core.Data
{
	public class RepresentanteRoleAndSignature : DorroVan.OutputData
	{
		public string RoleId;

		public string RoleName;

		public string SignatureType;
	}
}
