/*
 * Wraps one device configuration property, or one item inside a structured property's byte buffer,
 * as a typed value. The wrapper reads raw bytes through the interop config property object and
 * converts them into a number. Scope limits, scale factors, signedness and the item's position in
 * the buffer come from an XML scopes element. The static Create overloads build an instance and
 * set its value, and the Save overloads convert a value back into bytes and write it to the device
 * or into a shared buffer. Static helpers cover checking properties for discrepancies, copying
 * properties between two sessions, and building version strings.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// A factory is needed to build an instance, because the constructor is private. `_value` is a
    /// double when conversion is enabled and the raw byte array when it is not.
    /// </summary>
    class BaseLNSConfigurationProperty
    {
        /// <summary>
        /// When the grandparent of a config property has this class id,
        /// `UpdateEntitiesForWritingList` prefixes the property's name with its network variable's
        /// name.
        /// </summary>
        private const short SelfDocumentationClassId = 22;

        /// <summary>
        /// Holds the scaled or unscaled double set by `InitValue`, or the raw `byte[]` when
        /// `_doUnscaledConvertion` is false.
        /// </summary>
        private object _value;
        private float _minValue;
        private float _maxValue;
        private float _nullValue;
        /// <summary>
        /// Only the `NullValues` scope attribute fills this list, with every listed value after the
        /// first.
        /// </summary>
        private List<float> _additionalNullValues = new List<float>();
        /// <summary>
        /// Keeps the default of 1 unless the scopes carry a non-blank `Step` attribute.
        /// </summary>
        private float _step = 1f;
        private LcaConfigProperty _configProperty;
        private int _scaleA;
        private int _scaleB;
        private int _scaleC;
        private bool _isRawSigned;
        /// <summary>
        /// Both conversion flags start true, and only the scopes-free `Create(LcaConfigProperty)`
        /// turns both off so that the value stays raw bytes.
        /// </summary>
        private bool _doScaledConvertion = true;
        private bool _doUnscaledConvertion = true;
        /// <summary>
        /// Start index of this item inside a structured raw buffer, and -1 when the scopes give no
        /// `StructItemOffset`.
        /// </summary>
        private int _structItemOffset = -1;
        /// <summary>
        /// Byte length of the item, taken from `StructItemLength` or overwritten by each device
        /// read. `ConvertUnscaledValueToRawValues` needs it to be greater than 0.
        /// </summary>
        private int _arrayLength;

        internal object Value { get { return _value; } }
        internal float MinValue { get { return _minValue; } }
        internal float MaxValue { get { return _maxValue; } }
        internal float NullValue { get { return _nullValue; } }
        internal List<float> AdditionalNullValues { get { return _additionalNullValues; } }
        internal float Step { get { return _step; } }

        /// <summary>
        /// Only stores the property and reads nothing, so a caller that constructs an instance
        /// directly (`CheckForEntitiesDiscrepancies`, `CopyTo`) has only `_arrayLength` filled
        /// later, by its reads.
        /// </summary>
        private BaseLNSConfigurationProperty(LcaConfigProperty configProperty)
        {
            _configProperty = configProperty;
        }

        /// <summary>
        /// Builds a converted numeric value: it loads the scopes whose `BaseType` matches the name,
        /// then reads and converts the device bytes.
        /// </summary>
        internal static BaseLNSConfigurationProperty Create(LcaConfigProperty configProperty, string configPropertyName, XElement resourceFileScopes)
        {
            BaseLNSConfigurationProperty bLNSConfigurationProperty = new BaseLNSConfigurationProperty(configProperty);

            bool typDefinitionIsFound = false;
            if (resourceFileScopes != null && resourceFileScopes.HasElements)
            {
                // Takes the first child whose `BaseType` equals the property name, and any later
                // duplicates are ignored.
                IEnumerable<XElement> configPropertyTypes = resourceFileScopes.Elements().Where(k => k.Attribute("BaseType").Value.Equals(configPropertyName));
                if (configPropertyTypes.Any())
                {
                    XElement configPropertyType = configPropertyTypes.First();
                    bLNSConfigurationProperty.InitScopes(configPropertyType);
                    typDefinitionIsFound = true;
                }
            }
            // Null scopes, scopes without children, or no matching child all end here with a
            // technical exception.
            if (!typDefinitionIsFound)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Scopes-Initialisierung. Der Typ '" + configPropertyName + "' ist in die entsprechende ResourceFileScopes-Datei nicht definiert."), "BaseLNSConfigurationProperty.Create");
            }

            // The scopes have to be loaded first, because `InitValue` reads the scale, sign and
            // conversion flags that `InitScopes` sets.
            bLNSConfigurationProperty.InitValue();

            return bLNSConfigurationProperty;
        }

        /// <summary>
        /// Reads the property's bytes with no conversion, so `Value` is a `byte[]` and
        /// `_arrayLength` equals its length after the read.
        /// </summary>
        internal static BaseLNSConfigurationProperty Create(LcaConfigProperty configProperty)
        {
            BaseLNSConfigurationProperty bLNSConfigurationProperty = new BaseLNSConfigurationProperty(configProperty)
            {
                _doScaledConvertion = false,
                _doUnscaledConvertion = false,
                _structItemOffset = -1
            };
            bLNSConfigurationProperty.InitValue();

            return bLNSConfigurationProperty;
        }

        /// <summary>
        /// Builds one struct item from a raw buffer that has already been read, with no config
        /// property attached. Scopes, such as `StructItemOffset` and `StructItemLength`, must come
        /// first so that the slice can be cut.
        /// </summary>
        internal static BaseLNSConfigurationProperty Create(byte[] rawValueCP, XElement scopes)
        {
            BaseLNSConfigurationProperty bLNSConfigurationProperty = Create(scopes);
            bLNSConfigurationProperty.InitValue(rawValueCP, extractItemFromRawValue: true);
            return bLNSConfigurationProperty;
        }

        /// <summary>
        /// With no config property, an instance made here can only convert values and copy them
        /// into a buffer, as in `Save(ref object, ref byte[])`. Scopes without attributes leave
        /// every field at its default.
        /// </summary>
        internal static BaseLNSConfigurationProperty Create(XElement scopes)
        {
            BaseLNSConfigurationProperty bLNSConfigurationProperty = new BaseLNSConfigurationProperty(null);

            if (scopes != null && scopes.HasAttributes)
            {
                bLNSConfigurationProperty.InitScopes(scopes);
            }

            return bLNSConfigurationProperty;
        }

        #region Initialisation Methods

        /// <summary>
        /// Parses each scope attribute under the de-LU culture, where ',' is the decimal separator,
        /// so "0,5" becomes 0.5f. A blank attribute keeps the field's default.
        /// </summary>
        private void InitScopes(XElement scopes)
        {
            string scopeValue = string.Empty;
            // The thread culture is saved first so that the `finally` block can restore it whether
            // or not parsing fails.
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-LU");
            try
            {
                // The attributes from `MinValue` to `DoScaledConvertion` are read without a null
                // check. A missing one raises a null reference that the catch below wraps, while
                // the later attributes are optional.
                scopeValue = scopes.Attribute("MinValue").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _minValue = Convert.ToSingle(scopeValue);
                }

                scopeValue = scopes.Attribute("MaxValue").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _maxValue = Convert.ToSingle(scopeValue);
                }

                scopeValue = scopes.Attribute("ScaleA").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _scaleA = Convert.ToInt32(scopeValue);
                }

                scopeValue = scopes.Attribute("ScaleB").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _scaleB = Convert.ToInt32(scopeValue);
                }

                scopeValue = scopes.Attribute("ScaleC").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _scaleC = Convert.ToInt32(scopeValue);
                }

                scopeValue = scopes.Attribute("IsRawSigned").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _isRawSigned = Convert.ToBoolean(scopeValue);
                }

                scopeValue = scopes.Attribute("DoScaledConvertion").Value;
                if (!string.IsNullOrWhiteSpace(scopeValue))
                {
                    _doScaledConvertion = Convert.ToBoolean(scopeValue);
                }

                // `NullValue` takes precedence, and `NullValues` is read only when `NullValue` is
                // absent.
                if (scopes.Attribute("NullValue") != null)
                {
                    scopeValue = scopes.Attribute("NullValue").Value;
                    if (!string.IsNullOrWhiteSpace(scopeValue))
                    {
                        _nullValue = Convert.ToSingle(scopeValue);
                    }
                }
                else if (scopes.Attribute("NullValues") != null)
                {
                    // With "0,5,9", for example, 0 becomes `_nullValue` and 5 and 9 go into
                    // `_additionalNullValues`, with the parsing done by `BusinessUtilities`.
                    scopeValue = scopes.Attribute("NullValues").Value;
                    if (!string.IsNullOrWhiteSpace(scopeValue))
                    {
                        List<float> scopeValues = BusinessUtilities.ConvertCommaSeparatedValuesToListFloats(scopeValue);
                        if (scopeValues.Count > 0)
                        {
                            _nullValue = scopeValues[0];
                            for (int i = 1; i < scopeValues.Count; i++)
                            {
                                _additionalNullValues.Add(scopeValues[i]);
                            }
                        }
                    }
                }

                // `Step`, `StructItemOffset` and `StructItemLength` are optional: without them,
                // step stays 1, offset stays -1 and length stays as it was.
                if (scopes.Attribute("Step") != null)
                {
                    scopeValue = scopes.Attribute("Step").Value;
                    if (!string.IsNullOrWhiteSpace(scopeValue))
                    {
                        _step = Convert.ToSingle(scopeValue);
                    }
                }

                if (scopes.Attribute("StructItemOffset") != null)
                {
                    scopeValue = scopes.Attribute("StructItemOffset").Value;
                    if (!string.IsNullOrWhiteSpace(scopeValue))
                    {
                        _structItemOffset = Convert.ToInt32(scopeValue);
                    }
                }

                if (scopes.Attribute("StructItemLength") != null)
                {
                    scopeValue = scopes.Attribute("StructItemLength").Value;
                    if (!string.IsNullOrWhiteSpace(scopeValue))
                    {
                        _arrayLength = Convert.ToInt32(scopeValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or missing-attribute failure becomes a single technical exception that
                // keeps the original as its inner exception.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung der Scopes." + Environment.NewLine + "Die Formatierung unter Region-Einstellungen von Windows muss folgendermassen angepasst werden:" + Environment.NewLine + "Die Dezimaltrennzeichen auf ',' und Zifferngruppierung auf '.' einstellen.", ex), "BaseLNSConfigurationProperty.InitScopes");
            }
            finally
            {
                // The caller's culture is restored even when an exception is thrown, so the de-LU
                // setting never leaks out of this method.
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// Reads the bytes from the device. `Value` is then unscaled, scaled, or the raw array,
        /// depending on the two conversion flags.
        /// </summary>
        private void InitValue()
        {
            if (_doUnscaledConvertion)
            {
                double unscaledValue = ConvertRawValuesToUnscaledValue();
                _value = _doScaledConvertion ? ConvertUnscaledToScaledValue(unscaledValue) : unscaledValue;
            }
            else
            {
                _value = GetConfigPropertyRawValues();
            }
        }

        /// <summary>
        /// Sets `_value` from bytes given by the caller rather than read from the device. With
        /// `extractItemFromRawValue`, only the slice at `_structItemOffset` of length
        /// `_arrayLength` is used.
        /// </summary>
        internal void InitValue(byte[] rawValue, bool extractItemFromRawValue)
        {
            byte[] value;

            if (extractItemFromRawValue)
            {
                // Example: offset 4 and length 2 fit a 6-byte buffer (4 + 2 = 6), while offset 5
                // would need 7 bytes and throws.
                if (_structItemOffset + _arrayLength > rawValue.Length)
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der Wert eines Strukturelements kann nicht aus dem roh Wert ermittelt werden: Die Summe von Anfangsindex und Länge des Strukturelements überschreitet die Gesamtlänge des roh Werts (" + _structItemOffset + " + " + _arrayLength + " > " + rawValue.Length + "). Diese Attribute müssen in die Datei 'ResourceFileScopes.Config.xml' entsprechend angepasst werden."), "BaseLNSConfigurationProperty.InitValue");
                }

                // The slice is taken before conversion, so sign and scale apply to the item's
                // bytes alone.
                value = BusinessUtilities.Extract(rawValue, _structItemOffset, _arrayLength);
            }
            else
            {
                value = rawValue;
            }

            if (_doUnscaledConvertion)
            {
                double unscaledValue = ConvertRawValuesToUnscaledValue(value);
                _value = _doScaledConvertion ? ConvertUnscaledToScaledValue(unscaledValue) : unscaledValue;
            }
            else
            {
                _value = value;
            }
        }

        #endregion

        #region Convert Methods

        /// <summary>
        /// A read with option 0 is the one `InitValue` and `Create` use.
        /// </summary>
        private byte[] GetConfigPropertyRawValues()
        {
            return GetConfigPropertyRawValues(0);
        }

        /// <summary>
        /// Reads every element from index 0 to `Dimension` with the given option and returns a
        /// fresh `byte[]`. As a side effect it sets `_arrayLength` to the read length, which later
        /// conversions back to bytes rely on.
        /// </summary>
        private byte[] GetConfigPropertyRawValues(short option)
        {
            System.Array rawValue;
            object configPropertyRawValues = null;

            try
            {
                // `CheckForEntitiesDiscrepancies` calls this with options 2 and 1 and compares the
                // two results.
                configPropertyRawValues = _configProperty.GetRawValuesEx(0, _configProperty.Dimension, option);
            }
            catch (System.Runtime.InteropServices.COMException clrNetworkComException)
            {
                if (configPropertyRawValues == null)
                {
                    // COM errors are mapped in order: a device property without values becomes a
                    // domain exception, a device-specific property becomes a not-reachable
                    // exception, and anything else is rethrown.
                    if (BaseLNSErrors.IsDeviceCPsWithoutValuesError(clrNetworkComException.ErrorCode))
                    {
                        // ValtevelFachException Die CP von mindestens eine Knoten konnte(n) nicht gelesen werden.
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("27", true));
                    }
                    else if (_configProperty.DeviceSpecificAttribute)
                    {
                        throw new ValtevelLNSDeviceSpecificConfigPropertyNotReachableException("ValtevelLNSDeviceSpecificConfigPropertyNotReachableException: Das ConfigProperty '" + _configProperty.Name + "' ist gerätespezifisch und das Gerät ist nicht erreichbar.");
                    }
                    else
                    {
                        throw clrNetworkComException;
                    }
                }
            }

            // The interop result is copied element by element into a new byte array of the same
            // length.
            rawValue = System.Array.CreateInstance(typeof(byte), ((Array)configPropertyRawValues).Length);

            // From here on, `ConvertUnscaledValueToRawValues` uses this length for the byte count,
            // so a value read as N bytes is written back as N bytes.
            _arrayLength = rawValue.Length;

            ((Array)configPropertyRawValues).CopyTo(rawValue, 0);

            return (byte[])rawValue;
        }

        /// <summary>
        /// Reads the bytes as one big-endian integer. Index 0 is the most significant byte, and
        /// with no argument the bytes are read from the device.
        /// </summary>
        private double ConvertRawValuesToUnscaledValue(byte[] rawValues = null)
        {
            double unscaledValue = 0;

            if (rawValues == null)
            {
                rawValues = GetConfigPropertyRawValues();
            }

            if (rawValues != null)
            {
                double currentValue = 0;
                int lastIndex = rawValues.Length - 1;

                // Each byte is weighted by 256 to the power of its distance from the last index.
                // For example, [0x01, 0x02] gives 1·256 + 2 = 258.
                for (int i = lastIndex; i >= 0; i--)
                {
                    currentValue = Math.Pow(2, 8 * (lastIndex - i)) * rawValues[i];

                    // Only the most significant byte's weighted value can reach 2^(8n−1). When it
                    // does, it is moved down by 2^(8n), giving two's complement. For example,
                    // [0xFF, 0xFE] gives −256 + 254 = −2.
                    if (_isRawSigned && currentValue >= Math.Pow(2, (8 * rawValues.Length) - 1))
                    {
                        currentValue = (Math.Pow(2, 8 * rawValues.Length) - currentValue) * -1;
                    }
                    unscaledValue += currentValue;
                }
            }

            return unscaledValue;
        }

        /// <summary>
        /// scaled = A · 10^B · (unscaled + C). For example, A = 1, B = −1 and C = 0 turn 215 into
        /// 21.5.
        /// </summary>
        private object ConvertUnscaledToScaledValue(double unscaledValue)
        {
            return (_scaleA * Math.Pow(10, _scaleB)) * (unscaledValue + _scaleC);
        }

        /// <summary>
        /// Uses a bare instance, whose `_isRawSigned` is false, so the bytes are read as unsigned
        /// big-endian and then converted to int. For example, [0x00, 0xFF] gives 255.
        /// </summary>
        internal static int ConvertRawValuesToValue(byte[] rawValues)
        {
            BaseLNSConfigurationProperty bLNSConfigurationProperty = new BaseLNSConfigurationProperty(null);
            return Convert.ToInt32(bLNSConfigurationProperty.ConvertRawValuesToUnscaledValue(rawValues));
        }

        /// <summary>
        /// Formats the raw bytes as decimal numbers separated by single spaces, so [10, 0, 255]
        /// becomes "10 0 255". It is the inverse of the string parsing used by
        /// `Save(LcaConfigProperty, string)`.
        /// </summary>
        internal static string ConvertRawValuesToString(LcaConfigProperty configProperty)
        {
            string value = string.Empty;

            BaseLNSConfigurationProperty baseLNSConfigurationProperty = null;
            try
            {
                baseLNSConfigurationProperty = Create(configProperty);
            }
            catch
            { };

            if (baseLNSConfigurationProperty != null)
            {
                byte[] temp = baseLNSConfigurationProperty.Value as byte[];

                if (temp != null)
                {
                    foreach (byte tempValue in temp)
                    {
                        value += tempValue + " ";
                    }
                    // This drops the single trailing space added after the last byte.
                    value = value.Substring(0, value.Length - 1);
                }
            }

            return value;
        }

        #endregion

        #region Save Methods
        /// <summary>
        /// Collects the names of properties whose reads with options 2 and 1 differ and whose
        /// values are relevant. The result is merged into the state passed in, or a new state is
        /// created when that state is null.
        /// </summary>
        internal static void CheckForEntitiesDiscrepancies(LcaConfigProperties configProperties, LcaAppDevice appDevice, bool secureMode, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState)
        {
            List<string> configPropertiesWithDiscrepancies = new List<string>();
            LcaConfigProperty configProperty = null;
            BaseLNSConfigurationProperty baseLNSConfigurationProperty = null;
            bool appDeviceIsReachable = BaseLNSSession.AppDeviceIsReachable(appDevice);
            byte[] rawValueML = null;

            // The properties are compared only in secure mode on a reachable, commissioned device.
            // Otherwise an empty list is still merged, together with the three flags.
            if (secureMode && appDeviceIsReachable && appDevice.HasBeenCommissioned)
            {
                // The collection is indexed from 1 to `Count` inclusive.
                for (int i = 1; i <= configProperties.Count; i++)
                {
                    configProperty = (LcaConfigProperty)configProperties[i];
                    if (!configProperty.DeviceSpecificAttribute && !IsConfigPropertyImplementedByNCI(configProperty))
                    {
                        baseLNSConfigurationProperty = new BaseLNSConfigurationProperty(configProperty);
                        rawValueML = baseLNSConfigurationProperty.GetConfigPropertyRawValues(2);
                        // Two reads of the same property with different options are compared byte
                        // by byte through `BusinessUtilities.IsEqualTo`.
                        if (!BusinessUtilities.IsEqualTo(rawValueML, baseLNSConfigurationProperty.GetConfigPropertyRawValues(1)))
                        {
                            if (IsDiscrepanciesRelevantValue(configProperty, rawValueML))
                            {
                                UpdateEntitiesForWritingList(configProperty, ref configPropertiesWithDiscrepancies);
                            }
                        }
                    }
                }
            }

            // Because `entitiesDiscrepanciesState` is passed by ref, results from several devices
            // can accumulate in one state object.
            if (entitiesDiscrepanciesState != null)
            {
                entitiesDiscrepanciesState.MergeState(configPropertiesWithDiscrepancies, secureMode, appDeviceIsReachable, appDevice.HasBeenCommissioned);
            }
            else
            {
                entitiesDiscrepanciesState = EntitiesDiscrepanciesState.Create(configPropertiesWithDiscrepancies, secureMode, appDeviceIsReachable, appDevice.HasBeenCommissioned);
            }
        }

        /// <summary>
        /// Returns true only when reading `ConfigFileOffset` throws a COM error that
        /// `IsCPasNCIError` recognises. A successful read or any other exception gives false.
        /// </summary>
        private static bool IsConfigPropertyImplementedByNCI(LcaConfigProperty configProperty)
        {
            bool isCPasNCIError = false;
            int nci;
            try
            {
                nci = configProperty.ConfigFileOffset;
            }
            catch (System.Runtime.InteropServices.COMException clrNetworkComException)
            {
                isCPasNCIError = BaseLNSErrors.IsCPasNCIError(clrNetworkComException.ErrorCode);
            }
            catch
            { };

            return isCPasNCIError;
        }

        /// <summary>
        /// Tests the type index against a fixed value, and only then the byte at index 11, so a
        /// property with that type index needs at least 12 raw bytes.
        /// </summary>
        private static bool IsDiscrepanciesRelevantValue(LcaConfigProperty configProperty, byte[] rawValue)
        {
            return configProperty.TypeIndex.Equals((short)0xFE) && !rawValue[11].Equals((byte)0x09);
        }

        /// <summary>
        /// Writes bytes parsed from text in the same format that `ConvertRawValuesToString`
        /// produces. If `Create` fails, nothing is written. A blank string yields a null array,
        /// which is passed to the write call.
        /// </summary>
        internal static void Save(LcaConfigProperty configProperty, string rawValues)
        {
            BaseLNSConfigurationProperty baseLNSConfigurationProperty = null;
            try
            {
                baseLNSConfigurationProperty = Create(configProperty);
            }
            catch
            { };

            if (baseLNSConfigurationProperty != null)
            {
                baseLNSConfigurationProperty.SaveConfigPropertyRawValues(ConvertToRawValue(rawValues));
            }
        }

        /// <summary>
        /// The property name is always added to the writing list, but the device is written only
        /// when the new value differs from `_value`. The returned value comes from `_value` after
        /// it has been re-read from the written bytes.
        /// </summary>
        internal object Save(object value, ref List<string> configPropertiesForWriting)
        {
            // This runs before the equality check, so an unchanged value is still listed.
            UpdateEntitiesForWritingList(ref configPropertiesForWriting);

            if (!BusinessUtilities.IsEqualTo(_value, value))
            {
                byte[] rawValue = this.ConvertToRawValue(value);
                SaveConfigPropertyRawValues(rawValue);
                // `_value` is rebuilt from the bytes actually written, without slicing. The caller
                // therefore gets back the value after the round trip, such as a rounded scaled
                // value.
                InitValue(rawValue, extractItemFromRawValue: false);
            }

            return BusinessUtilities.GetValue(_value);
        }

        /// <summary>
        /// Writes the converted item into the caller's shared struct buffer instead of the device,
        /// with `rawValueCP` needing at least offset + length bytes. Returns true, and updates
        /// `value` to the value after the round trip, only when the value changed.
        /// </summary>
        internal bool Save(ref object value, ref byte[] rawValueCP)
        {
            bool configPropertyHasBeenSaved = false;

            if (!BusinessUtilities.IsEqualTo(_value, value))
            {
                byte[] rawValue = this.ConvertToRawValue(value);
                // Only `_arrayLength` bytes starting at `_structItemOffset` are overwritten, and
                // the rest of the struct keeps its bytes.
                Buffer.BlockCopy(rawValue, 0, rawValueCP, _structItemOffset, _arrayLength);
                InitValue(rawValue, extractItemFromRawValue: false);
                value = BusinessUtilities.GetValue(_value);

                configPropertyHasBeenSaved = true;
            }

            return configPropertyHasBeenSaved;
        }

        /// <summary>
        /// Re-encodes the current `_value` and writes it unconditionally after listing the property
        /// name.
        /// </summary>
        internal void Save(ref List<string> configPropertiesForWriting)
        {
            UpdateEntitiesForWritingList(ref configPropertiesForWriting);

            SaveConfigPropertyRawValues(ConvertToRawValue(_value));
        }

        /// <summary>
        /// Stores the whole buffer as the value and writes it. This is used after item-level `Save`
        /// calls have filled `rawValueCP`.
        /// </summary>
        internal void Save(byte[] rawValueCP, ref List<string> configPropertiesForWriting)
        {
            UpdateEntitiesForWritingList(ref configPropertiesForWriting);

            _value = BusinessUtilities.GetValue(rawValueCP);

            SaveConfigPropertyRawValues(rawValueCP);
        }

        internal void UpdateEntitiesForWritingList(ref List<string> configPropertiesForWriting)
        {
            UpdateEntitiesForWritingList(_configProperty, ref configPropertiesForWriting);
        }

        /// <summary>
        /// Normally the listed name is the property name. When the grandparent has
        /// `SelfDocumentationClassId`, the parent network variable's name and a dot are put in
        /// front of it.
        /// </summary>
        private static void UpdateEntitiesForWritingList(LcaConfigProperty configProperty, ref List<string> configPropertiesForWriting)
        {
            string configPropertyName = configProperty.Name;
            // Reaching `Parent.Parent` assumes that the property has both a parent and a
            // grandparent.
            if (configProperty.Parent.Parent.ClassId == SelfDocumentationClassId)
            {
                configPropertyName = ((LcaNetworkVariable)configProperty.Parent).Name + "." + configPropertyName;
            }
            configPropertiesForWriting.Add(configPropertyName);
        }

        /// <summary>
        /// Zeroes the raw byte array in place and writes it. When `Value` holds a converted number,
        /// nothing happens.
        /// </summary>
        internal void ResetItemsAndSave()
        {
            if (this.Value is byte[])
            {
                for (int i = 0; i < ((byte[])this.Value).Length; i++)
                {
                    ((byte[])this.Value)[i] = 0;
                }
                SaveConfigPropertyRawValues((byte[])this.Value);
            }
        }

        /// <summary>
        /// The inverse of `InitValue`: value → double, through its string form, → optional
        /// unscaling → big-endian bytes. Without unscaled conversion, the value must already be a
        /// `byte[]`.
        /// </summary>
        private byte[] ConvertToRawValue(object value)
        {
            if (_doUnscaledConvertion)
            {
                double unscaledValue = _doScaledConvertion ? this.ConvertScaledToUnscaledValue(Convert.ToDouble(value.ToString())) : Convert.ToDouble(value.ToString());
                return this.ConvertUnscaledValueToRawValues(unscaledValue);
            }
            else
            {
                return (byte[])value;
            }
        }

        /// <summary>
        /// Splits on single spaces and parses each token as a decimal byte, so "10 0 255" becomes
        /// [10, 0, 255]. A value over 255 or a non-numeric token throws from `Convert.ToByte`.
        /// </summary>
        private static byte[] ConvertToRawValue(String value)
        {
            byte[] result = null;
            if (!string.IsNullOrWhiteSpace(value))
            {
                string[] rawValues = value.Split(' ');
                result = new byte[rawValues.Length];
                for (int i = 0; i < rawValues.Length; i++)
                {
                    result[i] = Convert.ToByte(rawValues[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the whole range 0 to `Dimension` with option 0.
        /// </summary>
        private void SaveConfigPropertyRawValues(byte[] value)
        {
            try
            {
                _configProperty.SetRawValuesEx(0, _configProperty.Dimension, value, 0);
            }
            catch (System.Runtime.InteropServices.COMException clrNetworkComException)
            {
                // Beim Device für mindestens 1 &1 &2 &3 wird die Konfiguration nicht aktualisiert.
                // Die aufgetretene Exception ist in erster Linie LonTalk-seitig, aufgrund von Buserrors. 
                // Es ist nur noch eine geringe Anzahl von Netzwerkvariablen betroffen, sodass die Aktion nur ins Log geschrieben wird, 
                // ohne den User zu benachtichten.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(clrNetworkComException.ErrorCode))
                {
                    throw clrNetworkComException;
                }
            }
        }

        /// <summary>
        /// Encodes as big-endian over `_arrayLength` bytes, adding 2^(8·len) to negative values
        /// first. For example, with length 2, −2 becomes 65534 and then [0xFF, 0xFE].
        /// </summary>
        private byte[] ConvertUnscaledValueToRawValues(double unscaledValue)
        {
            byte[] result = null;

            if (_arrayLength <= 0)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("ArrayLength (" + _arrayLength.ToString() + ") muss grosser 0 sein. Das RawValues-Array kann nicht erstellt werden."), "BaseLNSConfigurationProperty.ConvertUnscaledValueToRawValues");
            }

            // A length of 0 is rejected above, so this offset can never be 2^0 = 1 by mistake.
            if (unscaledValue < 0)
            {
                unscaledValue = unscaledValue + Math.Pow(2, 8 * _arrayLength);
            }
            double pOW = 0;
            byte rawValue = 0;

            result = new byte[_arrayLength];
            // The loop runs from the highest weight down. For 65534, 65534 / 256 truncates to 255,
            // leaving 254, and then 254 / 1 gives 254.
            for (int i = _arrayLength; i > 0; i--)
            {
                pOW = Math.Pow(2, 8 * (i - 1));
                rawValue = (byte)((unscaledValue) / pOW);
                unscaledValue = unscaledValue - rawValue * pOW;
                result[_arrayLength - i] = rawValue;
            }

            return result;
        }

        /// <summary>
        /// The inverse of the scaling, rounded to a whole number: (21.5 / (1 · 10^−1)) − 0 = 215.
        /// </summary>
        private double ConvertScaledToUnscaledValue(double scaledValue)
        {
            return Math.Round((scaledValue / (_scaleA * Math.Pow(10, _scaleB))) - _scaleC);
        }

        #endregion

        /// <summary>
        /// Copies the raw bytes of every matching, writable parameter from the source device to the
        /// target device. Each parameter that cannot be resolved or is not permitted is skipped
        /// silently.
        /// </summary>
        internal static void CopyTo(BaseLNSSession sourceBaseLNSSession, BaseLNSSession targetBaseLNSSession, XElement configPlugIn, Dictionary<string, string> groups, LoginProfile loggedUser)
        {
            LcaConfigProperties sourceLcaConfigProperties = null;
            LcaConfigProperties targetLcaConfigProperties = null;
            BaseLNSConfigurationProperty sourceBaseLNSConfigurationProperty = null;
            BaseLNSConfigurationProperty targetBaseLNSConfigurationProperty = null;
            IEnumerable<XElement> sourceItems = BaseValue.VerifyLNSInit(sourceBaseLNSSession.AppDevice.ProgramId, configPlugIn.Elements(), groups);
            IEnumerable<XElement> targetItems = BaseValue.VerifyLNSInit(targetBaseLNSSession.AppDevice.ProgramId, configPlugIn.Elements(), groups);

            int sourceParameterIdx = 0;
            int targetParameterIdx = 0;
            int currentNvIdx = 0;
            int sourceNvIdx = 0;
            int targetNvIdx = 0;
            bool parameterInfoFound = false;

            LcaConfigProperty sourceLcaConfigProperty = null;
            foreach (var sourceItem in sourceItems)
            {
                try
                {
                    // Matches the first target item with the same `ParameterUN` whose `ReadOnly`
                    // attribute is absent or equal to "false". If there is no match, `First`
                    // throws and the catch skips the item.
                    XElement targetItem = targetItems.Where(k => k.Attribute("ParameterUN").Value.Equals(sourceItem.Attribute("ParameterUN").Value) && (k.Attribute("ReadOnly") == null || k.Attribute("ReadOnly").Value.Equals(false.ToString().ToLower()))).First();

                    if (loggedUser.GetDataAccessPermission(targetItem.Attribute("ParameterUN").Value, targetItems).Equals(BusinessEnums.DataAccess.Save))
                    {
                        // `NVIdx` defaults to 0. The target collection is fetched again only when
                        // the index differs from the previous item's, so items grouped by `NVIdx`
                        // reuse one collection.
                        currentNvIdx = targetItem.Attribute("NVIdx") != null ? Convert.ToInt32(targetItem.Attribute("NVIdx").Value) : 0;
                        if (targetLcaConfigProperties == null || !currentNvIdx.Equals(targetNvIdx))
                        {
                            targetLcaConfigProperties = targetBaseLNSSession.GetConfigProperties(currentNvIdx);
                            targetNvIdx = currentNvIdx;
                        }
                        targetParameterIdx = Convert.ToInt32(targetItem.Attribute("ParameterIdx").Value);
                        parameterInfoFound = targetLcaConfigProperties != null;
                    }
                    else
                    {
                        parameterInfoFound = false;
                    }

                    // The source side is resolved only after the target passed the permission and
                    // lookup checks.
                    if (parameterInfoFound)
                    {
                        currentNvIdx = sourceItem.Attribute("NVIdx") != null ? Convert.ToInt32(sourceItem.Attribute("NVIdx").Value) : 0;
                        if (sourceLcaConfigProperties == null || !currentNvIdx.Equals(sourceNvIdx))
                        {
                            sourceLcaConfigProperties = sourceBaseLNSSession.GetConfigProperties(currentNvIdx);
                            sourceNvIdx = currentNvIdx;
                        }
                        sourceParameterIdx = Convert.ToInt32(sourceItem.Attribute("ParameterIdx").Value);
                        parameterInfoFound = sourceLcaConfigProperties != null;
                    }
                }
                catch
                {
                    // Any failure while resolving an item, such as a missing attribute or a bad
                    // number, just skips that item.
                    parameterInfoFound = false;
                }
                

                if (parameterInfoFound)
                {
                    sourceLcaConfigProperty = sourceLcaConfigProperties[sourceParameterIdx] as LcaConfigProperty;

                    // Source properties that are device-specific or constant are not copied.
                    if (sourceLcaConfigProperty != null && !(sourceLcaConfigProperty.DeviceSpecificAttribute || sourceLcaConfigProperty.ConstantAttribute))
                    {
                        sourceBaseLNSConfigurationProperty = Create(sourceLcaConfigProperty);
                        // The target is only wrapped and not read, so the source bytes are written
                        // over it as they are.
                        targetBaseLNSConfigurationProperty = new BaseLNSConfigurationProperty(targetLcaConfigProperties[targetParameterIdx] as LcaConfigProperty);
                        if (sourceBaseLNSConfigurationProperty != null && targetBaseLNSConfigurationProperty != null)
                        {
                            targetBaseLNSConfigurationProperty.SaveConfigPropertyRawValues(sourceBaseLNSConfigurationProperty.Value as byte[]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a dotted version from the list items of one interface property. For example,
        /// items 2, null and 5 give "2.x.5". If the device, interface, collection or property is
        /// missing, the result is an empty string.
        /// </summary>
        internal static string GetHardwareVersion(LcaAppDevice appDevice, XElement resourceFileScopes, int parameterIdx, string parameterName)
        {
            string hardwareVer = string.Empty;

            if (appDevice != null)
            {
                LcaInterface lcaInterface = null;
                lcaInterface = (LcaInterface)appDevice.Interface;
                if (lcaInterface != null)
                {
                    LcaConfigProperties configProperties = (LcaConfigProperties)lcaInterface.ConfigProperties;
                    if (configProperties != null && configProperties.Count >= parameterIdx)
                    {
                        LcaConfigProperty hardwareVersionCP = (LcaConfigProperty)configProperties[parameterIdx];
                        if (hardwareVersionCP != null)
                        {
                            BaseLNSValueListe configPropertyItems = BaseLNSValueListe.CreateFromCP(hardwareVersionCP, parameterName, resourceFileScopes, BusinessEnums.DataAccess.Read);
                            object configPropertyItem = null;
                            string configPropertyItemSeparator = "";
                            // Each null item becomes "x", and only items after the first are
                            // preceded by a dot.
                            for (int i = 0; i < configPropertyItems.Count; i++)
                            {
                                configPropertyItem = configPropertyItems.ItemIsNotNull(i) ? configPropertyItems[i].Value : null;
                                hardwareVer += configPropertyItemSeparator;
                                hardwareVer += configPropertyItem != null ? Convert.ToString(configPropertyItem) : "x";
                                configPropertyItemSeparator = ".";
                            }
                        }
                    }
                }
            }
            return hardwareVer;
        }

        /// <summary>
        /// Reads a major and a minor value from two properties of the first LonMark object, so 3
        /// and 12 give "3.12". A missing minor property or null minor value gives "3.x", and a null
        /// major value gives an empty string.
        /// </summary>
        internal static string GetSoftwareVersion(LcaAppDevice appDevice, XElement resourceFileScopes, int parameterIdx, string parameterName, int parameterIdx2, string parameterName2)
        {
            string softwareVer = string.Empty;

            if (appDevice != null)
            {
                LcaInterface lcaInterface = null;
                lcaInterface = (LcaInterface)appDevice.Interface;
                if (lcaInterface != null)
                {
                    LcaLonMarkObjects lcaLMOs = (LcaLonMarkObjects)lcaInterface.LonMarkObjects;
                    if (lcaLMOs != null)
                    {
                        // The object collection is 1-based, so index 1 is its first object.
                        LcaLonMarkObject lcaLMO = (LcaLonMarkObject)lcaLMOs[1];
                        if (lcaLMO != null)
                        {
                            LcaConfigProperties configProperties = (LcaConfigProperties)lcaLMO.ConfigProperties;
                            if (configProperties != null && configProperties.Count >= parameterIdx && configProperties.Count >= parameterIdx2)
                            {
                                LcaConfigProperty configProperty = (LcaConfigProperty)configProperties[parameterIdx];
                                if (configProperty != null)
                                {
                                    object majorVersion = BusinessUtilities.GetValue(Create(configProperty, parameterName, resourceFileScopes).Value);
                                    if (majorVersion != null)
                                    {
                                        softwareVer = Convert.ToString(majorVersion) + ".";
                                        majorVersion = null;
                                        configProperty = (LcaConfigProperty)configProperties[parameterIdx2];
                                        if (configProperty != null)
                                        {
                                            // The same variable is reused here to hold the second
                                            // value, which becomes the part after the dot.
                                            majorVersion = BusinessUtilities.GetValue(Create(configProperty, parameterName2, resourceFileScopes).Value);
                                        }
                                        softwareVer += majorVersion != null ? Convert.ToString(majorVersion) : "x";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return softwareVer;
        }
    }
}
