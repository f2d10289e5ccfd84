using System.Reflection;
using System.ComponentModel;

namespace MelraTia.Core.HttpRequests.API.Extensions
{
    public static class EnumExtensions
    {
        //It can be used for any enumeration type
        public static string GetEnumDescription(object enumValue)
        {
            //Try to get the FieldInfo object for the enumerated value
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());

            //If we can't get the FieldInfo, an invalid enumValue has been passed
            if (fieldInfo != null)
            {
                //Try to get the DescriptionAttribute, which will be our enumerated value's description string
                var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);

                //If the DescriptionAttribute is present, will have something in the array
                if ((attributes != null) && (attributes.Length > 0))
                {
                    // Returns the first DescriptionAttribute found, including inherited ones.
                    return attributes[0].Description;
                }
            }
            // Null both for a value that is not a named member, such as a combined flag value, and
            // for a member without a description.
            return null;
        }
    }
}
