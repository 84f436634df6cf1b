/*
 * Exposes a batch of configuration fields as typed properties, each wrapping its own backing value
 * object. Float fields come with companions giving their minimum, maximum, null marker and step.
 * Byte fields carry only a value and an availability flag. Every getter returns a fixed default
 * when its backing object is null, and every setter then does nothing, so callers can read the
 * whole set freely but must check the matching _IsAvailable flag to tell a stored zero from an
 * absent field. The two output-type setters are the only members here that write beyond their own
 * field: they also rewrite the matching output-mapping object and function properties.
 */
using System;



namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        /// <summary>
        /// Returns the backing object's null marker for this field, or 0 when the backing object is
        /// absent. Because the value getter also falls back to 0, a missing field, a stored 0 and a
        /// null marker of 0 all read the same.
        /// </summary>
        public float UCPThvacOutConfig_Item26_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null) return 0f;
                return _UCPThvacOutConfig_Item26_BV.NullValue;
            }
        }
        /// <summary>
        /// Step falls back to 1 rather than 0, unlike every other numeric fallback in this file, so
        /// a caller that increments or divides by it still gets a nonzero amount when the field is
        /// missing.
        /// </summary>
        public float UCPThvacOutConfig_Item26_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null) return 1f;
                return _UCPThvacOutConfig_Item26_BV.Step;
            }
        }
        /// <summary>
        /// Reads the stored Value through Convert.ToSingle, so whatever numeric type the backing
        /// object holds comes back as a float; a missing backing object reads as 0f.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item46
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item46_BV.Value);
            }
            set
            {
                // A write to a missing field is dropped silently, without an exception, so code
                // that must know whether the write landed has to test Item46_IsAvailable first.
                // The value is stored as given: nothing here checks it against MinValue, MaxValue
                // or Step.
                if (_UCPThvacOutConfig_Item46_BV != null) _UCPThvacOutConfig_Item46_BV.Value = value;
            }
        }
        /// <summary>
        /// Availability depends only on whether the backing object exists, not on what it holds, so
        /// a field whose stored value equals its null marker still reports true.
        /// </summary>
        public bool UCPThvacOutConfig_Item46_IsAvailable { get { return _UCPThvacOutConfig_Item46_BV != null; } }
        /// <summary>
        /// Both bounds read 0 when the field is missing, which gives the range 0 to 0. Any range
        /// check against these bounds is left to the caller.
        /// </summary>
        public float UCPThvacOutConfig_Item46_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null) return 0f;
                return _UCPThvacOutConfig_Item46_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item46_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null) return 0f;
                return _UCPThvacOutConfig_Item46_BV.MaxValue;
            }
        }
        /// <summary>
        /// Same fallback as the other metadata getters: 0 when the backing object is missing.
        /// </summary>
        public float UCPThvacOutConfig_Item46_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null) return 0f;
                return _UCPThvacOutConfig_Item46_BV.NullValue;
            }
        }
        /// <summary>
        /// Falls back to 1, not 0, like every Step companion in this file.
        /// </summary>
        public float UCPThvacOutConfig_Item46_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null) return 1f;
                return _UCPThvacOutConfig_Item46_BV.Step;
            }
        }
        /// <summary>
        /// Same float pattern as Item46: Convert.ToSingle on read, 0f when missing, and a silent
        /// no-op on write when missing.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item56
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item56_BV.Value);
            }
            set
            {
                // The assignment is not range-checked, so a value outside
                // Item56_MinValue..Item56_MaxValue is stored as is.
                if (_UCPThvacOutConfig_Item56_BV != null) _UCPThvacOutConfig_Item56_BV.Value = value;
            }
        }
        /// <summary>
        /// Reports true exactly when the backing object exists; the value, min, max, null and step
        /// getters all switch to their defaults when this is false.
        /// </summary>
        public bool UCPThvacOutConfig_Item56_IsAvailable { get { return _UCPThvacOutConfig_Item56_BV != null; } }
        public float UCPThvacOutConfig_Item56_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null) return 0f;
                return _UCPThvacOutConfig_Item56_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item56_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null) return 0f;
                return _UCPThvacOutConfig_Item56_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item56_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null) return 0f;
                return _UCPThvacOutConfig_Item56_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item56_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null) return 1f;
                return _UCPThvacOutConfig_Item56_BV.Step;
            }
        }
        /// <summary>
        /// Same float pattern again; on a missing field, its value, bounds and null marker all read
        /// 0 and its step reads 1.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item66
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item66_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item66_BV != null) _UCPThvacOutConfig_Item66_BV.Value = value;
            }
        }
        /// <summary>
        /// Use this flag, not a zero reading from Item66, to decide whether the field exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item66_IsAvailable { get { return _UCPThvacOutConfig_Item66_BV != null; } }
        public float UCPThvacOutConfig_Item66_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null) return 0f;
                return _UCPThvacOutConfig_Item66_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item66_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null) return 0f;
                return _UCPThvacOutConfig_Item66_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item66_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null) return 0f;
                return _UCPThvacOutConfig_Item66_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item66_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null) return 1f;
                return _UCPThvacOutConfig_Item66_BV.Step;
            }
        }
        /// <summary>
        /// Getter and setter are not symmetric. The getter passes the stored byte through
        /// ToHvac_Out_Type_T, so it returns whatever that conversion yields, not necessarily the
        /// raw byte that was written. The setter also updates the output 7 mapping properties.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type7
        {
            get
            {
                // Starts from NO_VALUE, so a missing backing object reads as the no-type marker
                // rather than the 0 that the plain byte fields fall back to.
                byte Entry = BaseLNSEnums.NO_VALUE;
                // Convert.ToByte throws OverflowException if the stored number lies outside
                // 0..255, so a bad stored value surfaces here as an exception rather than as a
                // default.
                if (_UCPThvacOutConfig_Output_Type7_BV != null) Entry = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type7_BV.Value));
                return Entry;
            }
            set
            {
                // When the backing object is missing, both the type write and the mapping update
                // below are skipped, so the mapping properties keep whatever they held.
                if (_UCPThvacOutConfig_Output_Type7_BV != null)
                {
                    // Stores the raw byte as given; the ToHvac_Out_Type_T conversion applies only
                    // on read.
                    _UCPThvacOutConfig_Output_Type7_BV.Value = value;
                    // Compares the raw written byte, not the converted one, with NO_VALUE.
                    // Clearing the type detaches the output: the mapping object becomes 0 and the
                    // mapping function becomes NO_VALUE.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object7 = 0;
                        UCPToutputMapping_Function7 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Any other type attaches output 7 to its software configuration object,
                        // which for output 7 is entry 6 of _softwareConfigurationObjectsIndexes,
                        // one below its number. The collection must hold at least seven entries or
                        // this indexer throws. The index is read only at set time, so a later
                        // change to that entry takes effect only when the type is set again.
                        UCPToutputMapping_Object7 = _softwareConfigurationObjectsIndexes[6];
                        // Resets the mapping function to 0 on every non-clearing set, even when
                        // the previous type was already a non-empty one.
                        UCPToutputMapping_Function7 = 0;
                    }
                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type7_IsAvailable { get { return _UCPThvacOutConfig_Output_Type7_BV != null; } }
        /// <summary>
        /// True only when the field exists and its converted type is not HOT_NUL. The &amp;&amp;
        /// short-circuits, so on a missing field the type getter is never called and its NO_VALUE
        /// fallback plays no part. A present field still reports true when its type reads NO_VALUE,
        /// as long as NO_VALUE is not equal to HOT_NUL under IsEqualTo.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject { get { return UCPThvacOutConfig_Output_Type7_IsAvailable && !(BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL)); } }
        /// <summary>
        /// Returns the backing object's own access permission, or DataAccess.None when the field is
        /// missing. The type setter does not consult this permission.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type7_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type7_BV == null) return BusinessEnums.DataAccess.None;
                return _UCPThvacOutConfig_Output_Type7_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unlike the float fields, this byte field has no min, max, null or step companions. It
        /// falls back to 0 when missing, which cannot be told apart from a stored 0 without
        /// IO_Spec7_IsAvailable.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec7
        {
            get
            {
                byte Entry = 0;
                // Convert.ToByte throws OverflowException for a stored number outside 0..255
                // instead of clamping it.
                if (_UCPThvacOutConfig_IO_Spec7_BV != null) Entry = Convert.ToByte(_UCPThvacOutConfig_IO_Spec7_BV.Value);
                return Entry;
            }
            set
            {
                // Writes the byte with no validation and no side effects on other fields.
                if (_UCPThvacOutConfig_IO_Spec7_BV != null) _UCPThvacOutConfig_IO_Spec7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_IO_Spec7_IsAvailable { get { return _UCPThvacOutConfig_IO_Spec7_BV != null; } }
        /// <summary>
        /// Same float pattern as the fields above: a converted value, bounds, null marker and step,
        /// all with defaults when the backing object is missing.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item27
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item27_BV.Value);
            }
            set
            {
                // A write is ignored when the backing object is missing; check Item27_IsAvailable
                // to detect that.
                if (_UCPThvacOutConfig_Item27_BV != null) _UCPThvacOutConfig_Item27_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item27_IsAvailable { get { return _UCPThvacOutConfig_Item27_BV != null; } }
        public float UCPThvacOutConfig_Item27_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null) return 0f;
                return _UCPThvacOutConfig_Item27_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item27_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null) return 0f;
                return _UCPThvacOutConfig_Item27_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item27_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null) return 0f;
                return _UCPThvacOutConfig_Item27_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item27_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null) return 1f;
                return _UCPThvacOutConfig_Item27_BV.Step;
            }
        }
        /// <summary>
        /// Same float pattern; the setter neither checks Item47_MinValue or Item47_MaxValue nor
        /// rounds to Item47_Step.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item47
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item47_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item47_BV != null) _UCPThvacOutConfig_Item47_BV.Value = value;
            }
        }
        /// <summary>
        /// False means every Item47 companion below returns its fallback: 0, or 1 for the step.
        /// </summary>
        public bool UCPThvacOutConfig_Item47_IsAvailable { get { return _UCPThvacOutConfig_Item47_BV != null; } }
        public float UCPThvacOutConfig_Item47_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null) return 0f;
                return _UCPThvacOutConfig_Item47_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item47_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null) return 0f;
                return _UCPThvacOutConfig_Item47_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item47_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null) return 0f;
                return _UCPThvacOutConfig_Item47_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item47_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null) return 1f;
                return _UCPThvacOutConfig_Item47_BV.Step;
            }
        }
        /// <summary>
        /// Byte field with the same shape as IO_Spec7: a 0 fallback, Convert.ToByte on read with
        /// OverflowException for out-of-range values, and a write ignored when missing.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Range7
        {
            get
            {
                byte Entry = 0;
                if (_UCPThvacOutConfig_IO_Range7_BV != null) Entry = Convert.ToByte(_UCPThvacOutConfig_IO_Range7_BV.Value);
                return Entry;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Range7_BV != null) _UCPThvacOutConfig_IO_Range7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_IO_Range7_IsAvailable { get { return _UCPThvacOutConfig_IO_Range7_BV != null; } }
        /// <summary>
        /// The four sequence-position fields for output 7 follow the float pattern independently.
        /// Nothing here ties a minimum to its maximum, so a Seq1MinPos7 above Seq1MaxPos7 is
        /// accepted as written.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MinPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MinPos7_BV.Value);
            }
            set
            {
                // The write is unchecked against the field's own bounds as well as against
                // Seq1MaxPos7.
                if (_UCPThvacOutConfig_Seq1MinPos7_BV != null) _UCPThvacOutConfig_Seq1MinPos7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq1MinPos7_IsAvailable { get { return _UCPThvacOutConfig_Seq1MinPos7_BV != null; } }
        public float UCPThvacOutConfig_Seq1MinPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos7_BV.NullValue;
            }
        }
        /// <summary>
        /// Returns 1 when missing, as every Step companion does, so any caller arithmetic on the
        /// step keeps a nonzero divisor.
        /// </summary>
        public float UCPThvacOutConfig_Seq1MinPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq1MinPos7_BV.Step;
            }
        }
        /// <summary>
        /// Upper sequence position with the usual float fallbacks. Its own MinValue and MaxValue
        /// come from its own backing object, not from Seq1MinPos7.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MaxPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MaxPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV != null) _UCPThvacOutConfig_Seq1MaxPos7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq1MaxPos7_IsAvailable { get { return _UCPThvacOutConfig_Seq1MaxPos7_BV != null; } }
        public float UCPThvacOutConfig_Seq1MaxPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.Step;
            }
        }
        /// <summary>
        /// Second sequence pair for output 7; same rules as the first pair, including no ordering
        /// check between minimum and maximum.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MinPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MinPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV != null) _UCPThvacOutConfig_Seq2MinPos7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq2MinPos7_IsAvailable { get { return _UCPThvacOutConfig_Seq2MinPos7_BV != null; } }
        public float UCPThvacOutConfig_Seq2MinPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos7_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq2MinPos7_BV.Step;
            }
        }
        /// <summary>
        /// A missing field reads 0, so a missing Seq2MaxPos7 beside a present Seq2MinPos7 shows a
        /// maximum of 0 and not an error.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MaxPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MaxPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV != null) _UCPThvacOutConfig_Seq2MaxPos7_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq2MaxPos7_IsAvailable { get { return _UCPThvacOutConfig_Seq2MaxPos7_BV != null; } }
        public float UCPThvacOutConfig_Seq2MaxPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MaxPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MaxPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MaxPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MaxPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MaxPos7_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MaxPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq2MaxPos7_BV.Step;
            }
        }
        /// <summary>
        /// Mirrors Output_Type7 for output 8. The getter converts the stored byte through
        /// ToHvac_Out_Type_T and falls back to NO_VALUE when the field is missing. The setter
        /// rewrites the output 8 mapping properties.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type8
        {
            get
            {
                byte Entry = BaseLNSEnums.NO_VALUE;
                // The same OverflowException applies if the stored value is outside the byte
                // range.
                if (_UCPThvacOutConfig_Output_Type8_BV != null) Entry = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type8_BV.Value));
                return Entry;
            }
            set
            {
                // As for output 7, a missing backing object skips both the type write and the
                // mapping update.
                if (_UCPThvacOutConfig_Output_Type8_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type8_BV.Value = value;
                    // Clearing to NO_VALUE sets mapping object 8 to 0 and mapping function 8 to
                    // NO_VALUE; the output 7 mapping is untouched.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object8 = 0;
                        UCPToutputMapping_Function8 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Output 8 uses entry 7 of _softwareConfigurationObjectsIndexes, so the
                        // collection must hold at least eight entries here, one more than output 7
                        // needs.
                        UCPToutputMapping_Object8 = _softwareConfigurationObjectsIndexes[7];
                        UCPToutputMapping_Function8 = 0;
                    }
                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type8_IsAvailable { get { return _UCPThvacOutConfig_Output_Type8_BV != null; } }
        /// <summary>
        /// True only when the field exists and its converted type is not HOT_NUL; the short-circuit
        /// keeps the getter from running on a missing field.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject { get { return UCPThvacOutConfig_Output_Type8_IsAvailable && !(BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL)); } }
        /// <summary>
        /// DataAccess.None when the field is missing, otherwise the backing object's own
        /// permission.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type8_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type8_BV == null) return BusinessEnums.DataAccess.None;
                return _UCPThvacOutConfig_Output_Type8_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Output 8 byte field: it defaults to 0, has no range metadata, and its read throws
        /// OverflowException for out-of-range stored numbers.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec8
        {
            get
            {
                byte Entry = 0;
                if (_UCPThvacOutConfig_IO_Spec8_BV != null) Entry = Convert.ToByte(_UCPThvacOutConfig_IO_Spec8_BV.Value);
                return Entry;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec8_BV != null) _UCPThvacOutConfig_IO_Spec8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_IO_Spec8_IsAvailable { get { return _UCPThvacOutConfig_IO_Spec8_BV != null; } }
        /// <summary>
        /// Same float pattern as Item27 for output 7, reading and writing its own backing object.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item28
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item28_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item28_BV != null) _UCPThvacOutConfig_Item28_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item28_IsAvailable { get { return _UCPThvacOutConfig_Item28_BV != null; } }
        public float UCPThvacOutConfig_Item28_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null) return 0f;
                return _UCPThvacOutConfig_Item28_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item28_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null) return 0f;
                return _UCPThvacOutConfig_Item28_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item28_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null) return 0f;
                return _UCPThvacOutConfig_Item28_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item28_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null) return 1f;
                return _UCPThvacOutConfig_Item28_BV.Step;
            }
        }
        /// <summary>
        /// Float field with the standard companions; a value outside its reported bounds is still
        /// stored.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item48
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Item48_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item48_BV != null) _UCPThvacOutConfig_Item48_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item48_IsAvailable { get { return _UCPThvacOutConfig_Item48_BV != null; } }
        public float UCPThvacOutConfig_Item48_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null) return 0f;
                return _UCPThvacOutConfig_Item48_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item48_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null) return 0f;
                return _UCPThvacOutConfig_Item48_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item48_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null) return 0f;
                return _UCPThvacOutConfig_Item48_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item48_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null) return 1f;
                return _UCPThvacOutConfig_Item48_BV.Step;
            }
        }
        /// <summary>
        /// Same byte pattern as IO_Range7. A zero reading is meaningful only when
        /// IO_Range8_IsAvailable is true.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Range8
        {
            get
            {
                byte Entry = 0;
                if (_UCPThvacOutConfig_IO_Range8_BV != null) Entry = Convert.ToByte(_UCPThvacOutConfig_IO_Range8_BV.Value);
                return Entry;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Range8_BV != null) _UCPThvacOutConfig_IO_Range8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_IO_Range8_IsAvailable { get { return _UCPThvacOutConfig_IO_Range8_BV != null; } }
        /// <summary>
        /// First sequence pair for output 8. As with output 7, the minimum and maximum are
        /// independent fields with no ordering check.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MinPos8
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MinPos8_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV != null) _UCPThvacOutConfig_Seq1MinPos8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq1MinPos8_IsAvailable { get { return _UCPThvacOutConfig_Seq1MinPos8_BV != null; } }
        public float UCPThvacOutConfig_Seq1MinPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos8_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos8_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MinPos8_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos8_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq1MinPos8_BV.Step;
            }
        }
        /// <summary>
        /// The upper position reads 0 when missing, which can sit below a present Seq1MinPos8.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MaxPos8
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MaxPos8_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV != null) _UCPThvacOutConfig_Seq1MaxPos8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq1MaxPos8_IsAvailable { get { return _UCPThvacOutConfig_Seq1MaxPos8_BV != null; } }
        public float UCPThvacOutConfig_Seq1MaxPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos8_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos8_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq1MaxPos8_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos8_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq1MaxPos8_BV.Step;
            }
        }
        /// <summary>
        /// Second sequence pair for output 8, following the same unchecked float pattern.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MinPos8
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MinPos8_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV != null) _UCPThvacOutConfig_Seq2MinPos8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq2MinPos8_IsAvailable { get { return _UCPThvacOutConfig_Seq2MinPos8_BV != null; } }
        public float UCPThvacOutConfig_Seq2MinPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos8_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos8_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MinPos8_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos8_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null) return 1f;
                return _UCPThvacOutConfig_Seq2MinPos8_BV.Step;
            }
        }
        /// <summary>
        /// Last sequence position for output 8: Convert.ToSingle on read, 0f when missing, and a
        /// write ignored when missing.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MaxPos8
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null) return 0f;
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MaxPos8_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV != null) _UCPThvacOutConfig_Seq2MaxPos8_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Seq2MaxPos8_IsAvailable { get { return _UCPThvacOutConfig_Seq2MaxPos8_BV != null; } }
        /// <summary>
        /// Lower bound of Seq2MaxPos8 from its own backing object, or 0 when that object is
        /// missing.
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null) return 0f;
                return _UCPThvacOutConfig_Seq2MaxPos8_BV.MinValue;
            }
        }
    }
}
