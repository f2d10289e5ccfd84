using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
    /// <summary>
    /// Base of the card-request steps that pick the account the card goes with: the list of
    /// accounts, the picked one (OnCellPicked, then OnCellPickedEvent for the view), the card's
    /// picture and the information shown by the help icon.
    /// </summary>
    public abstract class CmdBaseCRAssociateAccViewModel : CmdBaseViewModel
    {
        public abstract string SelectAccountText { get; }
        public abstract string InformationTitle { get; }
        public abstract string InformationText { get; }

        public string SelectAccConfirmButtonText => LanguageService["Controls_cmd_cr_associate_acc_confirm", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public string CardImageUrl { get; set; }

        public EventHandler OnCellPickedEvent { get; set; }

        protected CmdBaseCRAssociateAccViewModel()
        {
            BackNavigationEnable = true;
        }

        public abstract void OnCellPicked(int index);

        public new abstract Task CreateDataList();

        public override Task ViewDidLoad() => CreateDataList();

        public abstract bool IsValid();

        public override void ShowHelp() =>
            NavigationService.ShowHelp(InformationTitle, InformationText, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
    }
}
