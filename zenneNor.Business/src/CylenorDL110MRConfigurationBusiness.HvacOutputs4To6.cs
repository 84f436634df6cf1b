/*
 * Exposes the configuration values for digital outputs 4 to 6 and their parameter items as typed
 * properties, each read from or written to a backing field that supplies Value, MinValue,
 * MaxValue, NullValue, Step and AccessPermission. Each accessor that touches a backing field
 * checks it for null first. Getters then fall back to fixed defaults: 0 for item values and
 * limits, 1 for Step, 255 for output types, 0 for other bytes and None for permissions. Setters do
 * nothing when the field is null. The output-type setters for outputs 4, 5 and 6 also rewrite the
 * matching output-mapping object and function, so assigning a type keeps the mapping in step with
 * it. DigitalOutputUsage_F3 packs and unpacks the output-4 type and Stage_Count3 as one string,
 * going through those two properties in that order.
 */
namespace zenneNor.Business
{
    using System;

    public partial class CylenorDL110MRConfigurationBusiness
    {
        /// <summary>
        /// Gets DL110-Setpoint low(DO1).
        /// </summary>
        public float UCPThvacOutConfig_Item43_MinValue
        {
            // Reports the lower limit straight from the backing field's MinValue. This property
            // only reports the limit; no setter in this file clamps against it.
            get
            {
                // A null backing field means the item is absent for this configuration, and the
                // limit falls back to 0, so callers get a number instead of a
                // NullReferenceException.
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item43_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Setpoint low(DO1).
        /// </summary>
        public float UCPThvacOutConfig_Item43_MaxValue
        {
            // With the backing field absent, MinValue and MaxValue both report 0, collapsing the
            // range to 0..0. The range is only meaningful when the field exists.
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item43_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Setpoint low(DO1).
        /// </summary>
        public float UCPThvacOutConfig_Item43_NullValue
        {
            // NullValue passes through from the backing field. When the field is absent the
            // fallback is also 0, so a real NullValue of 0 and a missing field look the same here.
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item43_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Setpoint low(DO1).
        /// </summary>
        public float UCPThvacOutConfig_Item43_Step
        {
            // Step is the only metadata getter whose fallback is 1 rather than 0. An absent item
            // therefore reports the range 0..0 with step 1, never a zero step.
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item43_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 1 (DO2).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item53
        {
            // The stored Value goes through Convert.ToSingle on every read, so whatever numeric
            // form the backing field holds comes back as float. A stored value that cannot be
            // converted makes the conversion throw instead of falling back to 0.
            get
            {
                // An absent backing field reads as 0, the same fallback the metadata getters use
                // for their limits.
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item53_BV.Value);
                }
            }

            // Stores the float exactly as given, without clamping to MinValue/MaxValue or rounding
            // to Step. When the backing field is null the assignment is dropped silently, so a
            // later read returns 0, not the value written.
            set
            {
                if (_UCPThvacOutConfig_Item53_BV != null)
                {
                    _UCPThvacOutConfig_Item53_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 1 (DO2) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item53_IsAvailable
        {
            // Availability is nothing more than the backing field being non-null. It is the only
            // way to tell a real stored 0 from the fallback 0 that the getters return.
            get
            {
                return _UCPThvacOutConfig_Item53_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO2).
        /// </summary>
        public float UCPThvacOutConfig_Item53_MinValue
        {
            // Reads the lower limit of this item from its backing field, or 0 when the field is
            // absent.
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item53_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO2).
        /// </summary>
        public float UCPThvacOutConfig_Item53_MaxValue
        {
            // Reads the upper limit from its backing field, or 0 when absent. Writes through the
            // value property are not checked against it.
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item53_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO2).
        /// </summary>
        public float UCPThvacOutConfig_Item53_NullValue
        {
            // Reads the item's NullValue from the backing field, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item53_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO2).
        /// </summary>
        public float UCPThvacOutConfig_Item53_Step
        {
            // Reads the increment from the backing field. The fallback of 1 keeps the step nonzero
            // even when the item is missing.
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item53_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 2 (DO3).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item63
        {
            // Same read path as the other float items: Convert.ToSingle on the stored Value when
            // the field exists, otherwise 0.
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item63_BV.Value);
                }
            }

            // Assignment is silently ignored if the backing field is null. Otherwise the float is
            // stored unchecked against this item's limits.
            set
            {
                if (_UCPThvacOutConfig_Item63_BV != null)
                {
                    _UCPThvacOutConfig_Item63_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 2 (DO3) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item63_IsAvailable
        {
            // True exactly when the backing field for this item exists, and so exactly when the
            // setter will keep a written value.
            get
            {
                return _UCPThvacOutConfig_Item63_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO3).
        /// </summary>
        public float UCPThvacOutConfig_Item63_MinValue
        {
            // Reports this item's minimum from the backing field, with 0 as the fallback.
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item63_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO3).
        /// </summary>
        public float UCPThvacOutConfig_Item63_MaxValue
        {
            // Reports this item's maximum from the backing field, with 0 as the fallback. Absent
            // items thus report a 0..0 range.
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item63_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO3).
        /// </summary>
        public float UCPThvacOutConfig_Item63_NullValue
        {
            // Reports this item's NullValue from the backing field, with 0 as the fallback.
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item63_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO3).
        /// </summary>
        public float UCPThvacOutConfig_Item63_Step
        {
            // Reports this item's step from the backing field, with 1 as the fallback.
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item63_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 3 (DO4).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item73
        {
            // Reads the stored Value as float through Convert.ToSingle, or 0 when the backing
            // field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item73_BV.Value);
                }
            }

            // Writes only when the backing field exists; no range or step checks are applied here.
            set
            {
                if (_UCPThvacOutConfig_Item73_BV != null)
                {
                    _UCPThvacOutConfig_Item73_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 3 (DO4) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item73_IsAvailable
        {
            // Availability flag for this item: the backing field is non-null.
            get
            {
                return _UCPThvacOutConfig_Item73_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO4).
        /// </summary>
        public float UCPThvacOutConfig_Item73_MinValue
        {
            // Minimum for this item from the backing field; 0 if the field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item73_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO4).
        /// </summary>
        public float UCPThvacOutConfig_Item73_MaxValue
        {
            // Maximum for this item from the backing field; 0 if the field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item73_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO4).
        /// </summary>
        public float UCPThvacOutConfig_Item73_NullValue
        {
            // NullValue for this item from the backing field; 0 if the field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item73_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO4).
        /// </summary>
        public float UCPThvacOutConfig_Item73_Step
        {
            // Step for this item from the backing field; 1 if the field is absent, unlike the 0
            // fallback of the limits.
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item73_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 4 (DO5).
        /// </summary>
        [ValteVel(Import = true)]
        private float UCPThvacOutConfig_Item83
        {
            // Same result as the public item getters, written with a local that starts at 0 and is
            // overwritten only when the backing field exists. The property is private yet carries
            // the same ValteVel(Import = true) attribute as the public items.
            get
            {
                // Starting at 0 means an absent backing field yields 0 without a separate branch.
                float valor = 0;
                if (_UCPThvacOutConfig_Item83_BV != null)
                {
                    valor = Convert.ToSingle(_UCPThvacOutConfig_Item83_BV.Value);
                }

                return valor;
            }

            // Stores the value only when the backing field exists, exactly like the public item
            // setters.
            set
            {
                if (_UCPThvacOutConfig_Item83_BV != null)
                {
                    _UCPThvacOutConfig_Item83_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type4. DO4 - variable property.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type4
        {
            // Returns the output type for output 4. The stored byte goes through
            // BaseLNSEnums.ToHvac_Out_Type_T before it is returned, while the setter below stores
            // the assigned byte directly.
            get
            {
                // 255 is returned when the backing field is absent. It never passes through
                // ToHvac_Out_Type_T.
                byte valor = 255;
                if (_UCPThvacOutConfig_Output_Type4_BV != null)
                {
                    // Convert.ToByte on the stored Value throws OverflowException if the stored
                    // number lies outside 0..255. Values written through the setter are bytes, so
                    // they stay in range.
                    valor = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type4_BV.Value));
                }

                return valor;
            }

            // Setting the type also reprograms output 4's mapping. The mapping is rewritten on
            // every assignment, even when the type has not changed, so a mapping set by hand is
            // overwritten the next time this type is set.
            set
            {
                // With no backing field the whole setter is a no-op: the type is not stored and
                // the mapping object and function keep their previous values.
                if (_UCPThvacOutConfig_Output_Type4_BV != null)
                {
                    // Value is stored before the mapping properties are touched, so anything those
                    // setters read back already sees the new type.
                    _UCPThvacOutConfig_Output_Type4_BV.Value = value;
                    // HOT_NUL is the only value that detaches the output: object 0 and the
                    // OMF_NUL_IGNORE_EVENT function. Every other type, including values
                    // ToHvac_Out_Type_T might not recognise, takes the attached branch.
                    if (value.Equals((byte)BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL))
                    {
                        UCPToutputMapping_Object4 = 0;
                        UCPToutputMapping_Function4 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_NUL_IGNORE_EVENT;
                    }
                    else
                    {
                        // Output 4 uses element 3 of _softwareConfigurationObjectsIndexes; outputs
                        // 5 and 6 use elements 4 and 5, so output n uses index n − 1. The array
                        // must already hold that element, or this line throws
                        // IndexOutOfRangeException after Value has been stored.
                        UCPToutputMapping_Object4 = _softwareConfigurationObjectsIndexes[3];
                        // Every non-HOT_NUL type gets OMF_ON_TRUE, whatever the specific type is.
                        UCPToutputMapping_Function4 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_ON_TRUE;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_Output_Type4 is available.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type4_IsAvailable
        {
            // True when output 4's type field exists. It does not say whether the output is in
            // use; see the software-object flag below for that.
            get
            {
                return _UCPThvacOutConfig_Output_Type4_BV != null;
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type4 is available as Software Object. DO4 - variable property.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject
        {
            // Two conditions: the type field must exist and the type must not be HOT_NUL.
            get
            {
                // The && short-circuits when the field is absent, so the 255 fallback of the type
                // getter is never compared with HOT_NUL here.
                return UCPThvacOutConfig_Output_Type4_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type4, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }

        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type4_AccessPermission
        {
            // Access rights come from the backing field. An absent field reports DataAccess.None,
            // so callers that honour the permission treat a missing type as inaccessible.
            get
            {
                if (_UCPThvacOutConfig_Output_Type4_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPThvacOutConfig_Output_Type4_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Gets or sets Digital Output 4 (DO4) as a String. (Digital Output Usage).
        /// </summary>
        public string DigitalOutputUsage_F3
        {
            // Packs output 4's usage into one string. Non-fan types give only the type byte as
            // text, for example "7" for a stored type of 7. A fan type appends ",|," and
            // Stage_Count3, so a fan with a stage count of 2 gives the fan type number followed by
            // ",|,2".
            get
            {
                // HOT_FAN is converted to byte for the comparison because the type property is a
                // byte, and Equals on a byte would not match a boxed enum.
                if (!UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    // When the type field is absent this returns "255", the type getter's
                    // fallback, because 255 is not the fan type's byte.
                    return UCPThvacOutConfig_Output_Type4.ToString();
                }
                else
                {
                    // String concatenation turns both bytes into their decimal text around the
                    // ",|," separator, the same separator the setter splits on.
                    return UCPThvacOutConfig_Output_Type4 + ",|," + UCPThvacOutConfig_Stage_Count3;
                }
            }

            // Unpacks the string produced by the getter. The value must not be null, because Split
            // is called on it directly.
            set
            {
                // StringSplitOptions.None keeps empty pieces, so a string such as ",|," still
                // yields two entries rather than being collapsed.
                string[] v = value.Split(new string[] { ",|," }, StringSplitOptions.None);
                // Only the first piece selects the type. Any pieces beyond the second are ignored.
                BaseLNSEnums.Hvac_Out_Type_T type = BaseLNSEnums.ToHvac_Out_Type_T(v[0]);
                // Going through the type property rather than the backing field means the output-4
                // mapping is updated as part of this assignment.
                UCPThvacOutConfig_Output_Type4 = Convert.ToByte((byte)type);
                // The stage count is taken only for a fan type. For any other type a second piece,
                // if present, is ignored and Stage_Count3 keeps its old value.
                if (type.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    // A fan string must carry the stage count after the separator. v[1] is read
                    // without a length check, and Convert.ToByte accepts only 0..255 in decimal
                    // text.
                    UCPThvacOutConfig_Stage_Count3 = Convert.ToByte(v[1]);
                }
            }
        }

        /// <summary>
        /// Gets or sets DigitalOutputsTabBusiness UCPThvacOutConfig_Stage_Count3.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count3
        {
            // Returns Stage_Count3, or 0 when its backing field is absent. DigitalOutputUsage_F3
            // pairs this count with output 4's fan type.
            get
            {
                byte valor = 0;
                if (_UCPThvacOutConfig_Stage_Count3_BV != null)
                {
                    // Convert.ToByte throws OverflowException if the stored value lies outside
                    // 0..255.
                    valor = Convert.ToByte(_UCPThvacOutConfig_Stage_Count3_BV.Value);
                }

                return valor;
            }

            // Stores the byte only when the backing field exists. The usage string setter relies
            // on this too, so a missing field drops the parsed count silently.
            set
            {
                if (_UCPThvacOutConfig_Stage_Count3_BV != null)
                {
                    _UCPThvacOutConfig_Stage_Count3_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_Stage_Count3 is available.
        /// </summary>
        public bool UCPThvacOutConfig_Stage_Count3_IsAvailable
        {
            // True when the stage-count backing field exists.
            get
            {
                return _UCPThvacOutConfig_Stage_Count3_BV != null;
            }
        }

        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count3_AccessPermission
        {
            // Access rights of the stage-count field, or DataAccess.None when it is absent.
            get
            {
                if (_UCPThvacOutConfig_Stage_Count3_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPThvacOutConfig_Stage_Count3_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_IO_Spec4.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec4
        {
            // Returns output 4's IO spec byte, or 0 when the backing field is absent.
            get
            {
                byte valor = 0;
                if (_UCPThvacOutConfig_IO_Spec4_BV != null)
                {
                    valor = Convert.ToByte(_UCPThvacOutConfig_IO_Spec4_BV.Value);
                }

                return valor;
            }

            // Stores the byte as given when the backing field exists. Unlike the type setters, it
            // has no side effects on the mapping.
            set
            {
                if (_UCPThvacOutConfig_IO_Spec4_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec4_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_IO_Spec4 is available.
        /// </summary>
        public bool UCPThvacOutConfig_IO_Spec4_IsAvailable
        {
            // True when output 4's IO spec field exists.
            get
            {
                return _UCPThvacOutConfig_IO_Spec4_BV != null;
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 1 (DO5).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item24
        {
            // Float item read through Convert.ToSingle, with 0 when the backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item24_BV.Value);
                }
            }

            // Written unchecked when the backing field exists, and dropped otherwise.
            set
            {
                if (_UCPThvacOutConfig_Item24_BV != null)
                {
                    _UCPThvacOutConfig_Item24_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 1 (DO5) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item24_IsAvailable
        {
            // True when this item's backing field exists.
            get
            {
                return _UCPThvacOutConfig_Item24_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item24_MinValue
        {
            // Lower limit from the backing field, 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item24_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item24_MaxValue
        {
            // Upper limit from the backing field, 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item24_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item24_NullValue
        {
            // NullValue from the backing field, 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item24_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item24_Step
        {
            // Step from the backing field, 1 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item24_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 2 (DO5).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item44
        {
            // Reads this item's stored Value as float, or 0 when its backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item44_BV.Value);
                }
            }

            // Silently ignored without a backing field. Otherwise the value is stored with no
            // range or step enforcement.
            set
            {
                if (_UCPThvacOutConfig_Item44_BV != null)
                {
                    _UCPThvacOutConfig_Item44_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 2 (DO5) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item44_IsAvailable
        {
            // Presence of this item's backing field.
            get
            {
                return _UCPThvacOutConfig_Item44_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item44_MinValue
        {
            // Minimum reported from the backing field, 0 as fallback.
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item44_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item44_MaxValue
        {
            // Maximum reported from the backing field, 0 as fallback.
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item44_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item44_NullValue
        {
            // NullValue reported from the backing field, 0 as fallback.
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item44_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO5).
        /// </summary>
        public float UCPThvacOutConfig_Item44_Step
        {
            // Step reported from the backing field, 1 as fallback.
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item44_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 3 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item54
        {
            // Float read of this item's stored Value, 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item54_BV.Value);
                }
            }

            // Stores the float only when the backing field exists.
            set
            {
                if (_UCPThvacOutConfig_Item54_BV != null)
                {
                    _UCPThvacOutConfig_Item54_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 3 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item54_IsAvailable
        {
            // True exactly when writes to this item are kept.
            get
            {
                return _UCPThvacOutConfig_Item54_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item54_MinValue
        {
            // Minimum from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item54_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item54_MaxValue
        {
            // Maximum from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item54_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item54_NullValue
        {
            // NullValue from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item54_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item54_Step
        {
            // Step from the backing field, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item54_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 4 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item64
        {
            // Float read of the stored Value through Convert.ToSingle, falling back to 0.
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item64_BV.Value);
                }
            }

            // Setter with the same null guard as its siblings; values are not range-checked here.
            set
            {
                if (_UCPThvacOutConfig_Item64_BV != null)
                {
                    _UCPThvacOutConfig_Item64_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 4 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item64_IsAvailable
        {
            // Presence flag for this item's backing field.
            get
            {
                return _UCPThvacOutConfig_Item64_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item64_MinValue
        {
            // Lower limit, 0 when the backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item64_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item64_MaxValue
        {
            // Upper limit, 0 when the backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item64_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item64_NullValue
        {
            // NullValue, 0 when the backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item64_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item64_Step
        {
            // Step, 1 when the backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item64_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 5 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item74
        {
            // Reads this item as float, with 0 when its backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item74_BV.Value);
                }
            }

            // Writes through to the backing field when it exists, and does nothing otherwise.
            set
            {
                if (_UCPThvacOutConfig_Item74_BV != null)
                {
                    _UCPThvacOutConfig_Item74_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 5 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item74_IsAvailable
        {
            // True when this item's backing field exists.
            get
            {
                return _UCPThvacOutConfig_Item74_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 5 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item74_MinValue
        {
            // Minimum from the backing field, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item74_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 5 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item74_MaxValue
        {
            // Maximum from the backing field, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item74_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 5 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item74_NullValue
        {
            // NullValue from the backing field, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item74_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 5 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item74_Step
        {
            // Step from the backing field, or 1 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item74_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 6 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        private float UCPThvacOutConfig_Item84
        {
            // Private float item with the local-default pattern: 0 unless the backing field
            // exists, in which case its Value is converted with Convert.ToSingle.
            get
            {
                float valor = 0;
                if (_UCPThvacOutConfig_Item84_BV != null)
                {
                    valor = Convert.ToSingle(_UCPThvacOutConfig_Item84_BV.Value);
                }

                return valor;
            }

            // Stores the value only when the backing field exists.
            set
            {
                if (_UCPThvacOutConfig_Item84_BV != null)
                {
                    _UCPThvacOutConfig_Item84_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type5. DO5 - variable property.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type5
        {
            // Output 5's type, normalised through ToHvac_Out_Type_T on read, or 255 when its
            // backing field is absent.
            get
            {
                byte valor = 255;
                if (_UCPThvacOutConfig_Output_Type5_BV != null)
                {
                    // Convert.ToByte throws OverflowException if the stored Value is outside
                    // 0..255.
                    valor = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type5_BV.Value));
                }

                return valor;
            }

            // Same contract as output 4: the type is stored first, then output 5's mapping object
            // and function are rewritten. This happens on every assignment, and not at all when
            // the backing field is absent.
            set
            {
                if (_UCPThvacOutConfig_Output_Type5_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type5_BV.Value = value;
                    // HOT_NUL detaches output 5 with object 0 and OMF_NUL_IGNORE_EVENT. Any other
                    // byte attaches it.
                    if (value.Equals((byte)BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL))
                    {
                        UCPToutputMapping_Object5 = 0;
                        UCPToutputMapping_Function5 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_NUL_IGNORE_EVENT;
                    }
                    else
                    {
                        // Output 5 takes element 4 of _softwareConfigurationObjectsIndexes,
                        // following the n − 1 pattern. The array must be long enough before a
                        // non-HOT_NUL type is set.
                        UCPToutputMapping_Object5 = _softwareConfigurationObjectsIndexes[4];
                        UCPToutputMapping_Function5 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_ON_TRUE;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_Output_Type5 is available.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type5_IsAvailable
        {
            // True when output 5's type field exists.
            get
            {
                return _UCPThvacOutConfig_Output_Type5_BV != null;
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type5 is available as Software Object. DO5 - variable property.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject
        {
            // Requires both an existing type field and a type other than HOT_NUL. Short-circuiting
            // keeps the 255 fallback out of the comparison.
            get
            {
                return UCPThvacOutConfig_Output_Type5_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }

        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type5_AccessPermission
        {
            // Permission of output 5's type field, or DataAccess.None when absent.
            get
            {
                if (_UCPThvacOutConfig_Output_Type5_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPThvacOutConfig_Output_Type5_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_IO_Spec5.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec5
        {
            // Output 5's IO spec byte, or 0 when absent. Values outside 0..255 in storage make
            // Convert.ToByte throw.
            get
            {
                byte valor = 0;
                if (_UCPThvacOutConfig_IO_Spec5_BV != null)
                {
                    valor = Convert.ToByte(_UCPThvacOutConfig_IO_Spec5_BV.Value);
                }

                return valor;
            }

            // Plain store with no side effects, guarded by the backing field's presence.
            set
            {
                if (_UCPThvacOutConfig_IO_Spec5_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec5_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_IO_Spec5 is available.
        /// </summary>
        public bool UCPThvacOutConfig_IO_Spec5_IsAvailable
        {
            // True when output 5's IO spec field exists.
            get
            {
                return _UCPThvacOutConfig_IO_Spec5_BV != null;
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 1 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item25
        {
            // Float read of this item, 0 when its backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item25_BV.Value);
                }
            }

            // Stores the float when the backing field exists, with no range enforcement.
            set
            {
                if (_UCPThvacOutConfig_Item25_BV != null)
                {
                    _UCPThvacOutConfig_Item25_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 1 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item25_IsAvailable
        {
            // Backing-field presence for this item.
            get
            {
                return _UCPThvacOutConfig_Item25_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item25_MinValue
        {
            // Minimum, 0 if absent.
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item25_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item25_MaxValue
        {
            // Maximum, 0 if absent.
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item25_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item25_NullValue
        {
            // NullValue, 0 if absent.
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item25_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item25_Step
        {
            // Step, 1 if absent.
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item25_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 2 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item45
        {
            // Float read through Convert.ToSingle, 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item45_BV.Value);
                }
            }

            // Guarded store; a missing backing field drops the value.
            set
            {
                if (_UCPThvacOutConfig_Item45_BV != null)
                {
                    _UCPThvacOutConfig_Item45_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 2 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item45_IsAvailable
        {
            // True when this item's backing field exists.
            get
            {
                return _UCPThvacOutConfig_Item45_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item45_MinValue
        {
            // Lower limit from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item45_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item45_MaxValue
        {
            // Upper limit from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item45_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item45_NullValue
        {
            // NullValue from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item45_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 2 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item45_Step
        {
            // Step from the backing field, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item45_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 3 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item55
        {
            // Float read of the stored Value, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item55_BV.Value);
                }
            }

            // Stores the float unchanged when the backing field exists.
            set
            {
                if (_UCPThvacOutConfig_Item55_BV != null)
                {
                    _UCPThvacOutConfig_Item55_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 3 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item55_IsAvailable
        {
            // Presence of this item's backing field.
            get
            {
                return _UCPThvacOutConfig_Item55_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item55_MinValue
        {
            // Minimum, falling back to 0.
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item55_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item55_MaxValue
        {
            // Maximum, falling back to 0.
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item55_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item55_NullValue
        {
            // NullValue, falling back to 0.
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item55_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 3 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item55_Step
        {
            // Step, falling back to 1.
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item55_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 4 (DO6).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item65
        {
            // Float read of this item, 0 when its backing field is absent.
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item65_BV.Value);
                }
            }

            // Guarded store; values are not clamped to this item's limits.
            set
            {
                if (_UCPThvacOutConfig_Item65_BV != null)
                {
                    _UCPThvacOutConfig_Item65_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 4 (DO6) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item65_IsAvailable
        {
            // True when this item's backing field exists.
            get
            {
                return _UCPThvacOutConfig_Item65_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item65_MinValue
        {
            // Minimum from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item65_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item65_MaxValue
        {
            // Maximum from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item65_BV.MaxValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item65_NullValue
        {
            // NullValue from the backing field, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item65_BV.NullValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 4 (DO6).
        /// </summary>
        public float UCPThvacOutConfig_Item65_Step
        {
            // Step from the backing field, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 1;
                }
                else
                {
                    return _UCPThvacOutConfig_Item65_BV.Step;
                }
            }
        }

        /// <summary>
        /// Gets or sets DigitalOutputsTabBusiness UCPThvacOutConfig_Calib_Function5.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Calib_Function5
        {
            // Calibration function byte, or 0 when its backing field is absent. A stored value
            // outside 0..255 makes Convert.ToByte throw OverflowException.
            get
            {
                byte valor = 0;
                if (_UCPThvacOutConfig_Calib_Function5_BV != null)
                {
                    valor = Convert.ToByte(_UCPThvacOutConfig_Calib_Function5_BV.Value);
                }

                return valor;
            }

            // Stores the byte as given when the backing field exists. It does not touch any
            // mapping or type property.
            set
            {
                if (_UCPThvacOutConfig_Calib_Function5_BV != null)
                {
                    _UCPThvacOutConfig_Calib_Function5_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_Calib_Function5 is available.
        /// </summary>
        public bool UCPThvacOutConfig_Calib_Function5_IsAvailable
        {
            // True when the calibration function field exists.
            get
            {
                return _UCPThvacOutConfig_Calib_Function5_BV != null;
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type6.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type6
        {
            // Output 6's type, passed through ToHvac_Out_Type_T on read, with 255 when its backing
            // field is absent.
            get
            {
                byte valor = 255;
                if (_UCPThvacOutConfig_Output_Type6_BV != null)
                {
                    // The conversion to byte comes before the enum normalisation, so a stored
                    // value out of byte range throws before ToHvac_Out_Type_T is reached.
                    valor = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type6_BV.Value));
                }

                return valor;
            }

            // Mirrors outputs 4 and 5: it stores the type, then rewrites output 6's mapping object
            // and function on every assignment. Nothing at all happens when the backing field is
            // missing.
            set
            {
                if (_UCPThvacOutConfig_Output_Type6_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type6_BV.Value = value;
                    // Only HOT_NUL takes the detaching branch.
                    if (value.Equals((byte)BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL))
                    {
                        UCPToutputMapping_Object6 = 0;
                        UCPToutputMapping_Function6 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_NUL_IGNORE_EVENT;
                    }
                    else
                    {
                        // Output 6 uses element 5 of _softwareConfigurationObjectsIndexes,
                        // following the n − 1 pattern, so the array needs at least six entries for
                        // this line.
                        UCPToutputMapping_Object6 = _softwareConfigurationObjectsIndexes[5];
                        UCPToutputMapping_Function6 = (byte)BaseLNSEnums.Output_Mapping_Function_T.OMF_ON_TRUE;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_Output_Type6 is available.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type6_IsAvailable
        {
            // True when output 6's type field exists.
            get
            {
                return _UCPThvacOutConfig_Output_Type6_BV != null;
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_Output_Type6 is available as Software Object.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject
        {
            // True only when the type field exists and its type is not HOT_NUL.
            get
            {
                return UCPThvacOutConfig_Output_Type6_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type6, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }

        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type6_AccessPermission
        {
            // Permission of output 6's type field, or DataAccess.None when absent.
            get
            {
                if (_UCPThvacOutConfig_Output_Type6_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPThvacOutConfig_Output_Type6_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Gets DigitalOutputsTabBusiness UCPThvacOutConfig_IO_Spec6.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec6
        {
            // Output 6's IO spec byte, or 0 when the backing field is absent.
            get
            {
                byte valor = 0;
                if (_UCPThvacOutConfig_IO_Spec6_BV != null)
                {
                    valor = Convert.ToByte(_UCPThvacOutConfig_IO_Spec6_BV.Value);
                }

                return valor;
            }

            // Plain guarded store with no mapping side effects.
            set
            {
                if (_UCPThvacOutConfig_IO_Spec6_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec6_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether UCPThvacOutConfig_IO_Spec6 is available.
        /// </summary>
        public bool UCPThvacOutConfig_IO_Spec6_IsAvailable
        {
            // True when output 6's IO spec field exists.
            get
            {
                return _UCPThvacOutConfig_IO_Spec6_BV != null;
            }
        }

        /// <summary>
        /// Gets or sets DL110-Parameter 1 (DO7).
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item26
        {
            // Float read of this item through Convert.ToSingle, 0 when its backing field is
            // absent.
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_UCPThvacOutConfig_Item26_BV.Value);
                }
            }

            // Stores the float when the backing field exists, and drops it otherwise.
            set
            {
                if (_UCPThvacOutConfig_Item26_BV != null)
                {
                    _UCPThvacOutConfig_Item26_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether DL110-Parameter 1 (DO7) is available.
        /// </summary>
        public bool UCPThvacOutConfig_Item26_IsAvailable
        {
            // Presence of this item's backing field.
            get
            {
                return _UCPThvacOutConfig_Item26_BV != null;
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO7).
        /// </summary>
        public float UCPThvacOutConfig_Item26_MinValue
        {
            // Minimum from the backing field, or 0 when absent.
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item26_BV.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets DL110-Parameter 1 (DO7).
        /// </summary>
        public float UCPThvacOutConfig_Item26_MaxValue
        {
            // Maximum from the backing field, or 0 when absent. Together with the minimum's
            // fallback, a missing item reports a 0..0 range.
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                else
                {
                    return _UCPThvacOutConfig_Item26_BV.MaxValue;
                }
            }
        }
    }
}
