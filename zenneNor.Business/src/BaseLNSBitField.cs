/*
 * Describes a bit field read from one scopes XML element. Create parses optional MinValue,
 * MaxValue and NullValue bytes and the Offset and Length attributes, then rejects a Length outside
 * 1 to 8. The three-argument overload also records a struct item offset, which otherwise stays -1.
 * Parsing runs under the de-LU culture, and the thread's previous culture is restored in the
 * finally block even when parsing throws. After creation only Value can be changed.
 */
using System;
using System.Xml.Linq;
using System.Globalization;
using System.Threading;

namespace zenneNor.Business
{
    class BaseLNSBitField
    {
        /// <summary>
        /// The only writable member; it starts at 0.
        /// </summary>
        private byte _value;
        internal byte Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
        /// <summary>
        /// MinValue, MaxValue and NullValue stay 0 when their attribute is missing or blank.
        /// </summary>
        private byte _minValue;
        internal byte MinValue
        {
            get
            {
                return this._minValue;
            }
        }
        private byte _maxValue;
        internal byte MaxValue
        {
            get
            {
                return this._maxValue;
            }
        }
        private byte _nullValue;
        internal byte NullValue
        {
            get
            {
                return this._nullValue;
            }
        }
        /// <summary>
        /// Always 1; it has no backing field or XML attribute.
        /// </summary>
        internal byte Step
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// The initializer is replaced by the constructor argument, so the stored permission is
        /// always the one passed to Create.
        /// </summary>
        private BusinessEnums.DataAccess _accessPermission = BusinessEnums.DataAccess.Save;
        internal BusinessEnums.DataAccess AccessPermission
        {
            get
            {
                return this._accessPermission;
            }
        }

        private int _offset;
        internal int Offset
        {
            get 
            {
                return _offset;
            }
        }

        private byte _length;
        internal byte Length
        {
            get
            {
                return _length;
            }
        }

        /// <summary>
        /// -1 marks an instance built by the two-argument Create, which never sets this field.
        /// </summary>
        private int _structItemOffset = -1;
        internal int StructItemOffset
        {
            get
            {
                return _structItemOffset;
            }
        }

        private BaseLNSBitField(BusinessEnums.DataAccess accessPermission)
        {
            this._accessPermission = accessPermission;
        }

        /// <summary>
        /// Validation runs inside the inner Create, so the struct item offset is set only on an
        /// instance that passed all checks.
        /// </summary>
        internal static BaseLNSBitField Create(XElement scopes, int structItemOffset, BusinessEnums.DataAccess accessPermission)
        {
            BaseLNSBitField baseLNSBitField = Create(scopes, accessPermission);
            baseLNSBitField._structItemOffset = structItemOffset;
            return baseLNSBitField;
        }

        internal static BaseLNSBitField Create(XElement scopes, BusinessEnums.DataAccess accessPermission)
        {
            var baseLNSScope = new BaseLNSBitField(accessPermission);

            string value = String.Empty;
            // The Convert calls below read the current thread culture, so it is pinned to de-LU
            // while parsing and put back in finally.
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-LU");
            try 
            {
                if (scopes.Attribute("MinValue") != null)
                {
                    value = scopes.Attribute("MinValue").Value;
                    if (!String.IsNullOrWhiteSpace(value))
                    { 
                        // A non-numeric value throws FormatException and a value outside 0..255
                        // throws OverflowException; both propagate unwrapped because the catch
                        // below only rethrows.
                        baseLNSScope._minValue = Convert.ToByte(value); 
                    }
                } 

                if (scopes.Attribute("MaxValue") != null)
                {
                    value = scopes.Attribute("MaxValue").Value;
                    if (!String.IsNullOrWhiteSpace(value))
                    { 
                        baseLNSScope._maxValue = Convert.ToByte(value); 
                    }
                }                

                if (scopes.Attribute("NullValue") != null)
                {
                    value = scopes.Attribute("NullValue").Value;
                    if (!String.IsNullOrWhiteSpace(value))
                    { 
                        baseLNSScope._nullValue = Convert.ToByte(value); 
                    }
                }               

                // The Offset attribute has to exist on the element; a present but blank value
                // leads to the exception below, which names BaseType when that attribute is given.
                value = scopes.Attribute("Offset").Value;
                if (!String.IsNullOrWhiteSpace(value))
                {
                    baseLNSScope._offset = Convert.ToInt32(value); 
                }
                else
                {
                    string text = String.Empty;
                    if (scopes.Attribute("BaseType") != null)
                    {
                        text = "für '" + scopes.Attribute("BaseType").Value + "'";
                    }                         
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Das Attribut 'Offset' " + text + " ist in die entsprechende ResourceFileScopes-Datei nicht definiert."), "BaseLNSBitField.Create"); 
                }  

                // A blank Length leaves _length at 0, which the range check then rejects.
                value = scopes.Attribute("Length").Value;
                if (!String.IsNullOrWhiteSpace(value))
                {
                    baseLNSScope._length = Convert.ToByte(value); 
                }  

                // For example, Length="9" produces the message with "(9)", and Length="0" or a
                // blank value produces "(0)".
                if (baseLNSScope._length < 1 || baseLNSScope._length > 8)
                {
                    string text = String.Empty;
                    if (scopes.Attribute("BaseType") != null)
                    {
                        text = "für '" + scopes.Attribute("BaseType").Value + "'";
                    }                      
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der Wert des Attributs 'Length' (" + baseLNSScope._length + ") " + text + " liegt ausserhalb des Wertebereichs (1 bis 8). Die entsprechende ResourceFileScopes-Datei muss angepasst werden."), "BaseLNSBitField.Create");
                }

                return baseLNSScope;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on both the success and the exception paths, so callers never see de-LU
                // left on their thread.
                Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }
    }
}
