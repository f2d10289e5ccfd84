/*
 * Shows a list of teen clients and routes the user onward depending on each teen's subscription
 * state. Each time the view appears, CreateDataList clears the TeenHelper selection, logs a
 * service call and requests GetClientsTorvaBex through CallWebService. When the request succeeds,
 * CallWebServiceSucceed builds one list entry per returned client and wires each entry's button to
 * TeensListClick. TeensListClick stores the tapped teen in TeenHelper before navigating, then adds
 * TeensList to TeenHelper.ReturnListView. The two link alerts run AppLinkAction or GR8LinkAction,
 * which the caller must assign, when the user confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex
{
    public class CatTeensListViewModel : MelraTia.App.BrilaTia, INotifyPropertyChanged
    {
        public CatTeensData Teens { get; set; }

        /// <summary>
        /// Each label is looked up again from LanguageService by key and resource group every time
        /// it is read, so nothing here is cached.
        /// </summary>
        public string TeensListName => LanguageService["Message_cat_teenslist_name", "!Nome Completo!", TextResource.MESSAGE];
        public string TeensListBirthdate => LanguageService["Message_cat_teenslist_birthdate", "!Data de Nascimento!", TextResource.MESSAGE];

        /// <summary>
        /// Upper-cased on every read, so the create button text is always shown in capitals
        /// whatever case the resource returns.
        /// </summary>
        public string TeensListCreateSubscription => LanguageService["Message_cat_teenslist_create_subscription", " + criar adesão", TextResource.MESSAGE].ToUpper();
        public string TeensListPendingSubscription => LanguageService["Message_cat_teenslist_pending_subscription", "!Adesão Pendente!", TextResource.MESSAGE];
        public string TeensListActiveSubscription => LanguageService["Message_cat_teenslist_active_subscription", "!Adesão Activa!", TextResource.MESSAGE];


        public string TeensListInfoBold => LanguageService["Message_cat_teenslisterror_infobold", "!CA Teen!", TextResource.MESSAGE];
        public string TeensListInfo => LanguageService["Message_cat_teenslisterror_info", "!é a App do Banco Exemplo associada ao cartão GR8 para jovens dos 13 aos 17 anos.!", TextResource.MESSAGE];
        public string TeensListLink => LanguageService["Message_cat_teenslisterror_link", "!Conheça a App aqui!", TextResource.MESSAGE];

        public string TeensListInfo2 => LanguageService["Message_cat_teenslisterror_info2", "!Com a sua supervisão, a independência financeira dos jovens começa aqui.!", TextResource.MESSAGE];

        public string TeensListInfo3 => LanguageService["Message_cat_teenslisterror_info3", "!Para aderir ao cartão pré-pago GR8 contacte uma!", TextResource.MESSAGE];
        public string TeensListLink2 => LanguageService["Message_cat_teenslisterror_link2", "!Agência Banco Exemplo.", TextResource.MESSAGE];
        public string TeensListLink3 => LanguageService["Message_cat_teenslisterror_link3", "!Saiba mais sobre o cartão GR8!", TextResource.MESSAGE];

        /// <summary>
        /// The link values come from the CUSTOM_CONTENTS group, not MESSAGE like the labels above.
        /// </summary>
        public string TeensListAppLink => LanguageService["Controls_cat_teenslisterror_app_link", "https://www.banco-exemplo.example/app-teen", TextResource.CUSTOM_CONTENTS];
        public string TeensListGR8Link => LanguageService["Controls_cat_teenslisterror_gr8_link", "https://www.banco-exemplo.example/cartao-gr8", TextResource.CUSTOM_CONTENTS];

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These run only when the user confirms the matching alert; they stay null unless a caller
        /// sets them, and the alert is then shown with a null OK action.
        /// </summary>
        public Action AppLinkAction { get; set; }
        public Action GR8LinkAction { get; set; }

        public CatTeensListViewModel()
        {
            // Set once here rather than on each read like the other labels.
            Title = LanguageService["Message_cat_teenslist_toolbar_title", "!CA Teen!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // The list is requested again on every appearance, not only the first time.
            CreateDataList();
        }

        public void GoBack()
        {
            // The back interaction is logged before closing, so the event is recorded even though
            // navigation follows.
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeensList, InteractionType.Button, InteractionNames.Back);

            CloseTeensListPage();
        }

        void CloseTeensListPage()
        {
            // Navigation happens first; the Home navigation event is logged afterwards.
            this.NavigationService.GoBack();

            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeensList, ScreenName.Home);
        }

        public void GoToAgencyMap()
        {
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeensList, ScreenName.Agency);

            this.NavigationService.GoToBankBranchesMap();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With CallerMemberName, a call from a property setter with no argument passes that
            // property's name automatically.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Being async void, callers cannot await this method or catch its exceptions. The results
        /// are handled in CallWebServiceSucceed rather than here.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();

            //Limpeza dos values do helper
            TeenHelper.ClearSelected();

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.TeensList, ServiceNames.GetCatClients);

            await CallWebService(async () =>
            {
                return await ServiceManager.Current.Invoke<GetClientsTorvaBex>() as GetClientsTorvaBexOutputData;
            }, true, "");
        }

        /// <summary>
        /// The selection is stored before the switch, so every branch navigates with the tapped
        /// teen already set. A state other than the three cases navigates nowhere but is still
        /// added to ReturnListView below. The method awaits nothing and returns an already
        /// completed task.
        /// </summary>
        Task TeensListClick(VMListEntryCatTeens teenEntry, ClientTorvaBexData teenData)
        {
            TeenHelper.SetSelected(teenData);

            switch (teenEntry.TeenState)
            {
                //Create	
                case DorroVan.SubscriptionState.INVALID:
                    EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeensList, InteractionType.Button, InteractionNames.CreateSubscriptionCell);
                    this.NavigationService.GoToCatTlSubscriptionProcessOnBoarding();
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeensList, ScreenName.Onboarding);
                    // The create and pending branches reset QRCodeGenerated to false; the active
                    // branch leaves it unchanged.
                    TeenHelper.QRCodeGenerated = false;
                    break;
                //Pending			
                case DorroVan.SubscriptionState.PENDING:
                    EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeensList, InteractionType.Button, InteractionNames.PendingSubscriptionCell);
                    this.NavigationService.GoToCatTlQrCodeConsult();
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeensList, ScreenName.QrCodePendingSubscription);
                    TeenHelper.QRCodeGenerated = false;
                    break;
                //Active			
                case DorroVan.SubscriptionState.ACTIVE:
                    EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeensList, InteractionType.Button, InteractionNames.ActiveSubscriptionCell);
                    this.NavigationService.GoToCatTlSubscriptionManagement();
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeensList, ScreenName.ActiveSubscriptionManagement);
                    break;
            }

            // Added after every tap, whichever case matched.
            TeenHelper.ReturnListView.Add(Enum.CatReturnView.TeensList);
            return Task.CompletedTask;
        }


        public override bool CanNavigateBack(out bool popOne)
        {
            // Reports that back navigation is allowed, with popOne set to false.
            popOne = false;
            return true;
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // Only GetClientsTorvaBexOutputData is handled; any other output goes to the base
            // method alone.
            if (output is GetClientsTorvaBexOutputData resultData)
            {
                foreach (ClientTorvaBexData teen in resultData.ClientsTorvaBexData)
                {
                    //Cell
                    string name = teen.NomeClienteTorvaBex;
                    // Formats the date as day/month/year with two-digit day and month, for example
                    // 5 March 2009 becomes "05/03/2009".
                    string birthdate = teen.DataNascimento.ToString("dd/MM/yyyy");
                    // The subscription state is cast to a nullable int before it is passed to the
                    // entry.
                    int? state = (int?)teen.EstadoAdesaoTorvaBex;

                    var entry = new VMListEntryCatTeens(name, birthdate, state, TeensListCreateSubscription, TeensListPendingSubscription, TeensListActiveSubscription,
                                                        TeensListName, TeensListBirthdate);

                    // Since C# 5 each foreach iteration gets its own teen variable, so every
                    // button's lambda calls TeensListClick with its own entry and teen.
                    entry.TeenButton.OnClick = () => TeensListClick(entry, teen);

                    //Add to List
                    DataList.List.Add(entry);
                }

                // Raised once after all entries are added, not once per entry, and then UpdateView
                // is called.
                OnPropertyChanged("DataList");
                UpdateView();
            }
        }

        //Alert app link
        public void OpenAppLinkAlert()
        {
            
            string message = LanguageService["Message_Label_open_cat_url", "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            string btnCancel = LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            string btnOk = LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];            

            // The title is empty and the cancel button runs no action; only the OK button invokes
            // AppLinkAction.
            AlertsService.ShowConfirmation(string.Empty, message, btnCancel, null, btnOk, AppLinkAction);
            
        }

        //Alert GR8 Card link
        public void OpenGR8LinkAlert()
        {
            
            string message = LanguageService["Message_Label_open_cat_url", "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            string btnCancel = LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            string btnOk = LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];            

            // Same confirmation as OpenAppLinkAlert, with the same message and buttons; only the
            // OK action, GR8LinkAction, differs.
            AlertsService.ShowConfirmation(string.Empty, message, btnCancel, null, btnOk, GR8LinkAction);
        }
    }
}
