/*
 * Holds the two answers to a ValmeLix action: Accept (zero) and Reject (one).
 */
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using MelraTia.Core.Language;
using DorroVan;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.Cmd;

namespace MelraTia.Core.ViewModels.ValmeLix
{
	public enum ValmeLixAction
	{
		Accept, Reject
	}
}
