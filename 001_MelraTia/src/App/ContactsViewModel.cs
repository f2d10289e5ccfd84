/*
 * Builds a fixed list of bank contact channels each time the screen appears. Every section pairs
 * an uppercased header row with one or more tappable contact rows, and the list ends with a
 * closing text row. All labels and values come from the language service as key lookups with
 * inline defaults. Header labels and message texts come from the message group, while most number
 * values come from their own telephone resource groups. The list is rebuilt from scratch and the
 * view refreshed within the same call, so appearance needs no further step.
 */
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
	/// <summary>
	/// Contacts private page view model.
	/// </summary>
	public class ContactsViewModel : BrilaTia
	{
		/// <summary>
		/// Gets the analytics name of the screen.
		/// </summary>
		/// <value>The name of the analytics screen.</value>
		public override string AnalyticsScreenName
		{
			get
			{
				return AnalyticsEvents.ContactsNav;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:MelraTia.App.ContactsViewModel"/> class.
		/// </summary>
		public ContactsViewModel()
		{
			BackNavigationEnable = true;
			Title = EvreTor.Instance.LanguageService["Menu_Title_Contactos", string.Empty, TextResource.MENUS];
		}

		/// <summary>
		/// Views the will appear.
		/// </summary>
		public override void ViewWillAppear()
		{
			// The location ID is set before the base appearance logic. CreateDataList calls
			// UpdateView itself, so no separate refresh follows here.
			EvreTor.Instance.LocationID = GetLocationIDString("contactos");
			base.ViewWillAppear();
			CreateDataList();
		}

		/// <summary>
		/// Creates the data list.
		/// </summary>
		public override void CreateDataList()
        {
            // The service is read once into a local and reused for every lookup below.
            var languageService = EvreTor.Instance.LanguageService;

            // These image names pick the icon for each contact row: the phone one for numbers, the
            // email one for the single address row.
            const string phoneImage = "contact_phone";
            const string emailImage = "email";

            // Each section needs two lookups: a label used as the header and as the contact name,
            // and a value shown on the row and passed to the contact action.
            var contactNameDirectLine = languageService["Ecra_Message_LinhaDirecta_RedeFixa",
                                                        "!Linha Directa - Rede Fixa!",
                                                        TextResource.MESSAGE];
            var contactDirectLine = languageService["Ecra_Message_LinhaDirecta_RedeFixa_Numero",
                                                    "!800 000 000!",
                                                    TextResource.MESSAGE];

            var contactNameInternationalLine = languageService["Ecra_Message_LinhaDirecta_Internacional",
                                                               "!Linha Directa Internacional!",
                                                               TextResource.MESSAGE];
            // Here the key itself is number-like and is looked up in its own telephone resource
            // group rather than the message group. The same pattern repeats for the mobile and
            // card values below.
            var contactInternationalLine = languageService["0080011171117",
                                                           "!(00) 800 0000 0000!",
                                                           TextResource.VALORES_TELEFONES_LINHA_DIRECTA_INTERNACIONAL];

            var contactNameMobileDirectLine = languageService["Ecra_Message_LinhaDirecta_RedesMoveis",
                                                              "!Linha Directa - Redes Móveis!",
                                                              TextResource.MESSAGE];
            var contact91ContactNameMobileDirectLine = languageService["917202010",
                                                                       "!910 000 000!",
                                                                       TextResource.VALORES_TELEFONES_MOVEIS_LINHA_DIRECTA];
            var contact96ContactNameMobileDirectLine = languageService["969855840",
                                                                       "!960 000 000!",
                                                                       TextResource.VALORES_TELEFONES_MOVEIS_LINHA_DIRECTA];
            var contact93ContactNameMobileDirectLine = languageService["936630001",
                                                                       "!930 000 000!",
                                                                       TextResource.VALORES_TELEFONES_MOVEIS_LINHA_DIRECTA];

            var contactNameForeignLine = languageService["Ecra_Message_LinhaDirecta_DoEstrangeiro",
                                                         "!Linha Directa - Do Estrangeiro!",
                                                         TextResource.MESSAGE];
            var contactForeignLine = languageService["Ecra_Message_LinhaDirecta_DoEstrangeiro_Numero",
                                                     "!+351 200 000 000!",
                                                     TextResource.MESSAGE];

            var contactNameTheft = languageService["Ecra_Message_Cartoes_ExtravioFurtoRoubo",
                                                   "!Cartões – Extravio, Furto ou Roubo!",
                                                   TextResource.MESSAGE];
            var contactFixNumber = languageService["+351213805585",
                                                   "!Portugal: 200 000 001!",
                                                   TextResource.VALORES_TELEFONES_CARTOES];
            var contactGreenNumber = languageService["+351800811824",
                                                     "!Estrangeiro: 800 000 001!",
                                                     TextResource.VALORES_TELEFONES_CARTOES];

            var contactNameEmail = languageService["Ecra_Message_LinhaDirecta_Email",
                                                   "!Linha Directa - E-mail!",
                                                   TextResource.MESSAGE];
            var contactEmail = languageService["Ecra_Message_LinhaDirecta_Email_Endereco",
                                               "!support@bank.example!",
                                               TextResource.MESSAGE];

            // A new list replaces any existing one on every call. Showing the screen again
            // rebuilds the rows instead of appending a second copy.
            DataList = new VMUIComponentList<VMListEntry>();

            // Header labels are uppercased for display only. The contact callbacks below still
            // receive the original label.
            DataList.List.Add(new VMListEntryDetail(contactNameDirectLine.ToUpper(), 1));
            // Each callback captures locals that are never reassigned, so a tap always passes its
            // own label and value pair to Helpers.Contact.
            DataList.List.Add(new VMListEntryContact(
                contactDirectLine,
                phoneImage,
                () => Helpers.Contact(contactNameDirectLine, contactDirectLine)));
            DataList.List.Add(new VMListEntryDetail(contactNameInternationalLine.ToUpper(), 1));
            DataList.List.Add(new VMListEntryContact(
                contactInternationalLine,
                phoneImage,
                () => Helpers.Contact(contactNameInternationalLine, contactInternationalLine)));
            DataList.List.Add(new VMListEntryDetail(contactNameMobileDirectLine.ToUpper(), 1));
            // The mobile section has three contact rows under one header, and each passes the same
            // section label with its own number.
            DataList.List.Add(new VMListEntryContact(
                contact91ContactNameMobileDirectLine,
                phoneImage,
                () => Helpers.Contact(contactNameMobileDirectLine, contact91ContactNameMobileDirectLine)));
            DataList.List.Add(new VMListEntryContact(
                contact96ContactNameMobileDirectLine,
                phoneImage,
                () => Helpers.Contact(contactNameMobileDirectLine, contact96ContactNameMobileDirectLine)));
            DataList.List.Add(new VMListEntryContact(
                contact93ContactNameMobileDirectLine,
                phoneImage,
                () => Helpers.Contact(contactNameMobileDirectLine, contact93ContactNameMobileDirectLine)));
            DataList.List.Add(new VMListEntryDetail(contactNameForeignLine.ToUpper(), 1));
            DataList.List.Add(new VMListEntryContact(
                contactForeignLine,
                phoneImage,
                () => Helpers.Contact(contactNameForeignLine, contactForeignLine)));
            // The card section shows two numbers under one header. Its header row passes 2 where
            // the other headers pass 1.
            DataList.List.Add(new VMListEntryDetail(contactNameTheft.ToUpper(), 2));
            DataList.List.Add(new VMListEntryContact(
                contactFixNumber,
                phoneImage,
                () => Helpers.Contact(contactNameTheft, contactFixNumber)));
            // Both card rows pass the card section label as the contact name, with different
            // values.
            DataList.List.Add(new VMListEntryContact(
                contactGreenNumber,
                phoneImage,
                () => Helpers.Contact(contactNameTheft, contactGreenNumber)));
            DataList.List.Add(new VMListEntryDetail(contactNameEmail.ToUpper(), 1));
            // The email row follows the same pattern as the phone rows but uses the email icon.
            // Its value is passed to Helpers.Contact in the same way.
            DataList.List.Add(new VMListEntryContact(
                contactEmail,
                emailImage,
                () => Helpers.Contact(contactNameEmail, contactEmail)));
            // The closing row is looked up inline and is not uppercased. It passes 4 as its second
            // argument, unlike the headers.
            DataList.List.Add(new VMListEntryDetail(
                    languageService["Ecra_Message_Contactos_Texto",
                                    "!Disponível com Atendimento Personalizado, 24h por dia, 7 dias por semana.!",
                                    TextResource.MESSAGE], 4));
			// The view is refreshed only after every row has been added, so it never shows a
			// partly built list.
			UpdateView();
		}
	}
}
