// Stands in for Android.Widget.TextView, EditText, Button and the compound buttons (Mono.Android): text, hint,
// checked state and input filters are kept, and setting them raises the text and checked-change events.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    /// <summary>
    /// Text widgets keep text, hint, checked state and input filters as plain fields; setting text
    /// runs it through each filter in turn, then raises before, on and after text-changed around
    /// storing it.
    /// </summary>
    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4 }

    public class TextView : View
    {
        ICharSequence _text = new SpannableString("");
        IInputFilter[] _filters = new IInputFilter[0];

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text
        {
            get => _text.ToString();
            set => TextFormatted = new SpannableString(value ?? "");
        }

        /// <summary>Sets the text through the input filters and raises before/on/after text-changed.</summary>
        public ICharSequence TextFormatted
        {
            get => _text;
            set => SetText(value, false);
        }

        /// <summary>
        /// A keyboard's edit names only the changed span: text typed at the end of what is there comes as an insert at
        /// the old end, as on a phone; a set from code names the whole text.
        /// </summary>
        internal void SetText(ICharSequence value, bool typed)
        {
            var text = value ?? new SpannableString("");
            var old = _text.ToString();
            foreach (var f in _filters)
                text = f.FilterFormatted(text, 0, text.Length(), new SpannedString(old), 0, old.Length) ?? text;
            var now = text.ToString();
            var start = typed && now.StartsWith(old, StringComparison.Ordinal) ? old.Length : 0;
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(new SpannableString(old), start, old.Length - start, now.Length - start));
            _text = text;
            TextChanged?.Invoke(this, new TextChangedEventArgs(new SpannableString(now), start, old.Length - start, now.Length - start));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new SpannableStringBuilder(now)));
        }

        public int Length() => _text.Length();
        public string Hint { get; set; }
        public InputTypes InputType { get; set; }
        public IKeyListener KeyListener { get; set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; } = 14f;
        public Typeface Typeface { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public int CompoundDrawablePadding { get; set; }
        public JustificationMode JustificationMode { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Color CurrentTextColor { get; private set; }
        public int MaxLines { get; set; }
        public ImeAction ImeOptions { get; set; }
        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(int resId) => Text = Resources.GetText(resId);
        public void Append(string text) => Text = Text + text;
        public void Append(ICharSequence text) => Text = Text + text;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// The unit is ignored and the size stored as given; Android converts it by the unit, so
        /// TextSize reads back in pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        /// <summary>
        /// The style is ignored; Android applies it, faking bold or italic when the typeface lacks
        /// them.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) => CompoundDrawables = new[] { left, top, right, bottom };
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
            => CompoundDrawables = new[] { left, top, right, bottom }.Select(r => r == 0 ? null : (Drawable)new ResourceDrawable(r)).ToArray();
        public void SetFilters(IInputFilter[] filters) => _filters = filters ?? new IInputFilter[0];
        public IInputFilter[] GetFilters() => _filters;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetLines(int lines) => MaxLines = lines;

        Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

        /// <summary>Raises EditorAction as the keyboard's action key does; true if a handler took it.</summary>
        public bool OnEditorAction(ImeAction actionId)
        {
            // Without a handler nothing happens; Android then performs the default action, such as
            // moving focus for Next or hiding the keyboard for Done.
            if (EditorAction == null) return false;
            var args = new EditorActionEventArgs(true, actionId, null);
            EditorAction(this, args);
            return args.Handled;
        }

        internal override bool OnKeyDownInternal(KeyEvent e)
            => e.KeyCode == Keycode.Enter && OnEditorAction(ImeOptions == ImeAction.Unspecified ? ImeAction.Done : ImeOptions);

        protected internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.GetAttributeValue("text") is string text) Text = Resources.ResolveText(text);
            if (attrs.GetAttributeValue("hint") is string hint) Hint = Resources.ResolveText(hint);
            if (attrs.GetAttributeValue("maxLength") is string max && int.TryParse(max, out var n))
                SetFilters(new IInputFilter[] { new InputFilterLengthFilter(n) });
        }

        public override string ToString() => Text;

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; FocusableInTouchMode = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; FocusableInTouchMode = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }

        public event EventHandler<HoverEventArgs> Hover;

        /// <summary>
        /// An index past the end is clamped to the length, and the two-argument form checks
        /// nothing; Android throws IndexOutOfBoundsException for positions outside the text.
        /// </summary>
        public void SetSelection(int index) { SelectionStart = SelectionEnd = Math.Min(index, Length()); }
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }

        public virtual bool OnKeyPreIme(Keycode keyCode, KeyEvent e) => false;

        internal void RaiseHover(MotionEvent e) => Hover?.Invoke(this, new HoverEventArgs(true, e));

        public class HoverEventArgs : EventArgs
        {
            public HoverEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(this, value));
            }
        }

        public void Toggle() => Checked = !Checked;

        /// <summary>A click toggles the button before the click handlers run, as on Android.</summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            // Always true; Android returns whether a click listener ran.
            return true;
        }

        protected internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (attrs.GetAttributeValue("checked") == "true") _checked = true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(CompoundButton buttonView, bool isChecked) { ButtonView = buttonView; IsChecked = isChecked; }
            public CompoundButton ButtonView { get; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool ShowText { get; set; }
        public Drawable ThumbDrawable { get; set; } = new ColorDrawable(Color.White);
        public Drawable TrackDrawable { get; set; } = new ColorDrawable(Color.White);
        public void JumpDrawablesToCurrentState() { }
    }
}
