using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Views.ListViewCell;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.OtherComponents
{
    /// <summary>
    /// Maps each list entry model to the Android view that draws it as one row. Lookup goes by the
    /// entry's exact runtime type, so a new entry type needs its own key in CellCreator, even when
    /// it derives from a type already listed.
    /// </summary>
    class TableItemFactory
    {
        /// <summary>
        /// Keyed by exact runtime type. A derived type does not fall back to its base type's
        /// creator. Each key may appear only once: a repeated type makes the collection initializer
        /// throw when the class is first used, and every GetCell call then fails. Several keys may
        /// share one creator, as the three selector types that all use CreateCellGenericSelector
        /// do. Creators receive the same arguments as GetCell, but in the order (activity,
        /// position, entry, convertView, parent).
        /// </summary>
        public static Dictionary<Type, Func<Activity, int, VMListEntry, View, ViewGroup, View>> CellCreator = new Dictionary<Type, Func<Activity, int, VMListEntry, View, ViewGroup, View>>
        {
            { typeof (VMListEntryDetail), CreateCellDetail},
            { typeof (VMListEntryMessage), CreateCellMessage},
            { typeof (VMListEntryAccountOwner), CreateCellAccountOwner},
            { typeof (CAListEntryAccountSelector), CreateCellAccountSelector},
            { typeof (VMListEntryActionListType), CreateCellActionListType},
            { typeof (VMListEntryAction), CreateCellAction},
            { typeof (VMListEntryAmount), CreateCellAmount},
            { typeof (VMListEntrySubtitle), CreateCellSubtitle},
            { typeof (VMListEntrySubtitleInline), CreateCellSubtitleInline},
            { typeof (CAListEntryRangeDatePicker), CreateCellRangeDatePicker},
            { typeof (CAListEntryDatePicker), CreateCellDatePicker},
            { typeof (CAListEntryMovement), CreateCellMovement},
            { typeof (CAListEntryMovementsTopBar), CreateCellLastFifteenMovementsTopBar },
            { typeof (VMListEntryDropdownSubscription), CreateCellDropdownSubscription},
            { typeof (VMListEntryEmpty), CreateCellEmpty},
            { typeof (VMListEntryMultiSelectionOption), CreateCellAccount},
            { typeof (CAListEntryIntegratedPosition), CreateCellIntegratedPosition},
            { typeof (CAListEntryIntegratedPositionTitle), CreateCellIntegratedPositionTitle},
            { typeof (CAListEntryIntegratedPositionChart), CreateCellIntegratedPositionChart},
            { typeof (VMListEntryContact), CreateCellContact},
            { typeof (VMListEntryBalance), CreateCellBalance},
            { typeof (VMListEntryChallenge), CreateCellChallenge},
            { typeof(VMListEntryTextInput), CreateCellTextInput},
            { typeof (CAListEntryAmountTextInput), CreateCellAmountTextInput},
            { typeof(VMListEntryMultiSelectionSelector), CreateCellMultiSelectionSelector},
            { typeof(CAListEntryAccountNumberIBAN), CreateCellAccountNumberIBAN},
            { typeof(VMListEntryBeneficiaryFavsTitle), CreateCellBeneficiaryFavsTitle},
            { typeof(CAListEntryGenericSelector), CreateCellGenericSelector},
            { typeof(CAListEntryPaymentsGenericSelector), CreateCellGenericSelector},
            { typeof (CAListEntryPaymentMethodSelector), CreateCellGenericSelector},
            { typeof (VMListEntryConfirm), CreateCellConfirmTransaction},
            { typeof(VMListEntrySwitch), CreateCellSwitch},
            { typeof (VMListEntryMediumSwitch), CreateMediumCellSwitch},
            { typeof(VMListEntryImage), CreateCellImage},
            { typeof (VMListEntryDisclaimer), CreateCellBigText},
            { typeof (VMListEntryConfirmCancel), CreateCellConfirmCancel},
            { typeof (VMListEntrySendEmail), CreateCellSendEmail },
            { typeof (VMListEntryTwoButton), CreateCellTwoButton},
            { typeof (VMListEntryButton), CreateCellButton},
            { typeof (VMListEntryCard), CreateCellCard},
            { typeof (VMListEntryCardChart), CreateCellCardsChart},
            { typeof (VMListEntryCardDisplay), CreateCellCardsDisplay},
            { typeof (CAListEntryCardMovementsTopBar), CreateCellCardMovementsTopBar},
            { typeof (CAListEntryCardMovement), CreateCellCardMovement},
            { typeof (CAListEntryCardCampaignItem), CreateCellCardCampaign},
            { typeof (CAListEntryCardStatementItem), CreateCellCardStatement},
            { typeof (VMListEntryFlipView), CreateCellFlipView},
            { typeof (VMListEntryCatTeens), CreateCellCatTeens},
            
        };

//***********************************************************************
// Metodo  : GetCell
// Tipo    : Interfaz Publica
// Objetivo: Devuelve la celda de la vista adecuada según los parámetros
//           recibidos.
//***********************************************************************
        public static View GetCell(VMListEntry entryList, int position, View convertView, Activity activity, ViewGroup parent)
        {
            // Any failure from clearing subscriptions, from the lookup or from a creator is logged
            // together with the entry type and then passed on to the caller.
            try
            {
                // Both exact-type checks skip subclasses of these two types, so a subclass of
                // either still has its subscriptions cleared.
                if (entryList.GetType() != typeof(CAListEntryDatePicker) && 
                    entryList.GetType() != typeof(CAListEntryPaymentsGenericSelector))
                {
                    // Runs before the row is built or reused, so handlers attached for an earlier
                    // use of this entry are removed before the cell sets up new ones. The date
                    // picker and payments selector entries keep their subscriptions across
                    // redraws.
                    entryList.ClearUpdateComponentEventSubscriptions();
                }
                // Throws KeyNotFoundException when the entry's type has no key. The catch block
                // logs that type, which tells a maintainer which key is needed.
                return CellCreator[entryList.GetType()](activity, position, entryList, convertView, parent);
            }
            catch (Exception e)
            {
                // Only the type and the stack trace are written, not the exception message. The
                // output goes to the debugger only.
                System.Diagnostics.Debug.WriteLine("Cell Type that caused exception: " + entryList.GetType() + " StackTrace: " + e.StackTrace);
                // Rethrown after logging, so the list adapter sees the failure. No fallback row is
                // returned.
                throw e;
            }
        }

        //***********************************************************************
        // Metodo  : CreateCellDetail
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del detalle de una entrada de
        //           tipo detalle.
        //***********************************************************************
        public static View CreateCellDetail(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Each creator passes every argument on unchanged. Reusing convertView is left to the
            // cell class.
            return DetailListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellAccountOwner
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del titular de la cuenta
        //           de una entrada de tipo titular de la cuenta.
        //***********************************************************************
        public static View CreateCellAccountOwner(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return AccountOwnerListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellAccountSelector
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del titulo, la lista de covenios y el botón cancelar.
        //***********************************************************************
        public static View CreateCellAccountSelector(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return AccountSelectorListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellActionListType
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de la acción de mostrar el tipo
        //           de acción que se muestra en pantalla.
        //***********************************************************************
        public static View CreateCellActionListType(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return ActionListTypeListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellAction
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo acción.
        //***********************************************************************
        public static View CreateCellAction(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Returns the row built by ActionListViewCell for an action entry.
            return ActionListViewCell.GetCell(activity, position, entryList, convertView, parent);

        }

        //***********************************************************************
        // Metodo  : CreateCellAmount
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de la entrada de vista con el
        //           importe de la operación.
        //***********************************************************************
        public static View CreateCellAmount(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return AmountListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellSubtitle
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del subtitulo de una entrada
        //           de tipo subtitulo.
        //***********************************************************************
        public static View CreateCellSubtitle(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return SubtitleListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }
        
        //***********************************************************************
        // Metodo  : CreateCellSubtitleInline
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del subtitulo de una entrada
        //           de tipo subtitulo en linea.
        //***********************************************************************
        public static View CreateCellSubtitleInline(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return SubtitleInlineListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellRangeDatePicker
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellRangeDatePicker(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return RangeDatePickerListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellDatePicker
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellDatePicker(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return DatePickerListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellMovement
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del movimiento de una cuenta.
        //***********************************************************************
        public static View CreateCellMovement(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return MovementListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCardMovement
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del movimiento de una tarjeta.
        //***********************************************************************
        public static View CreateCellCardMovement(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardMovementListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCardStatement
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del extracto de tarjeta.
        //***********************************************************************
        public static View CreateCellCardStatement(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardStatementListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellFlipView
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo
        //           flipview.
        //***********************************************************************
        public static View CreateCellFlipView(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return FlipViewListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        /// <summary>
        /// Draws a card campaign item row. It is registered for CAListEntryCardCampaignItem.
        /// </summary>
        public static View CreateCellCardCampaign(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
       {
            return CardCampaignListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellLastFifteenMovementsTopBar
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo
        //           Cabecera Lista Movimientos.
        //***********************************************************************
        public static View CreateCellLastFifteenMovementsTopBar(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Used for CAListEntryMovementsTopBar. Card movements have their own top bar creator.
            return LastFifteenMovementsTopBarListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCardMovementsTopBar
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo
        //           Cabecera Lista Movimientos.
        //***********************************************************************
        public static View CreateCellCardMovementsTopBar(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardMovementsTopBarListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellDropdownSubscription
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo
        //           titular de seleción de convenio.
        //***********************************************************************
        public static View CreateCellDropdownSubscription(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return DropdownSubscriptionListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellEmpty
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de una entrada de tipo
        //           vacía.
        //***********************************************************************
        public static View CreateCellEmpty(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return EmptyListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellAccount
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de la cuenta en formato opción
        //           de selección múltiple de una cuenta.
        //***********************************************************************
        public static View CreateCellAccount(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Registered for VMListEntryMultiSelectionOption, so a multi-selection option is drawn
            // as an account row.
            return AccountListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellIntegratedPosition
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de la vista de una posición 
        //           integrada.
        //***********************************************************************
        public static View CreateCellIntegratedPosition(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return IntegratedPositionListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCardsChart
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de los graficos de tarjetas de los menús.
        //***********************************************************************
        public static View CreateCellCardsChart(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardsChartListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCardsDisplay
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual de la separacion de los
        //           graficos de los menús.
        //***********************************************************************
        public static View CreateCellCardsDisplay(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardDisplayListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellIntegratedPositionTitle
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del titulo para aparecer sobre
        //           los datos del componente del gráfico visualmente.
        //***********************************************************************
        public static View CreateCellIntegratedPositionTitle(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return IntegratedPositionTitleListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellIntegratedPositionChart
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del gráfico de quesito de la
        //           posición integral.
        //***********************************************************************
        public static View CreateCellIntegratedPositionChart(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return IntegratedPositionChartListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellContact
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del datos de contacto 
        //           nombre, email, telefono y descripción.
        //           
        //***********************************************************************
        public static View CreateCellContact(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return ContactListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellBalance
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente de balance.
        //***********************************************************************
        public static View CreateCellBalance(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return BalanceListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellMessage
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente message.
        //***********************************************************************
        public static View CreateCellMessage(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return MessageListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellChallenge
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente create challenge.
        //           (En xamarin forma es un elemento vacio, por eso aqui devuelve
        //           un elemento vacio.
        //***********************************************************************
        public static View CreateCellChallenge(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Always builds a new empty layout and never reuses convertView, so the challenge
            // entry takes up a row that shows nothing.
            return new LinearLayout(activity);
        }

        //***********************************************************************
        // Metodo  : CreateCellTextInput
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente TextInput.
        //***********************************************************************
        public static View CreateCellTextInput(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return TextInputListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }
        
        //***********************************************************************
        // Metodo  : CreateCellAmountTextInput
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente AmountTextInput.
        //***********************************************************************
        public static View CreateCellAmountTextInput(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return AmountTextInputListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellMultiSelectionSelector
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente para seleccionar
        //           varios lugares.
        //***********************************************************************
        public static View CreateCellMultiSelectionSelector(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return MultiSelectionSelectorListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellAccountNumberIBAN
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del componente para introducir un
        //           número de cuenta
        //***********************************************************************
        public static View CreateCellAccountNumberIBAN(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return AccountNumberIBANListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellBeneficiaryFavsTitle
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del botón para crear un nuevo beneficiario.
        //***********************************************************************
        public static View CreateCellBeneficiaryFavsTitle(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return BeneficiaryFavsTitleListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellGenericSelector
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del selector genérico.
        //***********************************************************************
        public static View CreateCellGenericSelector(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Shared by CAListEntryGenericSelector, CAListEntryPaymentsGenericSelector and
            // CAListEntryPaymentMethodSelector.
            return GenericSelectorListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellPaymentsGenericSelector
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del selector genérico de pagos.
        //***********************************************************************
        public static View CreateCellPaymentsGenericSelector(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Builds the same cell as CreateCellGenericSelector.
            return GenericSelectorListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }


        //***********************************************************************
        // Metodo  : CreateCellConfirmTransaction
        // Tipo    : Funcion Publica
        // Objetivo: Devuelve el componente visual del botón para Confirmar la
        //           transacción.
        //***********************************************************************
        public static View CreateCellConfirmTransaction(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Registered for VMListEntryConfirm.
            return ConfirmListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellImage
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellImage(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return ImageListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellBigText
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellBigText(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // Registered for VMListEntryDisclaimer.
            return BigTextListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellConfirmCancel
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellConfirmCancel(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return ConfirmCancelListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellSwitch
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellSwitch(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return SwitchListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }
        
        //***********************************************************************
        // Metodo  : CreateMediumCellSwitch
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateMediumCellSwitch(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return SwitchMediumListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellSendEmail
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellSendEmail(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return SendEmailListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellTwoButton
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellTwoButton(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return TwoButtonListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellButton
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellButton(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return ButtonListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCard
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellCard(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CardListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

        //***********************************************************************
        // Metodo  : CreateCellCatTeens
        // Tipo    : Funcion Publica
        //***********************************************************************
        public static View CreateCellCatTeens(Activity activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            return CatTeensListViewCell.GetCell(activity, position, entryList, convertView, parent);
        }

    }
}
