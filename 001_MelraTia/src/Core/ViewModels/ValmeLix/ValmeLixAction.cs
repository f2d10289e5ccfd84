using MelraTia.Core.HttpRequests.Servers;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using MelraTia.Core.HttpRequests.Model;
using MelraTia.Core.Language;
using MelraTia.Core.ConfigurationManager;
using MelraTia.Core.Resources;
using DorroVan;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Errors;
using MelraTia.Core.Utils.Enums;
using MelraTia.Core.ViewModels.Cmd;

namespace MelraTia.Core.ViewModels.ValmeLix
{
	/// <summary>
	/// Accept is 0, so an unset action reads as Accept.
	/// </summary>
	public enum ValmeLixAction
	{
		Accept, Reject
	}
}
