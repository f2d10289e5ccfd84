/*
 * Shows a credit summary. Ten caption labels and ten value labels are filled by position from
 * ViewModel.InfoList, whose entries give the caption in Item1 and the value in Item2; Item3 of the
 * tenth entry is the mtic subtitle. Other texts come from their own view-model properties. The two
 * document labels open the quote or the financing plan, the main button goes to the associated
 * account and the back image navigates back.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "CAProntoSummaryActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoSummaryActivity : CAProntoBaseActivity<CapCreditInformationViewModel>
    {
        /// <summary>
        /// Caption labels come first; each list-fed caption has a matching value field further
        /// down, starting at mticValueLabel.
        /// </summary>
        TextView creditInfoLabel;
        TextView mticLabel;
        TextView mticSublabel;
        TextView procComissionLabel;
        TextView openComissionLabel;
        TextView taxLabel;
        TextView provisionLabel;
        TextView rateTypeLabel;
        TextView interestRateLabel;
        TextView taegLabel;
        TextView optReadingLabel;
        TextView finButtonLabel;
        TextView planButtonLabel;
        TextView termDateLabel;
        TextView amountLabel;
        TextView mticValueLabel;
        TextView procComissionValueLabel;
        TextView openComissionValueLabel;
        TextView taxValueLabel;
        TextView provisionValueLabel;
        TextView rateTypeValueLabel;
        TextView interestRateValueLabel;
        TextView taegValueLabel;
        TextView termDateValueLabel;
        TextView amountValueLabel;
        TextView bottomWarningLabel;
        TextView bottomWarningInfoLabel;
        Button reqCreditButton;
        ImageView backNavigate;
        public override void UpdateContent()
        {

            // Values and captions are set before justification, so that step works on the final
            // warning text.
            SetData();
            SetResources();
            // Runs last, after SetResources has assigned this label's text.
            Helpers.HtmlHelper.JustifyText(bottomWarningInfoLabel);
        }

        public override void DefineViewComponents()
        {
            creditInfoLabel = FindViewById<TextView>(Resource.Id.textview_capronto_creditInfo);
            mticLabel = FindViewById<TextView>(Resource.Id.textview_capronto_mtic_title);
            mticSublabel = FindViewById<TextView>(Resource.Id.textview_capronto_mtic_subtitle);
            procComissionLabel = FindViewById<TextView>(Resource.Id.textview_capronto_procComissionLabel);
            openComissionLabel = FindViewById<TextView>(Resource.Id.textview_capronto_openComissionLabel);
            taxLabel = FindViewById<TextView>(Resource.Id.textview_capronto_tax);
            provisionLabel = FindViewById<TextView>(Resource.Id.textview_capronto_Provision);
            rateTypeLabel = FindViewById<TextView>(Resource.Id.textview_capronto_rateTypeLabel);
            interestRateLabel = FindViewById<TextView>(Resource.Id.textview_capronto_interestRate);
            taegLabel = FindViewById<TextView>(Resource.Id.textview_capronto_taeg);
            optReadingLabel = FindViewById<TextView>(Resource.Id.textview_capronto_option);
            amountLabel = FindViewById<TextView>(Resource.Id.textview_capronto_amountLabel);
            termDateLabel = FindViewById<TextView>(Resource.Id.textview_capronto_termDateLabel);

            mticValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_mtic_value);
            procComissionValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_procLimitComission_value);
            openComissionValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_OpenComission_value);
            taxValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_tax_value);
            provisionValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_provision_value);
            rateTypeValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_rateType);
            interestRateValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_interestRate_value);
            taegValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_taeg_value);
            amountValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_amount);
            termDateValueLabel = FindViewById<TextView>(Resource.Id.textview_capronto_termDate);
            bottomWarningLabel = FindViewById<TextView>(Resource.Id.textview_capronto_attention);
            bottomWarningInfoLabel = FindViewById<TextView>(Resource.Id.textview_capronto_attention_info);

            reqCreditButton = FindViewById<Button>(Resource.Id.button_account_and_continue);
            reqCreditButton.Click += (sender, e) => ViewModel.GoToAssociatedAccount();

            backNavigate = FindViewById<ImageView>(Resource.Id.imageview_capronto_back);
            backNavigate.Click += (sender, e) => ViewModel.NavigateBack();

            finButtonLabel = FindViewById<TextView>(Resource.Id.textview_capronto_fin_button);
            // Both document labels make the same view-model call and differ only in CapDocType:
            // QuoteFin for the fin label, FinancingPlan for the plan label.
            finButtonLabel.Click += (sender, e) => ViewModel.GoToDocument(Core.Enum.CapDocType.QuoteFin);
            planButtonLabel = FindViewById<TextView>(Resource.Id.textview_capronto_plan_button);
            planButtonLabel.Click += (sender, e) => ViewModel.GoToDocument(Core.Enum.CapDocType.FinancingPlan);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate.
            SetContentView(Resource.Layout.activity_capronto_summary);
            base.OnCreate(savedInstanceState);
        }

        void SetResources()
        {
            creditInfoLabel.Text = ViewModel.CreditInfoLabel;
            // Fixed index map shared with SetData: 0 amount, 1 procComission, 2 openComission, 3
            // tax, 4 provision, 5 termDate, 6 rateType, 7 interestRate, 8 taeg, 9 mtic. InfoList
            // needs at least ten entries, or indexing fails here.
            amountLabel.Text = ViewModel.InfoList[0].Item1;
            procComissionLabel.Text = ViewModel.InfoList[1].Item1;
            openComissionLabel.Text = ViewModel.InfoList[2].Item1;
            taxLabel.Text = ViewModel.InfoList[3].Item1;
            provisionLabel.Text = ViewModel.InfoList[4].Item1;
            termDateLabel.Text = ViewModel.InfoList[5].Item1;
            rateTypeLabel.Text = ViewModel.InfoList[6].Item1;
            interestRateLabel.Text = ViewModel.InfoList[7].Item1;
            taegLabel.Text = ViewModel.InfoList[8].Item1;
            mticLabel.Text = ViewModel.InfoList[9].Item1;
            // Only entry 9 uses Item3, for the subtitle under the mtic caption.
            mticSublabel.Text = ViewModel.InfoList[9].Item3;
            optReadingLabel.Text = ViewModel.OptReadingLabel;
            finButtonLabel.Text = ViewModel.FinButtonLabel;
            planButtonLabel.Text = ViewModel.PlanButtonLabel;
            reqCreditButton.Text = ViewModel.ReqCreditButtonLabel;
            bottomWarningLabel.Text = ViewModel.AttentionLabel;
            bottomWarningInfoLabel.Text = ViewModel.InfoMessageLabel;
        }
        void SetData()
        {
            // Uses the same index order as SetResources, so caption i and value i come from the
            // same tuple. Reordering one method without the other mismatches them.
            amountValueLabel.Text = ViewModel.InfoList[0].Item2;
            procComissionValueLabel.Text = ViewModel.InfoList[1].Item2;
            openComissionValueLabel.Text = ViewModel.InfoList[2].Item2;
            taxValueLabel.Text = ViewModel.InfoList[3].Item2;
            provisionValueLabel.Text = ViewModel.InfoList[4].Item2;
            termDateValueLabel.Text = ViewModel.InfoList[5].Item2;
            rateTypeValueLabel.Text = ViewModel.InfoList[6].Item2;
            interestRateValueLabel.Text = ViewModel.InfoList[7].Item2;
            taegValueLabel.Text = ViewModel.InfoList[8].Item2;
            mticValueLabel.Text = ViewModel.InfoList[9].Item2;
        }
        
    }
}
