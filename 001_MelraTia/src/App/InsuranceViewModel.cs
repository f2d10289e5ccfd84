/*
 * Lists the insurance policies linked to the associated account's tax number. On each appearance
 * it shows a placeholder list, then calls the ListaApolices service through CallWebService. On
 * success it rebuilds the list with one selectable entry per policy. Selecting an entry stores
 * that policy in InsuranceManager and opens its detail screen.
 */
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Managers;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using System;
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.App
{
    public class InsuranceViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.InsuranceNav;

        public bool MustRefresh { get; set; } = false;

        public InsuranceData InsuranceData { get; set; }

        public InsuranceViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_Insurance", "!Seguros!", TextResource.MENUS];
        }

        public override async void ViewWillAppear()
        {
            base.ViewWillAppear();
            // Service Call
            CreateDataList();

            // ServiceCalled names the service for the base class before the call starts.
            ServiceCalled = nameof(ListaApolices);
            await CallWebService(async () =>
            {
                return await ServiceManager.Current.Invoke<ListaApolices>(new ListaApolicesData
                {
                    NIF = AccountsManager.AccountAssociatedData.Nif
                });

            }, true);
        }

        public override void CreateDataList()
        {
            base.CreateDataList();
            DataList.List.Add(new VMListEntryEmpty(2));
            UpdateView();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // The list is cleared before the base handler runs, so the placeholder spacer from
            // CreateDataList is replaced, not duplicated.
            DataList.List.Clear();
            base.CallWebServiceSucceed(output);

            DataList.List.Add(new VMListEntryEmpty(2));

            // A null output shows a "no policies" message under the spacer.
            if (output == null)
            {
                VMListEntryMessage vMListEntryMessage = new VMListEntryMessage(LanguageService["Ecra_Message_SemApolices", "!Sem Apólices!", TextResource.MESSAGE]);
                DataList.List.Add(vMListEntryMessage);
            }
            else
            {
                // If the output is not InsuranceData, the cast yields null and the list keeps only
                // the spacer.
                InsuranceData = output as InsuranceData;
                if (InsuranceData != null)
                {
                    foreach (SegurosOperationDetailData detail in InsuranceData.Seguros)
                    {
                        VMListEntrySubtitle entry = new VMListEntrySubtitle(detail.ProdutoDescricao, detail.Apolice, PresentationType.ArrowWithForeground);

                        // Each handler captures its own detail, so selecting an entry stores that
                        // entry's policy before navigating.
                        entry.Selected = (int a) =>
                        {
                            MustRefresh = false;
                            InsuranceManager.Current.InsuranceData = detail;
                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.InsuranceNav, AnalyticsEvents.InsuranceDetailNav);
                            NavigationService.GoToInsuranceDetail();
                        };
                        DataList.List.Add(entry);
                    }
                }
            }
            UpdateView();
        }
    }
}
