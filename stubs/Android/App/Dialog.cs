// Stands in for Android.App.Dialog, AlertDialog (with its Builder), ProgressDialog and DatePickerDialog
// (Mono.Android): a shown dialog is the host's open dialog until it is dismissed; its buttons run their handlers
// and then dismiss it, as on Android.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        Window _window;

        public Dialog(Context context) : this(context, 0) { }
        public Dialog(Context context, int themeResId) { Context = context; ThemeResId = themeResId; }

        public Context Context { get; }
        public int ThemeResId { get; }
        public Window Window => _window ??= new Window(Context);
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public bool CanceledOnTouchOutside { get; private set; } = true;
        public string Title { get; private set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { if (cancel) Cancelable = true; CanceledOnTouchOutside = cancel; }
        public virtual void SetTitle(string title) => Title = title;
        /// <summary>
        /// Both overloads return true and request nothing on the window, unlike Android, which
        /// passes the feature to the dialog's window and returns that result.
        /// </summary>
        public bool RequestWindowFeature(int featureId) => true;
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void SetContentView(int layoutResId) => Window.SetContentView(layoutResId);
        public void SetContentView(View view) => Window.SetContentView(view);
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        bool _created;

        public virtual void Show()
        {
            if (IsShowing) return;
            if (!_created) { _created = true; OnCreate(null); }
            IsShowing = true;
            Android.Runtime.Phone.ShowDialog(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Android.Runtime.Phone.RemoveDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Here hiding fully dismisses the dialog and raises DismissEvent, unlike Android, which
        /// only hides the window and keeps the dialog alive for a later Show.
        /// </summary>
        public void Hide() => Dismiss();

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public virtual void OnBackPressed()
        {
            if (Cancelable) Cancel();
        }
    }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> _buttons
            = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { }

        public string Message { get; private set; }
        public View View { get; private set; }

        public IEnumerable<DialogButtonType> ButtonTypes => _buttons.Keys;

        public void SetMessage(string message) => Message = message;
        public void SetView(View view) { View = view; Window.SetContentView(view); }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
            => _buttons[(DialogButtonType)whichButton] = (text, handler);

        public string GetButtonText(DialogButtonType which) => _buttons.TryGetValue(which, out var b) ? b.text : null;

        /// <summary>Presses a button: its handler runs, then the dialog is dismissed.</summary>
        public void Press(DialogButtonType which)
        {
            if (!_buttons.TryGetValue(which, out var b)) throw new InvalidOperationException("The dialog has no " + which + " button");
            b.handler?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) : this(context, 0) { }
            public Builder(Context context, int themeResId) { _dialog = new AlertDialog(context, themeResId); }

            public Context Context => _dialog.Context;

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetTitle(int titleId) => SetTitle(Context.Resources.GetString(titleId));
            public Builder SetMessage(string message) { _dialog.SetMessage(message); return this; }
            public Builder SetMessage(int messageId) => SetMessage(Context.Resources.GetString(messageId));
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetView(View view) { _dialog.SetView(view); return this; }
            public Builder SetView(int layoutResId) { _dialog.SetView(_dialog.LayoutInflater.Inflate(layoutResId, null)); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.SetButton((int)DialogButtonType.Positive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _dialog.SetButton((int)DialogButtonType.Negative, text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Context.Resources.GetString(textId), handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(Context.Resources.GetString(textId), handler);
            /// <summary>
            /// Every call returns the same dialog instance here, unlike Android, where each call to
            /// create builds a new AlertDialog.
            /// </summary>
            public AlertDialog Create() => _dialog;
            public AlertDialog Show() { _dialog.Show(); return _dialog; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public ProgressDialog(Context context, int theme) : base(context, theme) { }
        public bool Indeterminate { get; set; }
    }

    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, int themeResId, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
            : base(context, themeResId)
        {
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetView(DatePicker);
            // The button labels are fixed English text in this stub, unlike Android, which takes
            // the labels from its localized resources.
            SetButton((int)DialogButtonType.Positive, "OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth, DatePicker.DateTime)));
            SetButton((int)DialogButtonType.Negative, "Cancel", null);
        }

        public DatePicker DatePicker { get; }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth, DateTime date) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; Date = date; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
            public DateTime Date { get; }
        }
    }
}
