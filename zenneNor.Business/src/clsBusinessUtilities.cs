using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    #region Extension for Byte

    /// <summary>
    /// Defines the <see cref="ByteExtensions" />.
    /// </summary>
    internal static class ByteExtensions
    {
        /// <summary>
        /// Gets the bit.
        /// </summary>
        /// <param name="value">Der <see cref="byte"/>.</param>
        /// <param name="index">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        private static bool GetBit(byte value, int index)
        {
            if (index < 0 || index > 7)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException($"Index ({index}) liegt ausserhalb des Wertebereichs (0 bis 7)."), $"{nameof(ByteExtensions)}.{nameof(GetBit)}");
            }

            // Index 0 is the most significant bit, so index 0 tests 0x80 and index 7 tests 0x01.
            int shift = 7 - index;
            byte getbit = Convert.ToByte(1 << shift);

            return Convert.ToBoolean(value & getbit);
        }

        /// <summary>
        /// Gets the bits.
        /// </summary>
        /// <param name="values">Der <see cref="byte[]"/>.</param>
        /// <returns>Der <see cref="byte[]"/>.</returns>
        internal static byte[] GetBits(this byte[] values)
        {
            if (values == null)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der angegebene roh Wert ist nicht initialisiert."), $"{nameof(ByteExtensions)}.{nameof(GetBits)}");
            }

            // Every input byte expands to eight entries, each 0 or 1, laid out most significant
            // bit first; for example 0xA0 becomes 1,0,1,0,0,0,0,0. An empty input gives an empty
            // result.
            byte[] result = new byte[values.Length * 8];
            int counter = 0;
            foreach (byte value in values)
            {
                for (byte byteOffset = 0; byteOffset < 8; byteOffset++)
                {
                    result[counter + byteOffset] = Convert.ToByte(ByteExtensions.GetBit(value, byteOffset));
                }

                counter += 8;
            }

            return result;
        }

        /// <summary>
        /// Gets the bits.
        /// </summary>
        /// <param name="value">Der <see cref="byte"/>.</param>
        /// <param name="length">Der <see cref="byte"/>.</param>
        /// <returns>Der <see cref="byte[]"/>.</returns>
        internal static byte[] GetBits(this byte value, byte length)
        {
            // The array is allocated before the range check, so a length of 0 gives an empty array
            // and then the throw.
            byte[] values = new byte[length];
            if (length < 1 || length > 8)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException($"Die Zahl der Bits ({length}), die gelesen werden müssen, liegt ausserhalb des Wertebereichs (1 bis 8)."), $"{nameof(ByteExtensions)}.{nameof(GetBits)}");
            }

            // The low `length` bits are read, and the result holds them most significant first.
            // For example value 0x05 with length 3 reads bits 5, 6 and 7 and gives 1,0,1.
            byte location = 7;
            while (length > 0)
            {
                length--;
                values[length] = Convert.ToByte(GetBit(value, location));
                location--;
            }

            return values;
        }

        /// <summary>
        /// Converts to byte.
        /// </summary>
        /// <param name="values">Der <see cref="byte[]"/>.</param>
        /// <returns>Der <see cref="byte"/>.</returns>
        private static byte ConvertToByte(byte[] values)
        {
            byte result = 0;

            if (values == null)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Das angegebene BitArray ist nicht initialisiert."), $"{nameof(ByteExtensions)}.{nameof(ConvertToByte)}");
            }

            // Only up to eight entries fit into one byte; fewer is allowed and leaves the high
            // bits zero.
            if (values.Length > 8)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Das angegebene BitArray enthält mehr als 8 Elemente."), $"{nameof(ByteExtensions)}.{nameof(ConvertToByte)}");
            }

            // Entry i sets bit i, so index 0 is the least significant bit here. This is the
            // reverse of GetBit's order, and callers reverse their slice before calling.
            for (byte i = 0; i < values.Length; i++)
            {
                if (Convert.ToBoolean(values[i]))
                {
                    result |= (byte)(1 << i);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the value from bits.
        /// </summary>
        /// <param name="values">Der <see cref="byte[]"/>.</param>
        /// <param name="offset">Der <see cref="int"/>.</param>
        /// <param name="length">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="byte"/>.</returns>
        internal static byte GetValueFromBits(this byte[] values, int offset, int length)
        {
            if (values == null)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der BitArray ist nicht initialisiert."), $"{nameof(ByteExtensions)}.{nameof(GetValueFromBits)}");
            }

            // A negative length is not caught here; it fails later inside Extract.
            if (offset < 0 || offset + length > values.Length)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException($"Es kann kein Wert aus dem BitArray ermittelt werden ({offset} + {length} > {values.Length})."), $"{nameof(ByteExtensions)}.{nameof(GetValueFromBits)}");
            }

            byte[] bitsExtract = zenneNor.Business.BusinessUtilities.Extract(values, offset, length);
            // The slice is stored most significant bit first and ConvertToByte expects least
            // significant first, so reversing it makes 1,0,1 come out as 5.
            Array.Reverse(bitsExtract);

            return ConvertToByte(bitsExtract);
        }

        /// <summary>
        /// Gets the values from bits.
        /// </summary>
        /// <param name="values">Der <see cref="byte[]"/>.</param>
        /// <returns>Der <see cref="byte[]"/>.</returns>
        internal static byte[] GetValuesFromBits(this byte[] values)
        {
            if (values == null)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der BitArray ist nicht initialisiert."), $"{nameof(ByteExtensions)}.{nameof(GetValuesFromBits)}");
            }

            // The length must be a multiple of 8; for example 12 bits gives 1.5 and throws, while
            // 16 bits gives two bytes.
            if (!BusinessUtilities.IsWholeNumber((decimal)values.Length / 8))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException($"Es können nicht alle byte-Werte aus dem BitArray ermittelt werden, da die BitArray-Länge geteilt durch 8 keine Ganzzahl ergibt ({values.Length} / 8 )."), $"{nameof(ByteExtensions)}.{nameof(GetValuesFromBits)}");
            }

            int nrValues = values.Length / 8;
            byte[] result = new byte[nrValues];
            for (int i = 0; i < nrValues; i++)
            {
                // Each group of eight entries is read starting at i*8, so this reverses
                // GetBits(byte[]) exactly.
                result[i] = ByteExtensions.GetValueFromBits(values, (i * 8), 8);
            }

            return result;
        }
    }

    #endregion

    #region Helper for Business Classes

    /// <summary>
    /// Defines the <see cref="BusinessUtilities" />.
    /// </summary>
    public static class BusinessUtilities
    {
        /// <summary>
        /// Converts the path string to list.
        /// </summary>
        /// <param name="path">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="List{string}"/>.</returns>
        public static List<string> ConvertPathStringToList(string path)
        {
            return ConvertDelimiterSeparatedValuesToList(path, '/');
        }

        /// <summary>
        /// Gets the parent path.
        /// </summary>
        /// <param name="path">Der <see cref="string"/>.</param>
        /// <param name="delimiter">Der <see cref="char"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        internal static string GetParentPath(string path, char delimiter)
        {
            string currentParentPath = string.Empty;
            List<string> currentPath = ConvertDelimiterSeparatedValuesToList(path, delimiter);
            // The last segment is dropped and the rest are joined again; "a/b/c" gives "a/b", and
            // a path with no delimiter gives an empty string.
            for (int i = 0; i < currentPath.Count - 1; i++)
            {
                // A segment that is empty or whitespace at the start adds no delimiter, so "/a/b"
                // gives "a" and not "/a".
                if (!string.IsNullOrWhiteSpace(currentParentPath))
                {
                    currentParentPath += Convert.ToString(delimiter);
                }

                currentParentPath += currentPath[i];
            }

            return currentParentPath;
        }

        /// <summary>
        /// Converts the delimiter separated values to list.
        /// </summary>
        /// <param name="values">Der <see cref="string"/>.</param>
        /// <param name="delimiter">Der <see cref="char"/>.</param>
        /// <returns>Der <see cref="List{string}"/>.</returns>
        public static List<string> ConvertDelimiterSeparatedValuesToList(this string values, char delimiter)
        {
            List<string> result = new List<string>();
            // Null, empty or whitespace input gives an empty list, not a list holding one empty
            // string.
            if (!string.IsNullOrWhiteSpace(values))
            {
                // Empty segments are kept, so "a,,b" gives three entries.
                foreach (string value in values.Split(delimiter))
                {
                    result.Add(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the list path to string.
        /// </summary>
        /// <param name="path">Der <see cref="List{string}"/>.</param>
        /// <param name="delimiter">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string ConvertListPathToString(List<string> path, string delimiter)
        {
            string result = string.Empty;
            path.ForEach(k => result += $"{k}{delimiter}");
            // Exactly one trailing character is cut, so this expects a one-character delimiter. An
            // empty list makes Substring(0, -1) throw.
            result = result.Substring(0, result.Length - 1);

            return result;
        }

        /// <summary>
        /// Converts the comma separated values to list.
        /// </summary>
        /// <param name="values">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="List{string}"/>.</returns>
        public static List<string> ConvertCommaSeparatedValuesToList(string values)
        {
            List<string> result = new List<string>();
            if (!string.IsNullOrWhiteSpace(values))
            {
                // Every bracket is removed, not only the outer ones, so "[1],[2]" becomes "1,2"
                // before the split.
                values = values.Replace("[", "");
                values = values.Replace("]", "");

                result = ConvertDelimiterSeparatedValuesToList(values, ',');
            }

            return result;
        }

        /// <summary>
        /// Converts the comma separated values to list2.
        /// </summary>
        /// <param name="values">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="List{string}"/>.</returns>
        private static List<string> ConvertCommaSeparatedValuesToList2(string values)
        {
            List<string> result = new List<string>();
            if (!string.IsNullOrWhiteSpace(values))
            {
                // The split is on the exact sequence "],[", so "[1.5],[2]" gives "[1.5" and "2]".
                // A plain comma inside a value stays in that value.
                foreach (string value in values.Split(new string[] { "],[" }, StringSplitOptions.None))
                {
                    result.Add(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the comma separated values to list floats.
        /// </summary>
        /// <param name="values">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="List{float}"/>.</returns>
        internal static List<float> ConvertCommaSeparatedValuesToListFloats(string values)
        {
            List<float> result = new List<float>();
            List<string> names = ConvertCommaSeparatedValuesToList2(values);
            if (names.Count > 0)
            {
                // Only the first entry can still start with "[" and only the last can still end
                // with "]". For example "[1],[2],[3]" gives the floats 1, 2 and 3.
                names[0] = names[0].Replace("[", "");
                names[names.Count - 1] = names[names.Count - 1].Replace("]", "");
                // Convert.ToSingle parses in the current culture, so the decimal separator in the
                // text has to match it.
                names.ForEach(k => result.Add(Convert.ToSingle(k)));
            }

            return result;
        }

        /// <summary>
        /// Converts the to comma separated values.
        /// </summary>
        /// <param name="value1">Der <see cref="byte"/>.</param>
        /// <param name="value2">Der <see cref="byte"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string ConvertToCommaSeparatedValues(byte value1, byte value2)
        {
            return $"[{Convert.ToString(value1)}],[{Convert.ToString(value2)}]";
        }

        /// <summary>
        /// Ändert to comma separated values.
        /// </summary>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <param name="values">Der <see cref="string"/>.</param>
        internal static void AddValueToCommaSeparatedValues(string value, ref string values)
        {
            if (!string.IsNullOrWhiteSpace(values))
            {
                // Entries are joined with "," and each is wrapped in brackets, so the output can
                // be parsed again with the "],[" split.
                values += ",";
            }

            //for lnsextension like scope which are boolean
            if (value.ToLower().Equals(bool.TrueString.ToLower()))
            {
                value = "1";
            }
            else if (value.ToLower().Equals(bool.FalseString.ToLower()))
            {
                value = "0";
            }

            values += $"[{value}]";
        }

        /// <summary>
        /// Gets the value from comma separated values.
        /// </summary>
        /// <param name="values">Der <see cref="string"/>.</param>
        /// <param name="item">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="object"/>.</returns>
        internal static object GetValueFromCommaSeparatedValues(string values, int item)
        {
            object result = null;
            List<string> value = ConvertCommaSeparatedValuesToList2(values);
            // An index past the end gives null instead of throwing. The value is parsed as float
            // in the current culture.
            if (value.Count > item)
            {
                result = Convert.ToSingle(value[item].Replace("[", "").Replace("]", ""));
            }

            return result;
        }

        /// <summary>
        /// Gets the fractional part length.
        /// </summary>
        /// <param name="value">Der <see cref="float"/>.</param>
        /// <returns>Der <see cref="byte"/>.</returns>
        private static byte GetFractionalPartLength(float value)
        {
            string strValue = value.ToString();

            // The float is formatted and the separator searched with the current culture, so the
            // count follows what ToString shows; 2.25 gives 2, and 1E-05 gives 0 because there is
            // no separator.
            int decimalSeparator = strValue.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            if (decimalSeparator > 0)
            {
                return Convert.ToByte(strValue.Substring(decimalSeparator + 1).Length);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the max fractional part length.
        /// </summary>
        /// <param name="value1">Der <see cref="float"/>.</param>
        /// <param name="value2">Der <see cref="float"/>.</param>
        /// <param name="value3">Der <see cref="float"/>.</param>
        /// <returns>Der <see cref="byte"/>.</returns>
        public static byte GetMaxFractionalPartLength(float value1, float value2, float value3)
        {
            byte result = GetFractionalPartLength(value1);

            byte value2Length = GetFractionalPartLength(value2);
            if (result < value2Length)
            {
                result = value2Length;
            }

            byte value3Length = GetFractionalPartLength(value3);
            // The result is the largest of the three lengths; for example 0.5, 1.25 and 3 give 2.
            if (result > value3Length)
            {
                return result;
            }

            return value3Length;
        }

        /// <summary>
        /// Determines whether equal to.
        /// </summary>
        /// <param name="value1">Der <see cref="object"/>.</param>
        /// <param name="value2">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        internal static bool IsEqualTo(object value1, object value2)
        {
            bool result = true;

            if (value1 == null && value2 == null)
            {
                result = true;
            }
            else if (value1 == null || value2 == null)
            {
                result = false;
            }
            else if (value1.GetType().Equals(typeof(byte[])))
            {
                byte[] bytes1 = (byte[])value1;
                byte[] bytes2 = value2 as byte[];
                result = bytes2 != null && bytes1.Length == bytes2.Length;

                for (int i = 0; result && i < bytes1.Length; i++)
                {
                    if (!bytes1[i].Equals(bytes2[i]))
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                // Other types are compared through their string form, so the integer 1 and the
                // string "1" count as equal.
                result = value1.ToString().Equals(value2.ToString());
            }

            return result;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="value">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="object"/>.</returns>
        internal static object GetValue(object value)
        {
            if (value != null && value.GetType().Equals(typeof(byte[])))
            {
                // Byte arrays are cloned so the caller cannot change the original's contents; any
                // other type is returned as is.
                byte[] result = (byte[])((byte[])value).Clone();

                return result;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Combines the.
        /// </summary>
        /// <param name="value1">Der <see cref="byte[]"/>.</param>
        /// <param name="value2">Der <see cref="byte[]"/>.</param>
        /// <returns>Der <see cref="byte[]"/>.</returns>
        internal static byte[] Combine(byte[] value1, byte[] value2)
        {
            byte[] result = new byte[value1.Length + value2.Length];
            Buffer.BlockCopy(value1, 0, result, 0, value1.Length);
            Buffer.BlockCopy(value2, 0, result, value1.Length, value2.Length);

            return result;
        }

        /// <summary>
        /// Ruft Extract ab.
        /// </summary>
        /// <param name="value">Der <see cref="byte[]"/>.</param>
        /// <param name="offset">Der <see cref="int"/>.</param>
        /// <param name="count">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="byte[]"/>.</returns>
        internal static byte[] Extract(byte[] value, int offset, int count)
        {
            byte[] result = new byte[count];
            Buffer.BlockCopy(value, offset, result, 0, count);

            return result;
        }

        /// <summary>
        /// Determines whether whole number.
        /// </summary>
        /// <param name="value">Der <see cref="decimal"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        internal static bool IsWholeNumber(decimal value)
        {
            // Math.Round uses banker's rounding, but for an exact test that does not matter: only
            // a value with no fraction equals its rounded value.
            return Math.Round(value) == value;
        }

        /// <summary>
        /// Closes the application.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        public static void CloseApplication(object baseTechObject)
        {
            BaseLNSApplication process = baseTechObject as BaseLNSApplication;
            process?.Close();
        }

        /// <summary>
        /// Gets the current mode.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="BusinessEnums.Mode"/>.</returns>
        public static BusinessEnums.Mode GetCurrentMode(object baseTechObject)
        {
            BusinessEnums.Mode result = BusinessEnums.Mode.Undefined;

            BaseLNSSession session = baseTechObject as BaseLNSSession;
            if (session != null)
            {
                result = BusinessEnums.ToMode(((ILcaSystem)session.System).MgmtMode);
            }

            return result;
        }

        /// <summary>
        /// Gets the base tech summary.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string GetBaseTechSummary(object baseTechObject)
        {
            string result = string.Empty;

            BaseLNSApplication process = baseTechObject as BaseLNSApplication;
            if (process != null)
            {
                result = $"Echelon LNS Server {process.GetLNSServerVersion()}";
            }

            return result;
        }

        /// <summary>
        /// Splits the on capitals.
        /// </summary>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        internal static string SplitOnCapitals(string value)
        {
            // A space goes between an uppercase letter and a following capitalised word, before
            // any capital that follows a non-capital, and between a letter and a non-letter;
            // "NVTypeValue1" gives "NV Type Value 1".
            Regex regex = new Regex(@"
                                (?<=[A-Z])(?=[A-Z][a-z]) |
                                 (?<=[^A-Z])(?=[A-Z]) |
                                 (?<=[A-Za-z])(?=[^A-Za-z])", RegexOptions.IgnorePatternWhitespace);

            value = regex.Replace(value, " ");

            return value;
        }

        /// <summary>
        /// Merges the dictionaries.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <typeparam name="K">.</typeparam>
        /// <param name="value1">Der <see cref="Dictionary{T, K}"/>.</param>
        /// <param name="value2">Der <see cref="Dictionary{T, K}"/>.</param>
        /// <returns>Der <see cref="Dictionary{T, K}"/>.</returns>
        public static Dictionary<T, K> MergeDictionaries<T, K>(Dictionary<T, K> value1, Dictionary<T, K> value2)
        {
            // Keys already in value1 win; value2 adds only the keys that are missing. The result
            // is a new dictionary and both inputs stay unchanged.
            return value1.Concat(value2.Where(k => !value1.ContainsKey(k.Key))).ToDictionary(k => k.Key, k => k.Value);
        }

        /// <summary>
        /// Gets the object header info.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="List{string}"/>.</returns>
        public static List<string> GetObjectHeaderInfo(object baseTechObject)
        {
            List<string> result = null;

            BaseLNSSession session = baseTechObject as BaseLNSSession;
            if (session != null)
            {
                result = session.ToInfo();
            }

            return result;
        }

        /// <summary>
        /// Determines whether current device reachable.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        public static bool IsCurrentDeviceReachable(object baseTechObject)
        {
            bool result = false;

            BaseLNSSession session = baseTechObject as BaseLNSSession;
            if (session != null)
            {
                result = session.DeviceIsReachable;
            }

            return result;
        }

        /// <summary>
        /// Gets the current device name.
        /// </summary>
        /// <param name="baseTechObject">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string GetCurrentDeviceName(object baseTechObject)
        {
            string result = string.Empty;

            BaseLNSSession session = baseTechObject as BaseLNSSession;
            if (session != null)
            {
                result = session.DeviceName;
            }

            return result;
        }

        /// <summary>
        /// Determines whether date time between.
        /// </summary>
        /// <param name="value">Der <see cref="DateTime"/>.</param>
        /// <param name="from">Der <see cref="DateTime"/>.</param>
        /// <param name="to">Der <see cref="DateTime"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        internal static bool IsDateTimeBetween(DateTime value, DateTime from, DateTime to)
        {
            return value >= from && value <= to;
        }

        /// <summary>
        /// Determines whether boolean true.
        /// </summary>
        /// <param name="value">Der <see cref="XAttribute"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        internal static bool IsBooleanTrue(XAttribute value)
        {
            // A missing attribute or whitespace counts as false. Text that is not a boolean makes
            // Convert.ToBoolean throw.
            return value != null && !string.IsNullOrWhiteSpace(value.Value) && Convert.ToBoolean(value.Value);
        }

        /// <summary>
        /// Changes to nv types.
        /// </summary>
        /// <param name="nvTypes">Der <see cref="Dictionary{string, string}"/>.</param>
        /// <param name="businessObject">Der <see cref="object"/>.</param>
        /// <param name="resourceFileScopes">Der <see cref="XElement"/>.</param>
        public static void ChangeToNVTypes(Dictionary<string, string> nvTypes, object businessObject, XElement resourceFileScopes)
        {
            bool changeType = false;
            foreach (KeyValuePair<string, string> conversion in nvTypes)
            {
                if (!string.IsNullOrWhiteSpace(conversion.Value))
                {
                    // Any failure while reading the property, such as no property of that name or
                    // a null value, is swallowed and leaves changeType false, so nothing is
                    // changed.
                    changeType = false;
                    try
                    {
                        changeType = !businessObject.GetType().GetProperty(conversion.Key).GetValue(businessObject, null).Equals(conversion.Value);
                    }
                    // nolint: empty_general_catch_clause
                    catch
                    {
                    }

                    if (changeType)
                    {
                        // The method named Change plus the key is called only if it exists, with
                        // the new value and the scopes element as its two arguments.
                        MethodInfo methodInfo = businessObject.GetType().GetMethod($"Change{conversion.Key}");
                        if (methodInfo != null)
                        {
                            methodInfo.Invoke(businessObject, new object[] { conversion.Value, resourceFileScopes });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the instance of business class.
        /// </summary>
        /// <param name="className">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="object"/>.</returns>
        public static object CreateInstanceOfBusinessClass(string className)
        {
            // The type is looked up by its short name in this assembly only; First throws when
            // nothing matches, and the first match is used if the name is not unique.
            var type = Assembly.GetExecutingAssembly().GetTypes().First(t => t.Name == className);
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Clones the object.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="obj">Der <see cref="T"/>.</param>
        /// <returns>Der <see cref="T"/>.</returns>
        public static T CloneObject<T>(this T obj) where T : class
        {
            if (obj == null)
            {
                return default(T);
            }

            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // original.
            MethodInfo method = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
            {
                return (T)method.Invoke(obj, null);
            }

            return default(T);
        }

        // extension methods
        /// <summary>
        /// The In.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="t">Der <see cref="T"/>.</param>
        /// <param name="values">Der <see cref="T[]"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        public static bool In<T>(this T t, params T[] values) =>
            Enumerable.Contains(values, t);

        // replacement method
        /// <summary>
        /// The Except.
        /// </summary>
        /// <typeparam name="TA">.</typeparam>
        /// <typeparam name="TB">.</typeparam>
        /// <typeparam name="TK">.</typeparam>
        /// <param name="a">Der <see cref="IEnumerable{TA}"/>.</param>
        /// <param name="b">Der <see cref="IEnumerable{TB}"/>.</param>
        /// <param name="selectKeyA">Der <see cref="Func{TA, TK}"/>.</param>
        /// <param name="selectKeyB">Der <see cref="Func{TB, TK}"/>.</param>
        /// <param name="comparer">Der <see cref="IEqualityComparer{TK}"/>.</param>
        /// <returns>Der <see cref="IEnumerable{TA}"/>.</returns>
        public static IEnumerable<TA> Except<TA, TB, TK>(
            this IEnumerable<TA> a,
            IEnumerable<TB> b,
            Func<TA, TK> selectKeyA,
            Func<TB, TK> selectKeyB,
            IEqualityComparer<TK> comparer = null) =>
                a.Where(aItem =>
                    !b.Select(bItem => selectKeyB(bItem))
                        .Contains(selectKeyA(aItem), comparer));

        /// <summary>
        /// Formats to current culture.
        /// </summary>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string FormatToCurrentCulture(this string value)
        {
            string result = value;

            // Text that already holds the current separator, a bracketed list or a "|" list is
            // left alone. Otherwise "," and "." are swapped to the current separator, which also
            // changes a thousands separator.
            if (!result.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) &&
                !result.Contains("[") &&
                !result.Contains("|"))
            {
                if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals("."))
                {
                    result = result.Replace(",", ".");
                }
                else
                {
                    result = result.Replace(".", ",");
                }
            }

            return result;
        }

        /// <summary>
        /// Removes the last autom bindings.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        public static void RemoveLastAutomBindings(object baseTechSession)
        {
            BaseLNSSession session = baseTechSession as BaseLNSSession;
            if (session != null)
            {
                session.RemoveLastAutomBindings(true);
            }
        }

        /// <summary>
        /// Removes the extension of last autom bindings.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        public static void RemoveExtensionOfLastAutomBindings(object baseTechSession)
        {
            BaseLNSSession session = baseTechSession as BaseLNSSession;
            session?.AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastAutomBindingsList, string.Empty);
        }

        /// <summary>
        /// Creates the bindings.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        /// <param name="bindingsFile">Der <see cref="XElement"/>.</param>
        /// <param name="nvsIndexFile">Der <see cref="XElement"/>.</param>
        /// <param name="programID">Der <see cref="string"/>.</param>
        /// <param name="deviceFunctions">Der <see cref="DeviceFunctionListe"/>.</param>
        /// <param name="scol">Der <see cref="SoftwareConfigurationObjectListe"/>.</param>
        public static void CreateBindings(object baseTechSession, XElement bindingsFile, XElement nvsIndexFile, string programID, DeviceFunctionListe deviceFunctions, SoftwareConfigurationObjectListe scol)
        {
            if (string.IsNullOrWhiteSpace(programID))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Das ProgramID wurde nicht initialisiert."), $"{nameof(BusinessUtilities)}.{nameof(CreateBindings)}");
            }

            if (deviceFunctions != null)
            {
                // The ProgramID attribute holds bracketed IDs, so a match is on "[id]" as a
                // substring. An element without this attribute makes .Value throw.
                IEnumerable<XElement> bindingsNodePlugIn = bindingsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains($"[{programID}]"));
                if (bindingsNodePlugIn.Any())
                {
                    // Bindings are narrowed to the device functions' relevant entries only when
                    // some element matched the program.
                    bindingsNodePlugIn = deviceFunctions.GetRelevantDeviceBindings(bindingsNodePlugIn.Elements());
                }

                IEnumerable<XElement> nvsIndexes = nvsIndexFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains($"[{programID}]"));
                // Missing bindings or a missing index entry for this program raises the domain
                // error 144, even when the session is not an LNS session.
                if (bindingsNodePlugIn.Any() && nvsIndexes.Any())
                {
                    if (baseTechSession is BaseLNSSession session)
                    {
                        session.CreateBindings(BusinessUtilities.MergeBindingsNVsIndexFiles(bindingsNodePlugIn, nvsIndexes), deviceFunctions.ToPreconfigurationNodePlugIn(), scol, true);
                    }
                }
                else
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("144", true, programID));
                }
            }
        }

        /// <summary>
        /// Merges the bindings nVs index files.
        /// </summary>
        /// <param name="bindingsNodePlugIn">Der <see cref="IEnumerable{XElement}"/>.</param>
        /// <param name="nvsIndexFile">Der <see cref="IEnumerable{XElement}"/>.</param>
        /// <returns>Der <see cref="IEnumerable{XElement}"/>.</returns>
        internal static IEnumerable<XElement> MergeBindingsNVsIndexFiles(IEnumerable<XElement> bindingsNodePlugIn, IEnumerable<XElement> nvsIndexFile)
        {
            var result = bindingsNodePlugIn;
            // Count() and ElementAt run again on each pass, so the loop is quadratic. The elements
            // are changed in place, and the lazy result sees the added attributes.
            for (int i = 0; i < result.Elements().Count(); i++)
            {
                var element = result.Elements().ElementAt(i);
                //add the NVIdx on the first level
                element = BusinessUtilities.AddNVIndex(element, nvsIndexFile);

                //add the NVIdx on the second level
                for (int j = 0; j < element.Elements().Count(); j++)
                {
                    BusinessUtilities.AddNVIndex(element.Elements().ElementAt(j), nvsIndexFile);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the nv index.
        /// </summary>
        /// <param name="element">Der <see cref="XElement"/>.</param>
        /// <param name="nvsIndexFile">Der <see cref="IEnumerable{XElement}"/>.</param>
        /// <returns>Der <see cref="XElement"/>.</returns>
        private static XElement AddNVIndex(XElement element, IEnumerable<XElement> nvsIndexFile)
        {
            // An NVIdx already present is kept. Otherwise the first index entry with the same NVUN
            // is used, and an element without NVUN throws.
            if (element.Attribute("NVIdx") == null)
            {
                var nvIdx = nvsIndexFile.Elements().Where(k => k.Attribute("NVUN").Value.Equals(element.Attribute("NVUN").Value));
                if (nvIdx.Any())
                {
                    element.Add(new XAttribute("NVIdx", nvIdx.First().Attribute("NVIdx").Value));
                }
            }

            return element;
        }

        /// <summary>
        /// Gets the last calibration value.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string GetLastCalibrationValue(object baseTechSession)
        {
            string result = string.Empty;

            if (baseTechSession is BaseLNSSession session)
            {
                result = session.AppDeviceExtensionGetValue(BusinessEnums.ExtensionType.LastCalibration);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    // The value is stored in invariant culture and turned into current-culture
                    // text only for display.
                    result = Convert.ToDateTime(result, CultureInfo.InvariantCulture).ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the last calibration value.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        public static void SetLastCalibrationValue(object baseTechSession)
        {
            if (baseTechSession is BaseLNSSession session)
            {
                // It is written in invariant culture so GetLastCalibrationValue can parse it
                // whatever the machine's culture.
                session.AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastCalibration, DateTime.Now.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Gets the single preconfiguration value.
        /// </summary>
        /// <param name="preconfigurationValues">Der <see cref="XElement"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string GetSinglePreconfigurationValue(XElement preconfigurationValues, BusinessEnums.PlugInType plugInType)
        {
            return BusinessUtilities.GetSinglePreconfigurationValue(preconfigurationValues, plugInType, -1);
        }

        /// <summary>
        /// Gets the single preconfiguration value.
        /// </summary>
        /// <param name="preconfigurationValues">Der <see cref="XElement"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        /// <param name="plugInIndex">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        public static string GetSinglePreconfigurationValue(XElement preconfigurationValues, BusinessEnums.PlugInType plugInType, int plugInIndex)
        {
            string result = string.Empty;

            if (preconfigurationValues != null)
            {
                IEnumerable<XElement> value = BusinessUtilities.GetPreconfigurationItem(preconfigurationValues, plugInType, plugInIndex);
                if (value.Any())
                {
                    result = value.First().Attribute("Value").Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the preconfiguration item.
        /// </summary>
        /// <param name="preconfigurationValues">Der <see cref="XElement"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        /// <param name="plugInIndex">Der <see cref="int"/>.</param>
        /// <returns>Der <see cref="IEnumerable{XElement}"/>.</returns>
        private static IEnumerable<XElement> GetPreconfigurationItem(XElement preconfigurationValues, BusinessEnums.PlugInType plugInType, int plugInIndex)
        {
            // A negative index means the PluginType alone selects; otherwise Idx must match as
            // text.
            if (plugInIndex >= 0)
            {
                return preconfigurationValues.Elements().Where(k => k.Attribute("PluginType").Value.Equals(BusinessEnums.ToString(plugInType, false)) &&
                                                                                             k.Attribute("Idx").Value.Equals(plugInIndex.ToString()));
            }

            return preconfigurationValues.Elements().Where(k => k.Attribute("PluginType").Value.Equals(BusinessEnums.ToString(plugInType, false)));
        }

        /// <summary>
        /// Ändert single preconfiguration value.
        /// </summary>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <param name="preconfigurationValues">Der <see cref="XElement"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        public static void SetSinglePreconfigurationValue(string value, ref XElement preconfigurationValues, BusinessEnums.PlugInType plugInType)
        {
            BusinessUtilities.SetSinglePreconfigurationValue(value, ref preconfigurationValues, plugInType, -1);
        }

        /// <summary>
        /// Ändert single preconfiguration value.
        /// </summary>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <param name="preconfigurationValues">Der <see cref="XElement"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        /// <param name="plugInIndex">Der <see cref="int"/>.</param>
        public static void SetSinglePreconfigurationValue(string value, ref XElement preconfigurationValues, BusinessEnums.PlugInType plugInType, int plugInIndex)
        {
            if (preconfigurationValues == null)
            {
                preconfigurationValues = new XElement("root");
            }

            IEnumerable<XElement> preconfigurationLine = BusinessUtilities.GetPreconfigurationItem(preconfigurationValues, plugInType, plugInIndex);
            if (preconfigurationLine.Any())
            {
                // Only the first match is updated if there are duplicates.
                preconfigurationLine.First().Attribute("Value").Value = value;
            }
            else
            {
                // A negative index is stored as an empty Idx, which is the form
                // IsValteVelFunctionPreconfigured looks for when no group index is set.
                preconfigurationValues.Add(new XElement("Node", new XAttribute("PluginType", BusinessEnums.ToString(plugInType, false)), new XAttribute("Idx", plugInIndex < 0 ? string.Empty : plugInIndex.ToString()), new XAttribute("Value", value)));
            }
        }

        /// <summary>
        /// Determines whether is e control function preconfigured.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        /// <param name="plugInType">Der <see cref="BusinessEnums.PlugInType"/>.</param>
        /// <returns>Der <see cref="bool"/>.</returns>
        public static bool IsValteVelFunctionPreconfigured(object baseTechSession, BusinessEnums.PlugInType plugInType)
        {
            bool result = false;

            if (baseTechSession is BaseLNSSession session)
            {
                XElement preconfiguration = session.AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastPreconfiguration);
                if (preconfiguration != null)
                {
                    int plugInIndex = session.GetCurrentLonMarkObjectGroupIndex();
                    // Entries count only when the type and Idx match and the Value is not blank;
                    // an empty Idx stands for a negative group index.
                    result = preconfiguration.Elements().Where(k => k.Attribute("PluginType").Value.Equals(BusinessEnums.ToString(plugInType, false)) &&
                                                                                                                k.Attribute("Idx").Value.Equals(plugInIndex < 0 ? string.Empty : plugInIndex.ToString()) &&
                                                                                                                !string.IsNullOrWhiteSpace(k.Attribute("Value").Value)).Any();
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the group node.
        /// </summary>
        /// <param name="groupName">Der <see cref="string"/>.</param>
        /// <param name="groupID">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="XElement"/>.</returns>
        internal static XElement CreateGroupNode(string groupName, string groupID)
        {
            return new XElement("Node", new XAttribute("GroupName", groupName), new XAttribute("GroupID", groupID));
        }

        /// <summary>
        /// Creates the group node.
        /// </summary>
        /// <param name="groupName">Der <see cref="string"/>.</param>
        /// <param name="groupID">Der <see cref="string"/>.</param>
        /// <param name="name">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="XElement"/>.</returns>
        internal static XElement CreateGroupNode(string groupName, string groupID, string name)
        {
            return new XElement("Node", new XAttribute("GroupName", groupName), new XAttribute("GroupID", groupID), new XAttribute("Name", name));
        }

        /// <summary>
        /// Creates the group node.
        /// </summary>
        /// <param name="groupName">Der <see cref="string"/>.</param>
        /// <param name="groupID">Der <see cref="string"/>.</param>
        /// <param name="name">Der <see cref="string"/>.</param>
        /// <param name="index">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="XElement"/>.</returns>
        internal static XElement CreateGroupNode(string groupName, string groupID, string name, string index)
        {
            return new XElement("Node", new XAttribute("GroupName", groupName), new XAttribute("GroupID", groupID), new XAttribute("Name", name), new XAttribute("Idx", index));
        }

        /// <summary>
        /// Creates the node.
        /// </summary>
        /// <param name="parameterName">Der <see cref="string"/>.</param>
        /// <param name="parameterIndex">Der <see cref="string"/>.</param>
        /// <param name="value">Der <see cref="string"/>.</param>
        /// <returns>Der <see cref="XElement"/>.</returns>
        internal static XElement CreateNode(string parameterName, string parameterIndex, string value)
        {
            return new XElement("Node", new XAttribute("ParameterName", parameterName), new XAttribute("Idx", parameterIndex), new XAttribute("Value", value));
        }

        /// <summary>
        /// Gets the group node type.
        /// </summary>
        /// <param name="value">Der <see cref="XElement"/>.</param>
        /// <returns>Der <see cref="BusinessEnums.ExportedXMLGroupType"/>.</returns>
        internal static BusinessEnums.ExportedXMLGroupType GetGroupNodeType(XElement value)
        {
            BusinessEnums.ExportedXMLGroupType result = BusinessEnums.ExportedXMLGroupType.Undefined;

            if (value.Attribute("GroupID") != null)
            {
                result = BusinessEnums.ToExportedXMLGroupType(value.Attribute("GroupID").Value);
            }

            return result;
        }

        /// <summary>
        /// Gets the node index.
        /// </summary>
        /// <param name="value">Der <see cref="XElement"/>.</param>
        /// <returns>Der <see cref="int"/>.</returns>
        internal static int GetNodeIndex(XElement value)
        {
            bool isParameter = false;
            return BusinessUtilities.GetNodeIndex(value, ref isParameter);
        }

        /// <summary>
        /// Gets the node index.
        /// </summary>
        /// <param name="value">Der <see cref="XElement"/>.</param>
        /// <param name="isParameter">Der <see cref="bool"/>.</param>
        /// <returns>Der <see cref="int"/>.</returns>
        internal static int GetNodeIndex(XElement value, ref bool isParameter)
        {
            int result = -1;
            // isParameter is set on every call, even when there is no Idx; without Idx the result
            // is -1, and an Idx that is not numeric throws.
            isParameter = value.Attribute("ParameterName") != null;
            if (value.Attribute("Idx") != null)
            {
                result = Convert.ToInt32(value.Attribute("Idx").Value);
            }

            return result;
        }

        /// <summary>
        /// Gets the node value.
        /// </summary>
        /// <param name="value">Der <see cref="XElement"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        internal static string GetNodeValue(XElement value)
        {
            string result = string.Empty;
            if (value.Attribute("Value") != null)
            {
                result = value.Attribute("Value").Value;
            }

            return result;
        }

        /// <summary>
        /// Gets the node name.
        /// </summary>
        /// <param name="value">Der <see cref="XElement"/>.</param>
        /// <returns>Der <see cref="string"/>.</returns>
        internal static string GetNodeName(XElement value)
        {
            string result = string.Empty;
            if (value.Attribute("Name") != null)
            {
                result = value.Attribute("Name").Value;
            }

            return result;
        }

        /// <summary>
        /// Exports the entire device to XML values.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        /// <param name="xmlValues">Der <see cref="XElement"/>.</param>
        public static void ExportEntireDeviceToXMLValues(object baseTechSession, ref XElement xmlValues)
        {
            if (baseTechSession is BaseLNSSession session)
            {
                session.ExportEntireDeviceToXMLValues(ref xmlValues);
            }
        }

        /// <summary>
        /// Imports the entire device.
        /// </summary>
        /// <param name="baseTechSession">Der <see cref="object"/>.</param>
        /// <param name="importParams">Der <see cref="IEnumerable{XElement}"/>.</param>
        /// <param name="scol">Der <see cref="SoftwareConfigurationObjectListe"/>.</param>
        /// <param name="importNameLMOs">Der <see cref="bool"/>.</param>
        public static void ImportEntireDevice(object baseTechSession, IEnumerable<XElement> importParams, SoftwareConfigurationObjectListe scol, bool importNameLMOs)
        {
            if (baseTechSession is BaseLNSSession session)
            {
                session.ImportEntireDevice(importParams, scol, importNameLMOs);
            }
        }
    }
    #endregion
}
