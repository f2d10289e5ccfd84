// Stands in for Android.Util (Mono.Android): the attribute set of a layout element, display metrics, unit
// conversion, logging and the Android runtime exceptions.
using System;

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
        int AttributeCount { get; }
    }

    public static class AttributeSetExtensions
    {
        /// <summary>An attribute by its name without prefix ("id" for android:id).</summary>
        public static string GetAttributeValue(this IAttributeSet attrs, string name) => attrs.GetAttributeValue(null, name);
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3 }

    /// <summary>The screen of the stand-in phone: 1080×1920 pixels at density 2.625 (a 420 dpi phone).</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2.625f;
        public float ScaledDensity { get; set; } = 2.625f;
        public int DensityDpi { get; set; } = 420;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.DensityDpi / 72f,
            _ => value,
        };
    }

    public static class Log
    {
        public static int Error(string tag, string msg) { Console.Error.WriteLine("E/" + tag + ": " + msg); return 0; }
    }

    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message) { }
    }

    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
