/*
 * Partial output data class holding the resulting JSON Web Token in a public string field.
 */
using AlriTo.Core.Framework.Methods.App2App;
using DorroVan;

namespace MelraTia.Core.Output.App2App
{
	public partial class EncryptJWTOutputData : OutputData
	{
		public string JsonWebToken;
	}
}
