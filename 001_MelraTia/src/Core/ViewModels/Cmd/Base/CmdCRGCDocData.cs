/*
 * Names two kinds of document data, Header (zero) and RAL (one). Because Header is zero, an unset
 * CmdCRGCDocData value reads as Header.
 */
using MelraTia.Core.HttpRequests.Utils;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Core.ViewModels.Dashboard;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.ViewModels;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
	public enum CmdCRGCDocData
	{
		Header,
		RAL
	}
}
