using System;
using Java.Interop;
using Java.Lang;

namespace Com.Google.Gson.Annotations
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Expose']"
    [global::Android.Runtime.Register ("com/google/gson/annotations/Expose", "", "Com.Google.Gson.Annotations.IExposeInvoker")]
    public interface IExpose : global::Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Expose']/method[@name='deserialize' and count(parameter)=0]"
        [global::Android.Runtime.Register ("deserialize", "()Z", "GetDeserializeHandler:Com.Google.Gson.Annotations.IExposeInvoker, BelraTor")]
        bool Deserialize ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Expose']/method[@name='serialize' and count(parameter)=0]"
        [global::Android.Runtime.Register ("serialize", "()Z", "GetSerializeHandler:Com.Google.Gson.Annotations.IExposeInvoker, BelraTor")]
        bool Serialize ();

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='JsonAdapter']"
    [global::Android.Runtime.Register ("com/google/gson/annotations/JsonAdapter", "", "Com.Google.Gson.Annotations.IJsonAdapterInvoker")]
    public interface IJsonAdapter : global::Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='JsonAdapter']/method[@name='nullSafe' and count(parameter)=0]"
        [global::Android.Runtime.Register ("nullSafe", "()Z", "GetNullSafeHandler:Com.Google.Gson.Annotations.IJsonAdapterInvoker, BelraTor")]
        bool NullSafe ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='JsonAdapter']/method[@name='value' and count(parameter)=0]"
        [global::Android.Runtime.Register ("value", "()Ljava/lang/Class;", "GetValueHandler:Com.Google.Gson.Annotations.IJsonAdapterInvoker, BelraTor")]
        Java.Lang.Class Value ();

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='SerializedName']"
    [global::Android.Runtime.Register ("com/google/gson/annotations/SerializedName", "", "Com.Google.Gson.Annotations.ISerializedNameInvoker")]
    public interface ISerializedName : global::Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='SerializedName']/method[@name='alternate' and count(parameter)=0]"
        [global::Android.Runtime.Register ("alternate", "()[Ljava/lang/String;", "GetAlternateHandler:Com.Google.Gson.Annotations.ISerializedNameInvoker, BelraTor")]
        string[] Alternate ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='SerializedName']/method[@name='value' and count(parameter)=0]"
        [global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "GetValueHandler:Com.Google.Gson.Annotations.ISerializedNameInvoker, BelraTor")]
        string Value ();

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Since']"
    [global::Android.Runtime.Register ("com/google/gson/annotations/Since", "", "Com.Google.Gson.Annotations.ISinceInvoker")]
    public interface ISince : global::Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Since']/method[@name='value' and count(parameter)=0]"
        [global::Android.Runtime.Register ("value", "()D", "GetValueHandler:Com.Google.Gson.Annotations.ISinceInvoker, BelraTor")]
        double Value ();

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Until']"
    [global::Android.Runtime.Register ("com/google/gson/annotations/Until", "", "Com.Google.Gson.Annotations.IUntilInvoker")]
    public interface IUntil : global::Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.gson.annotations']/interface[@name='Until']/method[@name='value' and count(parameter)=0]"
        [global::Android.Runtime.Register ("value", "()D", "GetValueHandler:Com.Google.Gson.Annotations.IUntilInvoker, BelraTor")]
        double Value ();

    }

}
