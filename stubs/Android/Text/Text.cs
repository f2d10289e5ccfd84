// Stands in for Android.Text, Android.Text.Method and Android.Text.Style (Mono.Android): spannable text kept as
// plain text with its spans, input filters, input types and the text-change event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Java.Lang;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationUri = 16, TextVariationEmailAddress = 32, TextVariationPassword = 128, NumberVariationPassword = 16,
        NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextFlagCapSentences = 16384, TextFlagNoSuggestions = 524288,
    }

    public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }

    public enum JustificationMode { None = 0, InterWord = 1 }

    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }

    public interface ISpanned : ICharSequence { }

    public interface IEditable : ISpanned { }

    /// <summary>Text with spans (style objects over ranges); the text is what views show.</summary>
    public class SpannableString : Java.Lang.Object, ISpanned, IEnumerable<char>
    {
        protected string Value;
        readonly List<(object what, int start, int end)> _spans = new List<(object, int, int)>();

        public SpannableString(string source) { Value = source ?? ""; }
        public SpannableString(ICharSequence source) : this(source?.ToString()) { }

        public int Length() => Value.Length;
        public char CharAt(int index) => Value[index];
        /// <summary>
        /// The flags are dropped and the spans are never read back, so ToString and the views give
        /// only plain text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => _spans.Add((what, start, end));
        public override string ToString() => Value;
        public IEnumerator<char> GetEnumerator() => Value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SpannedString : SpannableString
    {
        public SpannedString(string source) : base(source) { }
    }

    public class SpannableStringBuilder : SpannableString, IEditable
    {
        public SpannableStringBuilder() : base("") { }
        public SpannableStringBuilder(string text) : base(text) { }
        public SpannableStringBuilder Append(string text) { Value += text; return this; }
        public SpannableStringBuilder Append(ICharSequence text) => Append(text?.ToString());
    }

    public static class Html
    {
        /// <summary>The text of an HTML fragment (line breaks kept, tags dropped, entities decoded).</summary>
        public static ISpanned FromHtml(string source)
        {
            // Unlike Android's Html.FromHtml, no style spans come out: bold, links and other tags
            // are only stripped.
            var text = Regex.Replace(source ?? "", @"<\s*br\s*/?>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            return new SpannedString(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")));
        }

        public static ISpanned FromHtml(string source, FromHtmlOptions flags) => FromHtml(source);
    }

    public interface IInputFilter
    {
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    /// <summary>Keeps at most Max characters.</summary>
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            // Unlike Android's LengthFilter, which steps back when the cut would split a surrogate
            // pair, the kept text here may end on half a pair.
            var keep = Max - (dest.Length() - (dend - dstart));
            if (keep >= end - start) return null;
            return new SpannableString(keep <= 0 ? "" : source.ToString().Substring(start, keep));
        }
    }

    /// <summary>
    /// Empty here, while Android's ITextWatcher declares BeforeTextChanged, OnTextChanged and
    /// AfterTextChanged.
    /// </summary>
    public interface ITextWatcher { }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener { }

    /// <summary>Accepts only the given characters (digits, and sign/decimal point when asked).</summary>
    public class DigitsKeyListener : Java.Lang.Object, IKeyListener
    {
        DigitsKeyListener(string accepted) { Accepted = accepted; }
        public string Accepted { get; }
        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
        public static DigitsKeyListener GetInstance(bool sign, bool @decimal) => new DigitsKeyListener("0123456789" + (sign ? "-+" : "") + (@decimal ? "." : ""));
    }

    public class PasswordTransformationMethod : Java.Lang.Object
    {
        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color) { ForegroundColor = color; }
        public ForegroundColorSpan(int color) : this(new Android.Graphics.Color(color)) { }
        public Android.Graphics.Color ForegroundColor { get; }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; }
    }

    public class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(string family) { Family = family; }
        public TypefaceSpan(Android.Graphics.Typeface typeface) { Family = typeface?.Family; }
        public string Family { get; }
    }
}
