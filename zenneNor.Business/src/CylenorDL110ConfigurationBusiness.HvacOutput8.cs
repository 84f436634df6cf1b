/*
 * Exposes the configuration values of HVAC output 8, plus the remaining limits of output 7's
 * sequence 2 maximum position, as properties over backing value objects. Each property reads or
 * writes through its matching `_..._BV` field. When that field is null the point counts as absent:
 * getters return a fixed fallback and setters do nothing. Each float value of output 8 comes with
 * IsAvailable, MinValue, MaxValue, NullValue and Step companions that a caller can use to bound an
 * edit. Setting the output 8 type also rewrites output 8's mapping object and function. IsValid
 * and BrokenRules report the result of the rule check.
 */
using System;
using System.Collections.Generic;

using Echelon;

namespace zenneNor.Business
{
    /// <summary>
    /// Business object for output configuration
    /// </summary>
    public partial class CylenorDL110ConfigurationBusiness
    {
        #region SCPT configuration

        /// <summary>
        /// Output 7 sequence 2 maximum position minimum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos7_MinValue
        {
            // Returns 0 when the output 7 sequence 2 maximum position point is absent, so reading
            // a missing point's lower bound gives 0 instead of throwing.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos7_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 7 sequence 2 maximum position maximum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos7_MaxValue
        {
            // Uses the same fallback as the lower bound. When the point is absent both bounds are
            // 0, so the reported range collapses to 0..0.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos7_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 7 sequence 2 maximum position null value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos7_NullValue
        {
            // The null value comes straight from the backing object. Without one it is 0, so this
            // property alone cannot tell an absent point from a real null value of 0.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos7_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 7 sequence 2 maximum position step
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos7_Step
        {
            // The fallback here is 1, not 0 as for the bounds, so the step stays a nonzero
            // increment even when the point is absent.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Seq2MaxPos7_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 type
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type8
        {
            // Starts from NO_VALUE so an absent point reads as "no type". When the point is
            // present, the stored value is narrowed with Convert.ToByte and then mapped through
            // ToHvac_Out_Type_T. The byte returned is the mapped one, not the raw stored value.
            get
            {
                byte value = BaseLNSEnums.NO_VALUE;

                if (_UCPThvacOutConfig_Output_Type8_BV != null)
                {
                    value = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type8_BV.Value));
                }

                return value;
            }

            // Does nothing when the point is absent, which also leaves the output 8 mapping
            // untouched. Otherwise the byte is stored as given, without the ToHvac_Out_Type_T
            // mapping the getter applies on read. The mapping is then brought into line, so one
            // assignment changes the type, the mapping object and the mapping function together.
            set
            {
                if (_UCPThvacOutConfig_Output_Type8_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type8_BV.Value = value;

                    // Only NO_VALUE unassigns the output: mapping object 0 and function NO_VALUE.
                    // Any other value, whatever type it names, binds the output to its software
                    // configuration object.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object8 = 0;
                        UCPToutputMapping_Function8 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // The index array is zero-based, so output 8 takes slot 7. For example, if
                        // slot 7 holds 12, UCPToutputMapping_Object8 becomes 12 and the mapping
                        // function is reset to 0.
                        UCPToutputMapping_Object8 = _softwareConfigurationObjectsIndexes[7];
                        UCPToutputMapping_Function8 = (byte)0;
                    }
                }
            }
        }

        /// <summary>
        /// Output 8 type is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Output_Type8_IsAvailable
        {
            // True only when the backing point exists. When this is false, the type getter, setter
            // and access permission fall back to NO_VALUE, do nothing, and return None.
            get
            {
                return (_UCPThvacOutConfig_Output_Type8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 type is available for SW configuration
        /// </summary>
        public Boolean UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject
        {
            // Both conditions must hold: the point exists and its mapped type is not HOT_NUL.
            // Because && short-circuits, the type getter is only called for a present point, so
            // its NO_VALUE fallback is never what gets compared. The comparison uses the value
            // after the ToHvac_Out_Type_T mapping.
            get
            {
                return (UCPThvacOutConfig_Output_Type8_IsAvailable &&
                       !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL));
            }
        }

        /// <summary>
        /// Output 8 type access permission
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type8_AccessPermission
        {
            // With no backing point the caller gets DataAccess.None, so an absent type reports no
            // access instead of failing.
            get
            {
                if (_UCPThvacOutConfig_Output_Type8_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                return _UCPThvacOutConfig_Output_Type8_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Output 8 IO specification
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec8
        {
            // Unlike the output type, the IO specification falls back to 0, not NO_VALUE. It is
            // returned as the plain byte of the stored value, with no enum mapping.
            get
            {
                byte value = (byte)0;

                if (_UCPThvacOutConfig_IO_Spec8_BV != null)
                {
                    value = Convert.ToByte(_UCPThvacOutConfig_IO_Spec8_BV.Value);
                }

                return value;
            }

            // The write is dropped silently when the point is absent, with no exception and no
            // return flag. Callers that must know whether it took effect should check
            // UCPThvacOutConfig_IO_Spec8_IsAvailable first.
            set
            {
                if (_UCPThvacOutConfig_IO_Spec8_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 IO specification is available
        /// </summary>
        public Boolean UCPThvacOutConfig_IO_Spec8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Spec8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 item 2
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item28
        {
            // Convert.ToSingle turns the stored value into a float. An absent point reads 0, which
            // looks the same as a stored 0 unless UCPThvacOutConfig_Item28_IsAvailable is checked.
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Item28_BV.Value);
            }

            // The value is stored as given. It is not clamped to MinValue..MaxValue or rounded to
            // Step here, so any range check belongs to the caller.
            set
            {
                if (_UCPThvacOutConfig_Item28_BV != null)
                {
                    _UCPThvacOutConfig_Item28_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 item 2 is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Item28_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item28_BV != null);
            }
        }

        /// <summary>
        /// Output 8 item 2 minimum value
        /// </summary>
        public float UCPThvacOutConfig_Item28_MinValue
        {
            // The bounds come from the backing object itself, not from constants in this class.
            // With no backing object both MinValue and MaxValue are 0.
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item28_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 item 2 maximum value
        /// </summary>
        public float UCPThvacOutConfig_Item28_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item28_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 item 2 null value
        /// </summary>
        public float UCPThvacOutConfig_Item28_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item28_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 item 2 step
        /// </summary>
        public float UCPThvacOutConfig_Item28_Step
        {
            // Returns the backing object's step, or 1 when the point is absent. This matches the
            // step fallback of every other value in this file.
            get
            {
                if (_UCPThvacOutConfig_Item28_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Item28_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 item 4
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item48
        {
            // Same pattern as item 2: the stored value is read as a float through
            // Convert.ToSingle, and 0 is returned when the point is absent.
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Item48_BV.Value);
            }

            // Stores the float without checking it against UCPThvacOutConfig_Item48_MinValue or
            // UCPThvacOutConfig_Item48_MaxValue. Nothing else is updated.
            set
            {
                if (_UCPThvacOutConfig_Item48_BV != null)
                {
                    _UCPThvacOutConfig_Item48_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 item 4 is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Item48_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item48_BV != null);
            }
        }

        /// <summary>
        /// Output 8 item 4 minimum value
        /// </summary>
        public float UCPThvacOutConfig_Item48_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item48_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 item 4 maximum value
        /// </summary>
        public float UCPThvacOutConfig_Item48_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item48_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 item 4 null value
        /// </summary>
        public float UCPThvacOutConfig_Item48_NullValue
        {
            // Returns the backing object's null value. With no backing object it is 0, the same as
            // the bounds and the value itself.
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Item48_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 item 4 step
        /// </summary>
        public float UCPThvacOutConfig_Item48_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item48_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Item48_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 IO range
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Range8
        {
            // Reads the range as a plain byte through Convert.ToByte, with no enum mapping, and
            // returns 0 when absent. Convert.ToByte throws OverflowException if the stored number
            // lies outside 0 to 255.
            get
            {
                byte value = (byte)0;

                if (_UCPThvacOutConfig_IO_Range8_BV != null)
                {
                    value = Convert.ToByte(_UCPThvacOutConfig_IO_Range8_BV.Value);
                }

                return value;
            }

            // Unlike the output type setter, this touches no mapping property; only the stored
            // range changes, and only when the point exists.
            set
            {
                if (_UCPThvacOutConfig_IO_Range8_BV != null)
                {
                    _UCPThvacOutConfig_IO_Range8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 IO range is available
        /// </summary>
        public Boolean UCPThvacOutConfig_IO_Range8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Range8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MinPos8
        {
            // Sequence 1 minimum position, read as a float through Convert.ToSingle; an absent
            // point reads 0.
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MinPos8_BV.Value);
            }

            // The minimum and maximum positions are separate points. Setting the minimum does not
            // compare it with UCPThvacOutConfig_Seq1MaxPos8, so a minimum above the maximum is
            // accepted here.
            set
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV != null)
                {
                    _UCPThvacOutConfig_Seq1MinPos8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Seq1MinPos8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq1MinPos8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position minimum value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MinPos8_MinValue
        {
            // Lower limit for editing the sequence 1 minimum position, taken from its own backing
            // object; 0 when that object is absent.
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MinPos8_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position maximum value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MinPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MinPos8_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position null value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MinPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MinPos8_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 minimum position step
        /// </summary>
        public float UCPThvacOutConfig_Seq1MinPos8_Step
        {
            // The step falls back to 1 rather than 0, so it remains a usable increment even when
            // the point is absent.
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos8_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Seq1MinPos8_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MaxPos8
        {
            // Sequence 1 maximum position, read as a float through Convert.ToSingle; an absent
            // point reads 0, the same as its bounds.
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MaxPos8_BV.Value);
            }

            // Stores the value unchecked against both UCPThvacOutConfig_Seq1MinPos8 and this
            // point's own MinValue and MaxValue.
            set
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV != null)
                {
                    _UCPThvacOutConfig_Seq1MaxPos8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Seq1MaxPos8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq1MaxPos8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position minimum value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MaxPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MaxPos8_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position maximum value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MaxPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MaxPos8_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position null value
        /// </summary>
        public float UCPThvacOutConfig_Seq1MaxPos8_NullValue
        {
            // With no backing object the null value is 0, so a caller comparing the value against
            // its null value sees a match for an absent point.
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq1MaxPos8_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 1 maximum position step
        /// </summary>
        public float UCPThvacOutConfig_Seq1MaxPos8_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos8_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Seq1MaxPos8_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MinPos8
        {
            // Sequence 2 minimum position, read as a float through Convert.ToSingle; an absent
            // point reads 0.
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MinPos8_BV.Value);
            }

            // Writes only this point and does not touch the sequence 1 values or the output
            // mapping.
            set
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV != null)
                {
                    _UCPThvacOutConfig_Seq2MinPos8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Seq2MinPos8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq2MinPos8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position minimum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MinPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MinPos8_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position maximum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MinPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MinPos8_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position null value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MinPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MinPos8_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 minimum position step
        /// </summary>
        public float UCPThvacOutConfig_Seq2MinPos8_Step
        {
            // Step for the sequence 2 minimum position; 1 when the point is absent, like every
            // other step here.
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos8_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Seq2MinPos8_BV.Step;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MaxPos8
        {
            // Sequence 2 maximum position, read as a float through Convert.ToSingle; an absent
            // point reads 0.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0;
                }

                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MaxPos8_BV.Value);
            }

            // Silently ignored when the point is absent. The value is not validated against
            // UCPThvacOutConfig_Seq2MinPos8 or this point's bounds.
            set
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV != null)
                {
                    _UCPThvacOutConfig_Seq2MaxPos8_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position is available
        /// </summary>
        public Boolean UCPThvacOutConfig_Seq2MaxPos8_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq2MaxPos8_BV != null);
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position minimum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos8_BV.MinValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position maximum value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_MaxValue
        {
            // Upper limit from the backing object; 0 when absent, which with MinValue also 0
            // leaves a 0..0 range.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos8_BV.MaxValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position null value
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0;
                }

                return _UCPThvacOutConfig_Seq2MaxPos8_BV.NullValue;
            }
        }

        /// <summary>
        /// Output 8 sequence 2 maximum position step
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_Step
        {
            // Falls back to 1 when absent, so the step never reads as 0 because of a missing
            // point.
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 1;
                }

                return _UCPThvacOutConfig_Seq2MaxPos8_BV.Step;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// If Business object is valid
        /// </summary>
        public Boolean IsValid 
        { 
            // Runs CheckRules on every read. The result reflects the current values and is not
            // cached, so repeated reads repeat the check.
            get
            {
                return CheckRules();
            }
        }

        /// <summary>
        /// Broken rule if any
        /// </summary>
        public List<string> BrokenRules
        {
            // Returns the _brokenRules list itself, not a copy. Callers see later changes to it,
            // and anything they add or remove changes the object's own list.
            get
            {
                return _brokenRules;
            }
        }

        #endregion
    }
}
