/*
 * Loads the beneficiary list from one of two services, chosen by the static VMCaller, and hands
 * the tapped entry to BaseTransactionViewModel.BeneficiaryToFill. LoadOptions starts the call
 * under a progress indicator, and CallWebServiceSucceed fills Options according to the result's
 * RequestFrom. Interbank results are shown from inside that callback. PelneRex results are
 * checked, sorted and shown by LoadOptions once the call has returned.
 */
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
    public class BeneficiariesViewModel : MultiSelectionViewModel
    {
        public enum BeneficiaryVMCaller : int
        {
            Interbank = 0,
            PelneRex = 1,
        }

        /// <summary>
        /// Shared by all instances and must be set before LoadOptions runs, because it alone picks
        /// the service. A value matching neither member calls no service and only shows and hides
        /// progress.
        /// </summary>
        public static BeneficiaryVMCaller VMCaller;

		public static int CurrentBeneficiary { get; set; }

		#region App Analytics Properties
		public override string AnalyticsScreenName => AnalyticsEvents.BeneficiariesNav;
		#endregion
		public static System.Predicate<BeneficiaryData> Filter;

        public BeneficariesData BeneficiariesList { get; set; }

		public BeneficiariesViewModel() : base()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Ecra_Title_Beneficiarios", string.Empty, TextResource.ECRAS];
		}



		#region Event redefinition

		public override void ViewWillAppear()
		{
		    EvreTor.Instance.LocationID = GetLocationIDString("beneficiaries");
            base.ViewWillAppear();
        }

        /// <summary>
        /// For Interbank, Options is filled in CallWebServiceSucceed; for PelneRex, it is emptied
        /// here and appended to there, then sorted after the call returns.
        /// </summary>
        public override async void LoadOptions()
        {

            try
            {
                ShowProgress("");

                if (VMCaller == BeneficiaryVMCaller.Interbank)
                {
                    await CallWebService(async () =>
                                               {
                                                   ServiceCalled = "GetBeneficiariesHMBonlyInterbank";
                                                   return await ServiceManager.Current
                                                                              .Invoke<GetBeneficiariesHMBonlyInterbank>();
                                               }, false, "");
                }
                else if (VMCaller == BeneficiaryVMCaller.PelneRex)
                {
                    // Must be a fresh empty list before the call, because CallWebServiceSucceed
                    // appends PelneRex results to Options. A null Options would fail there, and a
                    // leftover list would keep earlier entries.
                    Options = new List<IVMSelectableItem>();

                    await CallWebService(async () =>
                                               {
                                                   ServiceCalled = "GetBeneficiariesHMBonlyCA";
                                                   return await ServiceManager.Current
                                                                              .Invoke<GetBeneficiariesHMBonlyCA>();
                                               }, true, "");
                    // Runs after the await, so it sees everything the callback appended. An empty
                    // result shows the no-frequent-beneficiaries message instead of building the
                    // list.
                    if (Options == null || !(Options.Count > 0))
                    {
                        ShowDataUnavailable(EvreTor.Instance.LanguageService["Ecra_Message_SemBeneficiariosFrequentes", string.Empty, TextResource.MESSAGE]);
                    }
                    else
                    {
						// Sorted by description only for PelneRex; Interbank keeps service
						// order.
						Options = Options.OrderBy(x => x.Description).ToList();
						CreateDataList();
                    }
                }
            }
            finally
            {
                // Runs even when the call throws, so the progress indicator shown above is hidden
                // on every path.
                HideProgress();
            }
        }


        public override void CallWebServiceSucceed(OutputData output)
		{
            base.CallWebServiceSucceed(output);
            BeneficiariesList = output as BeneficariesData;

            // Branches on the result's RequestFrom, not on VMCaller. PelneRex results are only
            // appended here; counting, sorting and CreateDataList happen back in LoadOptions.
            if (BeneficiariesList.RequestFrom == BeneficariesData.RequestFromEnum.BeneficiariesPelneRex)
            {
                Options.AddRange(BeneficiariesList.List);
            }
            else if (BeneficiariesList.RequestFrom == BeneficariesData.RequestFromEnum.BeneficiariesInterbank)
            {
				// Replaces Options with a copy of the service list, so Interbank results are shown
				// here in service order with no further work in LoadOptions.
				Options = new List<IVMSelectableItem>(BeneficiariesList.List);
				if (Options == null || !(Options.Count > 0))
                {
                    ShowDataUnavailable(LanguageService["Ecra_Message_SemBeneficiariosFrequentes", string.Empty, TextResource.MESSAGE]);
                }
                else
                {
                    CreateDataList();
                }
            }

		}

		#endregion

		protected override void OnCellSelectedAction(int index)
		{
			base.OnCellSelectedAction(index);
			// The tapped Options item is published through the static BeneficiaryToFill. An item
			// that is not BeneficiaryData stores null there.
			BeneficiaryData selectedBeneficiary = Options[index] as BeneficiaryData;
			BaseTransactionViewModel.BeneficiaryToFill = selectedBeneficiary;
		}

	}
}
