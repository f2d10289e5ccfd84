using System;

namespace DorroVan
{
	/// <summary>
	/// Receives the date chosen in the picker opened by ShowDatePicker.
	/// </summary>
	public delegate void DateSelected(DateTime date);
	/// <summary>
	/// Platform alert contract; each action runs when its button is chosen.
	/// </summary>
	public interface IAlertsService
	{
		/*
         * Show Custom Date Picker
         * preSelectedDate: Date which will be delivered by default
         * maxDate: Max selectable date
         * minDate: Minimum selectable date
         * dateSelectedCallBack: Callback with selected date
         */
		void ShowDatePicker(DateTime preSelectedDate, DateTime minDate, DateTime maxDate, DateSelected dateSelectedCallBack);

		//ShowAlert : Mostrar simples alert

		void ShowAlert(string title = "", string message = "", string cancelText = "", Action action = null, bool cancelable = true);

		//ShowConfirmView: Vai mostrar alert com 2 opcoes de escolha (Ex: Confirmar e Cancelar)
		//Cada uma das opcoes pode ter uma action diferente
		void ShowConfirmation(string title = "", string message = "", string cancelText = "", Action cancel = null, string confirmText = "", Action confirm = null);

		//ShowSuccessView : Mostrar view de Sucesso
		void ShowSuccess(string title = "", string message = "", string successText = "", Action action = null);

		/// <summary>
		/// Same parameters as ShowConfirmation, with separate cancel and confirm actions.
		/// </summary>
		void ShowRootAlert(string title = "", string message = "", string cancelText = "", Action cancel = null, string confirmText = "", Action confirm = null);

		/// <summary>
		/// Shows a progress indicator; each call should be matched by HideServiceProcessing.
		/// </summary>
		void ShowServiceProcessing(string message = "");
		void HideServiceProcessing();

		/// <summary>
		/// Keep and delete actions come first; the texts follow in title, description, keep, delete
		/// order.
		/// </summary>
		void ShowLiquidationConfirmation(Action keep, Action delete, string title, string description, string keepText, string deleteText);
		/// <summary>
		/// Delay is an int passed to the implementation; close is the only action supplied.
		/// </summary>
		void ShowContactUserConfirmation(Action close, string description, int delay);
	}
}
