using System;
using System.Globalization;

namespace IxmeLia
{
    /// <summary>
    /// Reads numbers from XML text.
    /// </summary>
    public class ParseXML
    {
        /// <summary>
        /// Parses a number written with '.' or ',' as the decimal mark, whatever the thread's
        /// culture. Throws FormatException on empty or bad text, which the callers catch.
        /// </summary>
        public static double GetDouble(string text)
        {
            return (double.Parse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture));
        }
    }
}
