/*
 * Identifies the ForMe menu options. Their order fixes their values, from DPNet at zero through
 * TorvaBex at three.
 */
using MelraTia.Core.Models;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.MyProject;

namespace MelraTia.Core.ViewModels.ForMe
{
	public enum ForMeMenuOptionId
	{
		DPNet,
		MyProject,
		CAPronto,
		TorvaBex
	}
}
