using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Common
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation.common']/interface[@name='Store']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/common/Store", "", "IO.Nlopez.Smartlocation.Common.IStoreInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface IStore : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.common']/interface[@name='Store']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Handler:IO.Nlopez.Smartlocation.Common.IStoreInvoker, BelraTor")]
        global::Java.Lang.Object Get (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.common']/interface[@name='Store']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [global::Android.Runtime.Register ("put", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPut_Ljava_lang_String_Ljava_lang_Object_Handler:IO.Nlopez.Smartlocation.Common.IStoreInvoker, BelraTor")]
        void Put (string p0, global::Java.Lang.Object p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.common']/interface[@name='Store']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:IO.Nlopez.Smartlocation.Common.IStoreInvoker, BelraTor")]
        void Remove (string p0);

    }

}
