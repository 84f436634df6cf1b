/*
 * Wraps a set of backing value objects, the _BV fields, as typed properties for HVAC output
 * configuration slots 3 and 4: numbered float items, output types, stage counts and IO spec bytes.
 * Reads convert the stored Value to float or byte. When the backing field is null, a read falls
 * back to a fixed default and a write is dropped, so the IsAvailable properties are how a caller
 * tells a real zero from an absent value. Setting an output type also rewrites the matching output
 * mapping object and function. The DigitalOutputUsage strings join a type and a stage count with
 * ",|," and their setters parse that text back through the same typed properties, so those side
 * effects still run. The MinValue, MaxValue, NullValue, Step and AccessPermission properties pass
 * the backing object's own metadata through unchanged.
 */
namespace zenneNor.Business
{
    public partial class CylenorDL110ConfigurationBusiness
    {
        #region UCPThvacOutConfig_Item22
        /// <summary>
        /// Passes through the upper limit held by the Item22 backing object. Without that object it
        /// reports 0.0f, so a 0.0f here may be either a real limit or the absent-object fallback.
        /// </summary>
        public float UCPThvacOutConfig_Item22_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null)
                {
                    // This fallback matches the 0.0f fallback used by the minimum and NullValue
                    // getters, which makes an absent item look like a 0..0 range.
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item22_BV.MaxValue;
            }
        }

        /// <summary>
        /// Reports the backing object's NullValue, a float kept next to the limits. It falls back
        /// to 0.0f, the same number the value getters in this class return for an absent object.
        /// </summary>
        public float UCPThvacOutConfig_Item22_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item22_BV.NullValue;
            }
        }

        /// <summary>
        /// The step getter falls back to 1.0f rather than 0.0f. Step is the only limit here whose
        /// absent-object default is nonzero.
        /// </summary>
        public float UCPThvacOutConfig_Item22_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item22_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item42
        /// <summary>
        /// Float view of the Item42 backing object's Value, converted with Convert.ToSingle on each
        /// read. Assignment stores the float back into that same Value.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item42
        {
            get
            {
                // An absent backing object reads as 0.0f, which cannot be told apart from a stored
                // zero. UCPThvacOutConfig_Item42_IsAvailable separates the two cases.
                if (_UCPThvacOutConfig_Item42_BV == null)
                {
                    return 0.0f;
                }
                // Convert.ToSingle throws if Value holds something it cannot turn into a float, so
                // the presence of the object does not by itself make this read succeed.
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item42_BV.Value);
            }
            set
            {
                // With no backing object the write is dropped silently: setting 3.5f and reading
                // back gives 0.0f. Nothing here clamps to MinValue..MaxValue or rounds to Step, so
                // 7.3f with a step of 0.5f is stored as 7.3f.
                if (_UCPThvacOutConfig_Item42_BV != null)
                {
                    _UCPThvacOutConfig_Item42_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True exactly when the Item42 backing object exists. Only then does the value setter have
        /// an effect and do the limit getters report real data instead of fallbacks.
        /// </summary>
        public bool UCPThvacOutConfig_Item42_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item42_BV != null;
            }
        }

        /// <summary>
        /// Lower limit from the backing object, or 0.0f when the object is absent. Together with
        /// the 0.0f MaxValue fallback, an absent item presents a 0..0 range.
        /// </summary>
        public float UCPThvacOutConfig_Item42_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item42_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item42_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item42_BV.MaxValue;
            }
        }

        /// <summary>
        /// NullValue comes straight from the backing object. This code never compares the Item42
        /// value against it, so any such check is up to the caller.
        /// </summary>
        public float UCPThvacOutConfig_Item42_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item42_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1.0f when the object is absent, so a caller stepping the value by this
        /// amount still moves it. A missing step is not reported as zero.
        /// </summary>
        public float UCPThvacOutConfig_Item42_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item42_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item52
        /// <summary>
        /// Item52 follows the Item42 rules. Reads convert Value with Convert.ToSingle, writes are
        /// stored unchecked, and an absent backing object reads 0.0f and ignores writes.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item52
        {
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item52_BV.Value);
            }
            set
            {
                // The null check guards the write. Assigning to a slot whose backing object was
                // never set leaves no trace and raises no error.
                if (_UCPThvacOutConfig_Item52_BV != null)
                {
                    _UCPThvacOutConfig_Item52_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Callers that need to know whether 0.0f is real should check this flag before trusting
        /// the Item52 value or its limits.
        /// </summary>
        public bool UCPThvacOutConfig_Item52_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item52_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item52_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item52_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item52_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item52_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item52_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item52_BV.NullValue;
            }
        }

        /// <summary>
        /// Unlike MinValue, MaxValue and NullValue, which fall back to 0.0f, the Item52 step falls
        /// back to 1.0f.
        /// </summary>
        public float UCPThvacOutConfig_Item52_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item52_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item62
        /// <summary>
        /// Item62 keeps the same float contract. The getter's early return means Convert.ToSingle
        /// is reached only when the backing object exists.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item62
        {
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item62_BV.Value);
            }
            set
            {
                // Writes pass the float into Value unchanged. No limit or step check runs here, so
                // the backing object's own Value setter is the only place a range could be
                // enforced.
                if (_UCPThvacOutConfig_Item62_BV != null)
                {
                    _UCPThvacOutConfig_Item62_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item62 backing object exists. The sibling limit properties return
        /// fallbacks whenever this flag is false.
        /// </summary>
        public bool UCPThvacOutConfig_Item62_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item62_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item62_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item62_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item62_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item62_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item62_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item62_BV.NullValue;
            }
        }

        /// <summary>
        /// A 1.0f step fallback keeps Item62's step nonzero even when the item is absent.
        /// </summary>
        public float UCPThvacOutConfig_Item62_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item62_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item72
        /// <summary>
        /// Item72 follows the same pattern: Convert.ToSingle on read, a direct store on write, and
        /// 0.0f or a dropped write when the backing object is null.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item72
        {
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item72_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item72_BV != null)
                {
                    _UCPThvacOutConfig_Item72_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// This flag is the only way to tell an absent Item72 from one holding 0.0f, because both
        /// read as 0.0f.
        /// </summary>
        public bool UCPThvacOutConfig_Item72_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item72_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item72_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item72_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item72_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item72_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item72_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item72_BV.NullValue;
            }
        }

        /// <summary>
        /// Step falls back to 1.0f, unlike the 0.0f fallback of the other Item72 limits.
        /// </summary>
        public float UCPThvacOutConfig_Item72_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item72_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item82
        /// <summary>
        /// Declared without an access modifier, so this property is private to the class. It still
        /// carries the same ValteVel(Import = true) attribute as the public items.
        /// </summary>
        [ValteVel(Import = true)]
        float UCPThvacOutConfig_Item82
        {
            get
            {
                // Starts from 0.0f and overwrites it only when the backing object exists. This
                // gives the same result as the early-return style of the public items.
                float returnValue = 0.0f;
                if (_UCPThvacOutConfig_Item82_BV != null)
                {
                    returnValue = System.Convert.ToSingle(_UCPThvacOutConfig_Item82_BV.Value);
                }
                return returnValue;
            }
            set
            {
                // A write is dropped when the backing object is null, exactly as for the public
                // float items.
                if (_UCPThvacOutConfig_Item82_BV != null)
                {
                    _UCPThvacOutConfig_Item82_BV.Value = value;
                }
            }
        }
        #endregion

        #region UCPThvacOutConfig_Output_Type3
        /// <summary>
        /// Output type for slot 3 as a byte. Reads pass the stored byte through
        /// BaseLNSEnums.ToHvac_Out_Type_T and fall back to BaseLNSEnums.NO_VALUE. Writes also
        /// rewrite the slot-3 output mapping object and function.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type3
        {
            get
            {
                byte returnValue = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type3_BV != null)
                {
                    // Convert.ToByte throws OverflowException for a stored number outside 0..255.
                    // The getter returns what ToHvac_Out_Type_T gives for the stored byte, not the
                    // raw byte itself.
                    returnValue = BaseLNSEnums.ToHvac_Out_Type_T(System.Convert.ToByte(_UCPThvacOutConfig_Output_Type3_BV.Value));
                }
                return returnValue;
            }
            set
            {
                // Without a backing object nothing happens: neither the type nor the two mapping
                // properties are touched.
                if (_UCPThvacOutConfig_Output_Type3_BV != null)
                {
                    // The type is stored before the mapping is chosen. The choice tests the raw
                    // value being written, not what the getter would return after conversion.
                    _UCPThvacOutConfig_Output_Type3_BV.Value = value;
                    // NO_VALUE detaches the output, setting the mapping object to 0 and the
                    // function to NO_VALUE. Any other type byte attaches it to a software
                    // configuration object with function 0.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object3 = 0;
                        UCPToutputMapping_Function3 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Index 2 is the third entry of _softwareConfigurationObjectsIndexes,
                        // which pairs output type 3 with the third object; output type 4 uses
                        // index 3. An array shorter than three entries makes this line throw
                        // IndexOutOfRangeException.
                        UCPToutputMapping_Object3 = _softwareConfigurationObjectsIndexes[2];
                        UCPToutputMapping_Function3 = 0;
                    }
                }
            }
        }

        public bool UCPThvacOutConfig_Output_Type3_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Output_Type3_BV != null;
            }
        }

        /// <summary>
        /// True only when the type's backing object exists and the current type is not HOT_NUL as
        /// judged by BaseLNSEnums.IsEqualTo. The &amp;&amp; stops at an absent object before the
        /// getter's NO_VALUE fallback is compared.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject
        {
            get
            {
                return UCPThvacOutConfig_Output_Type3_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }

        /// <summary>
        /// Reports the backing object's AccessPermission, or DataAccess.None when there is no
        /// backing object. An absent type therefore reads as having no access.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type3_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type3_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Output_Type3_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Joins output type 3 and stage count 2 into one text. A HOT_FAN type gives the type
        /// number, then ",|,", then the count, so a count of 3 ends in ",|,3". Any other type gives
        /// just the type number. The F2 suffix here pairs with Output_Type3 and Stage_Count2.
        /// </summary>
        public string DigitalOutputUsage_F2
        {
            get
            {
                // Compares the current type byte with HOT_FAN converted to a byte. The test
                // therefore sees the value after ToHvac_Out_Type_T, and it sees NO_VALUE when the
                // type object is absent.
                if (!UCPThvacOutConfig_Output_Type3.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    return UCPThvacOutConfig_Output_Type3.ToString();
                }
                else
                {
                    // The byte + string + byte expression concatenates left to right as text. The
                    // string in the middle turns both bytes into decimal strings instead of adding
                    // them.
                    return UCPThvacOutConfig_Output_Type3 + ",|," + UCPThvacOutConfig_Stage_Count2;
                }
            }
            set
            {
                // Splits on the three-character separator ",|,". Text without that separator gives
                // a single part, and a null value throws NullReferenceException here.
                string[] valueSplitted = value.Split(new string[] { ",|," }, System.StringSplitOptions.None);
                // The first part is parsed by the string overload of ToHvac_Out_Type_T, and that
                // method decides how unknown text is treated.
                BaseLNSEnums.Hvac_Out_Type_T tempTypeValue = BaseLNSEnums.ToHvac_Out_Type_T(valueSplitted[0]);
                // Assigns through the property rather than the backing field, so the mapping
                // update in the Output_Type3 setter also runs. Convert.ToByte on the enum throws
                // OverflowException if its numeric value falls outside 0..255.
                UCPThvacOutConfig_Output_Type3 = System.Convert.ToByte(tempTypeValue);

                // Only a HOT_FAN type reads the second part; any other type leaves Stage_Count2 as
                // it was and ignores extra parts. HOT_FAN text with no second part throws
                // IndexOutOfRangeException at valueSplitted[1], after the type has already been
                // written.
                if (tempTypeValue.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    // Convert.ToByte on text accepts 0..255. For example, "2" stores 2, "300"
                    // throws OverflowException and non-numeric text throws FormatException.
                    UCPThvacOutConfig_Stage_Count2 = System.Convert.ToByte(valueSplitted[1]);
                }
            }
        }
        #endregion

        #region UCPThvacOutConfig_Stage_Count2
        /// <summary>
        /// Stage count as a byte. It reads 0 when the backing object is absent and drops writes in
        /// that case. DigitalOutputUsage_F2 reads and writes it only for the HOT_FAN type.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count2
        {
            get
            {
                byte returnValue = 0;
                if (_UCPThvacOutConfig_Stage_Count2_BV != null)
                {
                    // Convert.ToByte throws OverflowException if the stored Value is a number
                    // above 255 or below 0.
                    returnValue = System.Convert.ToByte(_UCPThvacOutConfig_Stage_Count2_BV.Value);
                }
                return returnValue;
            }
            set
            {
                if (_UCPThvacOutConfig_Stage_Count2_BV != null)
                {
                    _UCPThvacOutConfig_Stage_Count2_BV.Value = value;
                }
            }
        }

        public bool UCPThvacOutConfig_Stage_Count2_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Stage_Count2_BV != null;
            }
        }

        /// <summary>
        /// Access permission of the stage-count backing object, or DataAccess.None when that object
        /// does not exist.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count2_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Stage_Count2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Stage_Count2_BV.AccessPermission;
            }
        }
        #endregion

        #region UCPThvacOutConfig_IO_Spec3
        /// <summary>
        /// IO spec byte for slot 3 with the same absent-object rules: it reads 0 and ignores
        /// writes. Unlike the output type, it is not passed through any BaseLNSEnums conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec3
        {
            get
            {
                byte returnValue = 0;
                if (_UCPThvacOutConfig_IO_Spec3_BV != null)
                {
                    returnValue = System.Convert.ToByte(_UCPThvacOutConfig_IO_Spec3_BV.Value);
                }
                return returnValue;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec3_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec3_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the IO spec backing object exists. A 0 read from the getter is otherwise
        /// ambiguous.
        /// </summary>
        public bool UCPThvacOutConfig_IO_Spec3_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_IO_Spec3_BV != null;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item23
        /// <summary>
        /// Item23 uses the float item contract: Convert.ToSingle on read, an unchecked store on
        /// write, and 0.0f or a dropped write when the backing object is null.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item23
        {
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item23_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item23_BV != null)
                {
                    _UCPThvacOutConfig_Item23_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Guards interpretation of the Item23 value and limits, which report fallbacks whenever
        /// this flag is false.
        /// </summary>
        public bool UCPThvacOutConfig_Item23_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item23_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item23_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item23_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item23_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item23_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item23_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item23_BV.NullValue;
            }
        }

        /// <summary>
        /// Step falls back to 1.0f, the single nonzero fallback among Item23's limits.
        /// </summary>
        public float UCPThvacOutConfig_Item23_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item23_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item43
        /// <summary>
        /// Item43 repeats the float item contract. A stored value outside MinValue..MaxValue is
        /// accepted here without complaint.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item43
        {
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item43_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item43_BV != null)
                {
                    _UCPThvacOutConfig_Item43_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item43 backing object exists. Without it, Item43 and its limits read
        /// 0.0f, except Step, which reads 1.0f.
        /// </summary>
        public bool UCPThvacOutConfig_Item43_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item43_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item43_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item43_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item43_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item43_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item43_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item43_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item43_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item43_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item53
        /// <summary>
        /// Item53 follows the same read-convert and write-through pattern, with 0.0f and a dropped
        /// write when its backing object is null.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item53
        {
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item53_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item53_BV != null)
                {
                    _UCPThvacOutConfig_Item53_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Distinguishes an absent Item53 from one whose stored value is 0.0f.
        /// </summary>
        public bool UCPThvacOutConfig_Item53_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item53_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item53_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item53_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item53_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item53_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item53_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item53_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item53_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item53_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item53_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item63
        /// <summary>
        /// Item63 uses the same float item contract. Convert.ToSingle runs on every read, so
        /// repeated reads reconvert Value each time.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item63
        {
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item63_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item63_BV != null)
                {
                    _UCPThvacOutConfig_Item63_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item63 backing object exists, and the limit getters below depend on
        /// that object in the same way.
        /// </summary>
        public bool UCPThvacOutConfig_Item63_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item63_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item63_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item63_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item63_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item63_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item63_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item63_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item63_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item63_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item63_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item73
        /// <summary>
        /// Item73 follows the float item contract. When the backing object is null, writes vanish
        /// and reads give 0.0f.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item73
        {
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item73_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item73_BV != null)
                {
                    _UCPThvacOutConfig_Item73_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Use this flag before trusting Item73, its MinValue, MaxValue or NullValue, since each
        /// reads 0.0f for an absent object.
        /// </summary>
        public bool UCPThvacOutConfig_Item73_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item73_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item73_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item73_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item73_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item73_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item73_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item73_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item73_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item73_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item73_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item83
        /// <summary>
        /// Declared without an access modifier, so it is private to the class like Item82. It keeps
        /// the same start-at-0.0f-and-overwrite read.
        /// </summary>
        [ValteVel(Import = true)]
        float UCPThvacOutConfig_Item83
        {
            get
            {
                float returnValue = 0.0f;
                if (_UCPThvacOutConfig_Item83_BV != null)
                {
                    returnValue = System.Convert.ToSingle(_UCPThvacOutConfig_Item83_BV.Value);
                }
                return returnValue;
            }
            set
            {
                // A write is dropped when the backing object is null.
                if (_UCPThvacOutConfig_Item83_BV != null)
                {
                    _UCPThvacOutConfig_Item83_BV.Value = value;
                }
            }
        }
        #endregion

        #region UCPThvacOutConfig_Output_Type4
        /// <summary>
        /// Same contract as Output_Type3, but the mapping it rewrites is UCPToutputMapping_Object4
        /// and UCPToutputMapping_Function4.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type4
        {
            get
            {
                byte returnValue = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type4_BV != null)
                {
                    returnValue = BaseLNSEnums.ToHvac_Out_Type_T(System.Convert.ToByte(_UCPThvacOutConfig_Output_Type4_BV.Value));
                }
                return returnValue;
            }
            set
            {
                // No backing object means no write and no mapping change. The type and the mapping
                // stay consistent with whatever was set before.
                if (_UCPThvacOutConfig_Output_Type4_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type4_BV.Value = value;
                    // NO_VALUE clears the slot-4 mapping to object 0 and function NO_VALUE. Any
                    // other type byte links it to the software object at index 3 with function 0.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object4 = 0;
                        UCPToutputMapping_Function4 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Index 3 is the fourth entry of _softwareConfigurationObjectsIndexes, so
                        // the array needs at least four entries or this throws
                        // IndexOutOfRangeException.
                        UCPToutputMapping_Object4 = _softwareConfigurationObjectsIndexes[3];
                        UCPToutputMapping_Function4 = 0;
                    }
                }
            }
        }

        public bool UCPThvacOutConfig_Output_Type4_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Output_Type4_BV != null;
            }
        }

        /// <summary>
        /// True only when the slot-4 type object exists and its type is not HOT_NUL according to
        /// BaseLNSEnums.IsEqualTo.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject
        {
            get
            {
                return UCPThvacOutConfig_Output_Type4_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type4, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }

        /// <summary>
        /// Access permission of the slot-4 type object, or DataAccess.None when there is none.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type4_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type4_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Output_Type4_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Joins output type 4 and stage count 3. HOT_FAN gives the type number, ",|," and the
        /// count; other types give only the number. Parsing HOT_FAN text ending in ",|,2" sets type
        /// 4 through its setter, which maps index 3, and then sets Stage_Count3 to 2.
        /// </summary>
        public string DigitalOutputUsage_F3
        {
            get
            {
                // The comparison uses the converted type byte, which is NO_VALUE when the slot-4
                // type object is absent, so an absent type never produces the fan form.
                if (!UCPThvacOutConfig_Output_Type4.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    return UCPThvacOutConfig_Output_Type4.ToString();
                }
                else
                {
                    return UCPThvacOutConfig_Output_Type4 + ",|," + UCPThvacOutConfig_Stage_Count3;
                }
            }
            set
            {
                // Same separator and failure cases as DigitalOutputUsage_F2: null text throws
                // here, and text without ",|," yields one part.
                string[] valueSplitted = value.Split(new string[] { ",|," }, System.StringSplitOptions.None);
                BaseLNSEnums.Hvac_Out_Type_T tempTypeValue = BaseLNSEnums.ToHvac_Out_Type_T(valueSplitted[0]);
                // Going through the Output_Type4 property triggers its mapping update. The type is
                // written before the stage count is parsed.
                UCPThvacOutConfig_Output_Type4 = System.Convert.ToByte(tempTypeValue);

                // Only HOT_FAN consumes the second part. A HOT_FAN text lacking it throws
                // IndexOutOfRangeException after the type change has already been applied.
                if (tempTypeValue.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    UCPThvacOutConfig_Stage_Count3 = System.Convert.ToByte(valueSplitted[1]);
                }
            }
        }
        #endregion

        #region UCPThvacOutConfig_Stage_Count3
        /// <summary>
        /// Stage count for the slot-4 usage text. It reads 0 and ignores writes without a backing
        /// object, and DigitalOutputUsage_F3 touches it only for HOT_FAN.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count3
        {
            get
            {
                byte returnValue = 0;
                if (_UCPThvacOutConfig_Stage_Count3_BV != null)
                {
                    returnValue = System.Convert.ToByte(_UCPThvacOutConfig_Stage_Count3_BV.Value);
                }
                return returnValue;
            }
            set
            {
                if (_UCPThvacOutConfig_Stage_Count3_BV != null)
                {
                    _UCPThvacOutConfig_Stage_Count3_BV.Value = value;
                }
            }
        }

        public bool UCPThvacOutConfig_Stage_Count3_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Stage_Count3_BV != null;
            }
        }

        /// <summary>
        /// DataAccess.None stands in for the permission when the stage-count backing object is
        /// absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count3_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Stage_Count3_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Stage_Count3_BV.AccessPermission;
            }
        }
        #endregion

        #region UCPThvacOutConfig_IO_Spec4
        /// <summary>
        /// Raw IO spec byte for slot 4: it reads 0 and ignores writes without a backing object, and
        /// gets no enum conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec4
        {
            get
            {
                byte returnValue = 0;
                if (_UCPThvacOutConfig_IO_Spec4_BV != null)
                {
                    returnValue = System.Convert.ToByte(_UCPThvacOutConfig_IO_Spec4_BV.Value);
                }
                return returnValue;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec4_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec4_BV.Value = value;
                }
            }
        }

        public bool UCPThvacOutConfig_IO_Spec4_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_IO_Spec4_BV != null;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item24
        /// <summary>
        /// Item24 follows the float item contract: Convert.ToSingle on read, an unchecked store on
        /// write, and 0.0f or a dropped write when the backing object is null.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item24
        {
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item24_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item24_BV != null)
                {
                    _UCPThvacOutConfig_Item24_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item24 backing object exists. Item24 and its limits otherwise read
        /// fallbacks.
        /// </summary>
        public bool UCPThvacOutConfig_Item24_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item24_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item24_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item24_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item24_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item24_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item24_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item24_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item24_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item24_BV == null)
                {
                    // The Item24 step falls back to 1.0f, not 0.0f, when its backing object is
                    // absent.
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item24_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item44
        /// <summary>
        /// Item44 repeats the float item contract. Writing a value below MinValue is stored as
        /// given.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item44
        {
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item44_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item44_BV != null)
                {
                    _UCPThvacOutConfig_Item44_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Separates an absent Item44 from one that holds 0.0f.
        /// </summary>
        public bool UCPThvacOutConfig_Item44_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item44_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item44_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item44_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item44_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item44_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item44_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item44_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item44_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item44_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item44_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item54
        /// <summary>
        /// Item54 uses the same float pattern, with the null check guarding both the
        /// Convert.ToSingle read and the write.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item54
        {
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item54_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item54_BV != null)
                {
                    _UCPThvacOutConfig_Item54_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item54 backing object exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item54_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item54_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item54_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item54_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item54_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item54_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item54_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item54_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item54_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item54_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item54_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item64
        /// <summary>
        /// Item64 follows the float item contract, and its getter reconverts Value on every read.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item64
        {
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item64_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item64_BV != null)
                {
                    _UCPThvacOutConfig_Item64_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Checks only that the Item64 backing object exists, not that its stored value lies within
        /// MinValue..MaxValue.
        /// </summary>
        public bool UCPThvacOutConfig_Item64_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item64_BV != null;
            }
        }

        public float UCPThvacOutConfig_Item64_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item64_BV.MinValue;
            }
        }

        public float UCPThvacOutConfig_Item64_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item64_BV.MaxValue;
            }
        }

        public float UCPThvacOutConfig_Item64_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item64_BV.NullValue;
            }
        }

        public float UCPThvacOutConfig_Item64_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item64_BV == null)
                {
                    return 1.0f;
                }
                return _UCPThvacOutConfig_Item64_BV.Step;
            }
        }
        #endregion

        #region UCPThvacOutConfig_Item74
        /// <summary>
        /// Item74 follows the float item contract. It reads 0.0f and drops writes when its backing
        /// object is null.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item74
        {
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0.0f;
                }
                return System.Convert.ToSingle(_UCPThvacOutConfig_Item74_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item74_BV != null)
                {
                    _UCPThvacOutConfig_Item74_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// True only when the Item74 backing object exists. The MinValue below reports 0.0f
        /// otherwise.
        /// </summary>
        public bool UCPThvacOutConfig_Item74_IsAvailable
        {
            get
            {
                return _UCPThvacOutConfig_Item74_BV != null;
            }
        }

        /// <summary>
        /// Lower limit from the Item74 backing object, or 0.0f when the object is absent. A 0.0f
        /// here is ambiguous unless UCPThvacOutConfig_Item74_IsAvailable is checked.
        /// </summary>
        public float UCPThvacOutConfig_Item74_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0.0f;
                }
                return _UCPThvacOutConfig_Item74_BV.MinValue;
            }
        }
        #endregion
    }
}
