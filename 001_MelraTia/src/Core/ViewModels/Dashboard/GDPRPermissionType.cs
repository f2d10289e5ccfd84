/*
 * Distinguishes Own from ThirdParty permission types. Own is the default zero value.
 */
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Models;

namespace MelraTia.Core.ViewModels.Dashboard
{
	public enum GDPRPermissionType
	{
		Own,
		ThirdParty
	}
}
