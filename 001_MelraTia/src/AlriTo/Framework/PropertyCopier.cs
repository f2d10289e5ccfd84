/*
 * Copy matches members by name and reads each source value. It passes the value through
 * TryConvert, which tries these steps in order: the value as it is, an enum or IConvertible
 * conversion, a list conversion, then a recursive Copy into a new instance. TryConvertList
 * converts each element through TryConvert, so nested objects and lists are copied at every depth.
 * A failed conversion skips only that member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace AlriTo.Core.Utils
{
    /// <summary>
    /// Copies the values of the parent's public properties and fields onto the child's members of
    /// the same name, between the app's data classes and the bank client's proxies. A value of
    /// another type is converted where it can be (numbers, text, enums, nullables), an object or a
    /// list of objects is copied into new instances of the child's types, and members found on
    /// one side only are left alone. A null parent or child copies nothing.
    /// </summary>
    public static class PropertyCopier
    {
        /// <summary>
        /// Members come from the runtime types of the two objects, not from TParent and TChild.
        /// </summary>
        public static void Copy<TParent, TChild>(TParent parent, TChild child)
        {
            if (parent == null || child == null)
                return;
            // Grouping by name keeps the first member when a name occurs twice, such as a property
            // hidden with new. Without the grouping, ToDictionary would throw on the duplicate
            // key.
            var sources = Members(parent.GetType()).Where(m => CanRead(m)).GroupBy(m => m.Name).ToDictionary(g => g.Key, g => g.First());
            // Read-only properties and readonly or const fields are never written.
            foreach (var target in Members(child.GetType()).Where(CanWrite))
            {
                if (!sources.TryGetValue(target.Name, out var source))
                    continue;
                // When the conversion fails, the target keeps its current value.
                if (TryConvert(GetValue(source, parent), TypeOf(target), out var value))
                    SetValue(target, child, value);
            }
        }

        /// <summary>
        /// Indexers are left out because they need arguments to be read or written.
        /// </summary>
        static IEnumerable<MemberInfo> Members(Type type) =>
            type.GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0);

        static bool CanRead(MemberInfo m) => m is FieldInfo || ((PropertyInfo)m).CanRead;

        /// <summary>
        /// A property with a private setter, such as { get; private set; }, is skipped.
        /// </summary>
        static bool CanWrite(MemberInfo m) => m is FieldInfo f ? !f.IsInitOnly && !f.IsLiteral : ((PropertyInfo)m).CanWrite && ((PropertyInfo)m).SetMethod.IsPublic;

        static Type TypeOf(MemberInfo m) => m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;

        static object GetValue(MemberInfo m, object o) => m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o);

        static void SetValue(MemberInfo m, object o, object value)
        {
            if (m is FieldInfo f) f.SetValue(o, value);
            else ((PropertyInfo)m).SetValue(o, value);
        }

        static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            var plain = Nullable.GetUnderlyingType(type) ?? type;
            // Null is set only on reference types and nullables. For a plain value type such as
            // int, the member is left unchanged rather than set to its default.
            if (value == null)
                return !type.IsValueType || plain != type;
            // A value that already fits is passed as the same reference, so objects and lists that
            // match are shared, not copied.
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                if (plain.IsEnum)
                {
                    // Text is parsed ignoring case, so "active" gives Active. A number is
                    // converted by value, so 2 gives the enum value 2 even if no member has it.
                    result = value is string text ? Enum.Parse(plain, text, true) : Enum.ToObject(plain, Convert.ToInt64(value, CultureInfo.InvariantCulture));
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(plain))
                {
                    // An enum source goes through its long value first, so an enum becomes its
                    // number in an int. Text is parsed with the invariant culture, so "1.5" gives
                    // 1.5 whatever the device's culture.
                    result = Convert.ChangeType(value is Enum ? Convert.ToInt64(value) : value, plain, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                // These four exceptions all mean "cannot convert", so the member is skipped.
                return false;
            }
            // Strings are left out here because they are also enumerables of chars.
            if (value is IEnumerable items && !(value is string))
                return TryConvertList(items, type, out result);
            // Only classes with a public parameterless constructor can be built; GetConstructor
            // with Type.EmptyTypes finds public ones only.
            if (plain.IsClass && plain != typeof(string) && plain.GetConstructor(Type.EmptyTypes) != null)
            {
                result = Activator.CreateInstance(plain);
                Copy(value, result);
                return true;
            }
            return false;
        }

        static bool TryConvertList(IEnumerable items, Type type, out object result)
        {
            result = null;
            // The element type comes from the array or from the first generic argument, e.g.
            // List<Account> gives Account.
            var element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : null;
            if (element == null)
                return false;
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            foreach (var item in items)
            {
                // One element that fails to convert fails the whole list, so the target keeps its
                // old value.
                if (!TryConvert(item, element, out var converted))
                    return false;
                list.Add(converted);
            }
            // Arrays get a copy of the list. Other targets must accept a List<T>, such as IList<T>
            // or IEnumerable<T>; a type derived from List<T> does not, so it gets false.
            if (type.IsArray)
            {
                var array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                result = array;
            }
            else if (type.IsAssignableFrom(list.GetType()))
                result = list;
            else
                return false;
            return true;
        }
    }
}
