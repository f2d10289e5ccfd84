/*
 * Builds and drives the side menu: GenerateMenuEntries fills Items with (title, page key, action)
 * tuples whose order depends on the device platform and on whether biometrics is available, and
 * NavigateToItem runs the action at a chosen position. The navigation actions first close the menu
 * through CloseMenu, then usually log a MenuNav screen change with the analytics service and ask
 * NavigationService for the target page. The first entry shows the customer name and starts
 * Logout, which asks for confirmation and then ends the session on a background task. The two
 * CallWebService overrides clear logged-in state and route to the logout or ads screen.
 */
using System;
using System.Collections.Generic;
using MelraTia.Core.Enum;
using meltania.Exceptions;
using MelraTia.Core.Utils;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using meltania.Proxies;
using DorroVan;


namespace MelraTia.App
{
    public class MenuViewModel : BrilaTia
    {
        /// <summary>
        /// Raised with no arguments by CloseMenu, which runs before each navigation and on a
        /// confirmed logout.
        /// </summary>
        public event Action CloseMenuEvent;

        /// <summary>
        /// Null until GenerateMenuEntries runs, and each call replaces it with a new list.
        /// NavigateToItem takes positions in this list. PageKey is empty for the customer-name
        /// entry and for the placeholders.
        /// </summary>
        public List<(string Title, string PageKey, EventHandler Action)> Items;

        public MenuViewModel() : base()
        {
            // Title is not declared in this class, so this sets the inherited one, and the menu
            // starts with it empty.
            Title = string.Empty;
        }

        /// <summary>
        /// Rebuilds Items from scratch in three steps: six base entries, then a platform-specific
        /// block inserted at index 2, then an optional biometrics entry whose index differs per
        /// platform. hasBiometrics only decides whether that last entry is added.
        /// </summary>
        public void GenerateMenuEntries(bool hasBiometrics)
        {
            // Each title is looked up by key in the MENUS text resource through LanguageService.
            // The lambdas capture this instance, so an action always runs against the view model
            // that built the list.
            var fingerprintManagementItem = (Title: LanguageService["Menu_Title_ImpressaoDigital", "!Gestão de Biometria!", TextResource.MENUS], 
                                                 "menu_biometrics", Action: new EventHandler((sender, e) => GoToFingerprintConfiguration()));
            var gdprItem = (Title: LanguageService["Menu_Title_PoliticaPrivacidade", "!Opções de Privacidade!", TextResource.MENUS], "menu_privacy",
                                Action: new EventHandler((sender, e) => GoToChangeGDPRPermissions()));
            var contactsItem = (Title: LanguageService["Menu_Title_Contactos", "!Contactos!", TextResource.MENUS], "menu_contacts", Action: new EventHandler((sender, e) => GoToContacts()));
            var mapItem = (Title: LanguageService["Menu_Title_MapaBalcoes", "!Mapa de Agências!", TextResource.MENUS], "menu_agencies", Action: new EventHandler((sender, e) => GoToBankBranchesMap()));
            var consultsItem = (Title: LanguageService["Menu_Title_Consultas", "!Consultar!", TextResource.MENUS], "menu_consultas", Action: new EventHandler((sender, e) => GoToConsults()));
            var makeTransactions = (Title: LanguageService["Menu_Title_Movimentos", "!Movimentar!", TextResource.MENUS], "menu_movimentar", Action: new EventHandler((sender, e) => GoToMovimentar()));
            var cardsItem = (Title: LanguageService["Menu_Title_Cartoes", "!Cartões!", TextResource.MENUS], "menu_cards", Action: new EventHandler((sender, e) => ViewCards()));
            var forMe = (Title: LanguageService["Menu_Title_ParaMim", "!Para mim!", TextResource.MENUS], "menu_paramim", Action: new EventHandler((sender, e) => GoToParaMim()));
            var valmeLixAlertsItem = (Title: LanguageService["Menu_Title_ComprasOnline", "!Compra Online!", TextResource.MENUS], "notifications", Action: new EventHandler((sender, e) => GoToValmeLixAlerts()));
            // Empty title and key with a no-op action, so selecting a placeholder through
            // NavigateToItem does nothing. The same tuple value can appear more than once in the
            // list.
            var placeHolder = (Title: string.Empty, PageKey: string.Empty, Action: new EventHandler((sender, e) => { }));

            // Base order is name (logout), purchase alerts, privacy, placeholder, contacts, map,
            // at indices 0 to 5. The platform inserts below count on these positions.
            Items = new List<(string, string, EventHandler)>()
            {
                (AccountsManager.AccountAssociatedData.CustomerName, string.Empty, Action: (sender, e) => Logout()),
                valmeLixAlertsItem,
                gdprItem,
                placeHolder,
                contactsItem,
                mapItem,
            };

            switch (AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo().Platform)
            {
                case Platform.iOS:
                    // On iOS this gives name, alerts, consults, transactions, cards, for me,
                    // placeholder, privacy, placeholder, contacts, map, so privacy lands at index
                    // 7.
                    Items.InsertRange(2, new List<(string, string, EventHandler)>()
                    {
                        consultsItem,
                        makeTransactions,
                        cardsItem,
                        forMe,
                        placeHolder,
                    });

                    // Index 8 is the second placeholder, so biometrics goes right after privacy.
                    // The iOS list then has twelve entries, with contacts at 10 and map at 11.
                    if (hasBiometrics) Items.Insert(8, fingerprintManagementItem);
                    break;
                case Platform.Android:
                    // The four menus go before privacy; index 2 then puts biometrics after the purchase alerts.
                    // Platforms other than iOS and Android get only the six base entries.
                    Items.InsertRange(2, new List<(string, string, EventHandler)>() { consultsItem, makeTransactions, cardsItem, forMe });
                    // With biometrics the Android list is name, alerts, biometrics, consults,
                    // transactions, cards, for me, privacy, placeholder, contacts, map, which is
                    // eleven entries.
                    if (hasBiometrics) Items.Insert(2, fingerprintManagementItem);
                    break;
            }
        }

        /// <summary>
        /// Runs the action of the selected menu item.
        /// </summary>
        /// <param name="position">Position of the item in the items list.</param>
        public void NavigateToItem(int position) => Items[position].Action(this, EventArgs.Empty);

        /// <summary>
        /// Closes the menu before the availability check, so the menu is gone both when the alert
        /// shows and when cards open.
        /// </summary>
        private void ViewCards()
        {
            CloseMenu();
            // A Cartoes key in UnavailableOperations blocks the cards screen. In that case no
            // analytics event is logged and no navigation happens.
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Cartoes))
            {
                string title = LanguageService["Menu_Title_Cartoes", string.Empty, TextResource.MENUS];
                // The popup title is the cards menu title inserted into the "{0}" slot of the
                // unavailable-title message.
                string popupTitle = string.Format(LanguageService["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], title);
                EvreTor.Instance.AlertsService.ShowAlert(popupTitle, LanguageService["Ecra_Message_indisponivel", "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!", TextResource.MESSAGE], "Ok", null, true);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.CardsNav);
                NavigationService.GoToCards();
            }
        }

        /// <summary>
        /// Same three steps as the other targets: close the menu, log a MenuNav screen change with
        /// a target-specific event, then navigate.
        /// </summary>
        private void GoToValmeLixAlerts()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.ValmeLixOperationsNav);
            NavigationService.GoToValmeLixAlerts();
        }

        private void GoToConsults()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.ConsultsMenuNav);
            NavigationService.GoToEnquiries();
        }

        private void GoToMovimentar()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.MovimentarMenuNav);
            NavigationService.GoToTransactionMenu();
        }

        private void GoToParaMim()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.ForMeMenuNav);
            NavigationService.GoToForMeMenu();
        }

        private void GoToFingerprintConfiguration()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.BiometricsNav);
            NavigationService.GoToFingerprintConfiguration();
        }

        private void GoToChangeGDPRPermissions()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.ChangeGDPRPermissionsNav);
            NavigationService.GoToChangeGDPRPermissions();
        }

        private void GoToContacts()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.ContactsNav);
            NavigationService.GoToContacts();
        }

        /// <summary>
        /// Public, unlike most of the other targets, but it keeps the same close, log, navigate
        /// order.
        /// </summary>
        public void GoToBankBranchesMap()
        {
            CloseMenu();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.BankBranchesMapNav);
            NavigationService.GoToBankBranchesMap();
        }

        /// <summary>
        /// Nothing happens until the user confirms. The confirmation carries only the localized
        /// message and has an empty title.
        /// </summary>
        public void Logout()
        {
            var btnPositive = LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];
            var btnNegative = LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            var message = LanguageService["Ecra_Message_TerminarSessao", "!Deseja terminar a sessão?!", TextResource.MESSAGE];

            // Runs only on the positive button. The menu closes at once, and the session call runs
            // through Task.Run so this callback does not wait for it.
            Action positiveBut = () =>
            {
                CloseMenu();
                System.Threading.Tasks.Task.Run(async () =>
                {
                    ServiceCalled = "EndSession";
                    await CallWebService(async () => await ServiceManager.Current.Invoke<EndSession>(), true, "");
                    // These resets run only after the awaited call returns. If it throws inside
                    // Task.Run, they are skipped and the exception stays on the task.
                    EvreTor.Instance.HasDashboardVM = false;
                    AccountsManager.SelectedAccount = null;
                });
            };

            // The negative button passes null as its action, so declining runs nothing from this
            // class.
            AlertsService.ShowConfirmation(string.Empty, message, btnNegative, null, btnPositive, positiveBut);
        }

        /// <summary>
        /// Calls the base handler first, then drops cached data, logs the logout event and marks
        /// the app logged out. All of this happens before NavigationService.LogOut, so the logout
        /// screen is reached with state already cleared.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            EvreTor.Instance.InvalidateMyProject();
            EvreTor.Instance.InvalidateObsaBex();
            EvreTor.Instance.ClearFraulineData();
            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.Logout, null);
            EvreTor.Instance.IsLoggedIn = false;
            EvreTor.Instance.HasDashboardVM = false;
            EvreTor.Instance.ClearValmeLixData();
            NavigationService.LogOut();
        }

        /// <summary>
        /// Only AlriToTimeOutException is handled here. Any other exception goes to the base
        /// handler with invalidateApplication passed through unchanged.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            switch (ex)
            {
                case AlriToTimeOutException _:
                    var content = LanguageService["Controls_Label_btnNeutral", "!Ok!", TextResource.CONTROLS];
                    var message = LanguageService["Ecra_Message_GENERAL_EXCEPTION", "!Não foi possível satisfazer o seu pedido por favor verifique a sua ligação à internet!", TextResource.MESSAGE];
                    // The state reset and the move to the ads screen sit in the alert callback, so
                    // they wait until the user taps the button. The base handler is not called for
                    // a timeout, and invalidateApplication is not used.
                    AlertsService.ShowAlert(string.Empty, message, content, (Action)(() => {
                        EvreTor.Instance.IsLoggedIn = false;
                        EvreTor.Instance.HasDashboardVM = false;
                        EvreTor.Instance.ClearValmeLixData();
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MenuNav, AnalyticsEvents.AdsNav);
                        NavigationService.GoToAds();
                    }), true);
                    break;
                default:
                    base.CallWebServiceFailed(ex, invalidateApplication);
                    break;
            }
        }

        /// <summary>
        /// The null-conditional call makes closing a no-op when nothing is subscribed.
        /// </summary>
        public void CloseMenu() => CloseMenuEvent?.Invoke();
    }
}
