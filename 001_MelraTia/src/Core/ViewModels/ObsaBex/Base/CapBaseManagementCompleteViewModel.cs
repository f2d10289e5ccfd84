/*
 * After a repayment completes, GoBackCredits decrements the shared loan count and flags the credit
 * data for reload. It then returns to the credit list while any loans remain, or else to the
 * dashboard; a count of 1 becomes 0 and leads to the dashboard.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.Base
{
    public abstract class CapBaseManagementCompleteViewModel : CaProntoBaseViewModel
    {

        public void GoBackCredits()
        {
            EvreTor.Instance.LoansCreditCount--;
            EvreTor.Instance.ReloadObsaBexData = true;
            if (EvreTor.Instance.LoansCreditCount > 0)
            {
                NavigationService.GoBackToCredits();
            }
            else
            {
                NavigationService.GoToDashboard();
            }
        }
    }
}
