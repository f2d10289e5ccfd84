/*
 * Abstract base for the error screens shown when a partial liquidation amount is rejected. It
 * supplies the shared localized title, confirm and cancel texts and the upper-cased button labels,
 * while each subclass supplies the amount heading, the description and the first confirm line. The
 * constructor sets Title from the same key that DPNetErrorTitle reads. When the view appears,
 * every bound property is refreshed. The confirm path can send the user on to the total
 * liquidation flow.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using System;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Error
{
    public abstract class DPNetPartialLiquidationBaseErrorViewModel : DPNetBaseViewModel
    {
        public string DPNetErrorTitle
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_title];
        }
        public abstract string DPNetErrorTotalAmount { get; }
        public abstract string DPNetErrorDescription { get; }
        public abstract string DPNetErrorConfirmDescription1 { get; }
        public string DPNetErrorConfirmDescriptionBold
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_bold_confirm_description];
        }

        public string DPNetErrorConfirmDescription2
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_confirm_description];
        }

        public string DPNetErrorCancelDescription
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_cancel_description];
        }

        public string DPNetErrorCancelDescriptionBold
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_bold_cancel_description];
        }

        public string DPNetCancelBtnText
        {
            get => LanguageService[Language.ControlsKeys.dp_net_error_partial_liquidation_cancel].ToUpper();
        }

        public string DPNetConfirmBtnText
        {
            get => LanguageService[Language.ControlsKeys.dp_net_error_partial_liquidation_confirm].ToUpper();
        }

        public DPNetPartialLiquidationBaseErrorViewModel()
        {
            Title = LanguageService[Language.MessageKeys.dp_net_error_partial_liquidation_title];
        }
        public override async void ViewDidAppear()
        {
            base.ViewDidAppear();

            // Raising for all properties makes the view re-read every text, including the abstract
            // ones that only the subclass can resolve, once the view is on screen.
            RaiseAllPropertiesChanged();
        }

        public void NavigateToTotalLiquidation()
        {
            // The move from this error screen to the select liquidation screen is logged before
            // navigating, so the analytics event is recorded even if navigation then changes the
            // active view model.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationErrorNav, Utils.AnalyticsEvents.DPNetSelectLiquidationNav);
            NavigationService.GoToDpNetTotalLiquidation();
        }
    }
}
