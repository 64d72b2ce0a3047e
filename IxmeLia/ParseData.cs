using System;
using System.Globalization;
using System.Reflection;

namespace IxmeLia
{
    /// <summary>
    /// Moves a public field to and from its text in a parameter file, by the field's name and a
    /// format code from the classes' Mapping tables: S string, I int, B int flag ("1"/"0"),
    /// F3/F6/F8 fixed decimals with '.'. A name that is no field and ends in a digit indexes a
    /// double[] field (BodyLength2 is BodyLength[2]).
    /// </summary>
    public class ParseData
    {
        public static void FromString(object target, string fieldName, string text, string format)
        {
            int index;
            FieldInfo f = FindField(target, fieldName, out index);
            if (index >= 0)
                ((double[])f.GetValue(target))[index] = ParseXML.GetDouble(text);
            else if (f.FieldType == typeof(string))
                f.SetValue(target, text);
            else if (f.FieldType == typeof(int))
                f.SetValue(target, format.StartsWith("F") ? (int)ParseXML.GetDouble(text) : int.Parse(text.Trim(), CultureInfo.InvariantCulture));
            else
                f.SetValue(target, ParseXML.GetDouble(text));
        }

        public static string ToString(object source, string fieldName, string xmlTag, string format)
        {
            int index;
            FieldInfo f = FindField(source, fieldName, out index);
            object value = index >= 0 ? ((double[])f.GetValue(source))[index] : f.GetValue(source);
            if (value is string)
                return ((string)value);
            double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (format == "B")
                return (d != 0 ? "1" : "0");
            if (format.StartsWith("F"))
                return (d.ToString(format, CultureInfo.InvariantCulture));
            return (Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static FieldInfo FindField(object o, string fieldName, out int index)
        {
            index = -1;
            FieldInfo f = o.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
            if (f == null && fieldName.Length > 1 && char.IsDigit(fieldName[fieldName.Length - 1]))
            {
                index = fieldName[fieldName.Length - 1] - '0';
                f = o.GetType().GetField(fieldName.Substring(0, fieldName.Length - 1), BindingFlags.Public | BindingFlags.Instance);
            }
            if (f == null)
                throw new ArgumentException("No field " + fieldName);
            return (f);
        }
    }
}
