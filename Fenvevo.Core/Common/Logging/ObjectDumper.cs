/*
 * Turns any object into one line of text for logging by reflection. Simple values become their
 * ToString; other objects become their type name followed by each public instance property and its
 * value.
 */
using System.Collections;
using System.Reflection;
using System.Text;

namespace Fenvevo.Core.Common.Logging
{
    /// <summary>Writes an object's public properties as text for the log ("Name=Value; ...").</summary>
    public static class ObjectDumper
    {
        public static string Dump(object value)
        {
            if (value == null)
            {
                return "null";
            }
            // Strings, primitives and enums are written as themselves, without the type-name
            // wrapper; this also ends the recursion for list elements.
            if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value.ToString();
            }
            StringBuilder sb = new StringBuilder(value.GetType().Name).Append(" {");
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers need arguments to be read, so they are skipped.
                if (property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object item = property.GetValue(value, null);
                sb.Append(' ').Append(property.Name).Append('=');
                // Enumerable values other than strings are written element by element, each
                // through Dump. For example, a property Ids holding a List<int> of 1 and 2 gives "
                // Ids=[1, 2, ];".
                IEnumerable list = item as IEnumerable;
                if (list != null && !(item is string))
                {
                    sb.Append('[');
                    foreach (object element in list)
                    {
                        sb.Append(Dump(element)).Append(", ");
                    }
                    sb.Append(']');
                }
                else
                {
                    // Any other value, including a nested object, is written with its own ToString
                    // and is not dumped further; a null value appends nothing after the equals
                    // sign.
                    sb.Append(item);
                }
                sb.Append(';');
            }
            return sb.Append(" }").ToString();
        }
    }
}
