/*
 * Exposes each configuration point of the space comfort controller as a typed public property that
 * reads and writes through a nullable backing object, the field named after the point with a _BV
 * suffix. Each point has a value property, marked with the ValteVel import attribute, that
 * converts the stored Value to float, byte or int. Companion properties report availability,
 * bounds, null value, step and access permission, and some points also expose a function entity.
 * When a backing object is null, getters fall back to 0, a step of 1 or DataAccess.None, and
 * setters drop the assignment. A few bound properties are writable and go through ChangeMinValue
 * or ChangeMaxValue instead of assigning directly.
 */
using System;
using zenneNor;
using zenneNor.Business;

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        /// <summary>
        /// Lower bound of the unoccupied cooling setpoint, read from its backing object, or 0 when
        /// that object is null. This is one of the few writable bounds in the file. The setter
        /// calls ChangeMinValue with 0 as the second argument rather than assigning MinValue. When
        /// the backing object is null the write is discarded with no exception or return value, so
        /// a later read still gives 0 and not the value just written.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Cool_MinValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Cool_BV.MinValue;
            }
            set
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV != null)
                {
                    // The bound change is handed to the backing object as a method call, not a
                    // property assignment. Any coupling between the new minimum and the current
                    // value happens inside that call, not in this property.
                    _SCPTsetPnts_Unoccupied_Cool_BV.ChangeMinValue(value, 0);
                }
            }
        }

        /// <summary>
        /// Read-only, unlike the minimum above. With no backing object both bounds read 0, so a
        /// consumer that builds a range from MinValue and MaxValue gets the single-value range 0 to
        /// 0.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Cool_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Cool_BV.MaxValue;
            }
        }

        /// <summary>
        /// The backing object's designated null value. The fallback for a missing point is also 0,
        /// so a null value of 0 reads the same as an absent point unless the caller checks whether
        /// the backing object exists.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Cool_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Cool_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 rather than 0. A caller that advances a value by Step therefore still
        /// moves when the point is absent: 20 plus the fallback gives 21, where a 0 step would
        /// leave 20 unchanged forever.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Cool_Step
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV == null)
                {
                    return 1;
                }
                return _SCPTsetPnts_Unoccupied_Cool_BV.Step;
            }
        }

        /// <summary>
        /// A missing point reports DataAccess.None, so a permission check treats it the same as an
        /// existing point whose own permission is None.
        /// </summary>
        public BusinessEnums.DataAccess SCPTsetPnts_Unoccupied_Cool_AccessPermission
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Cool_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _SCPTsetPnts_Unoccupied_Cool_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unlike the sibling accessors, this one has no null fallback: it dereferences the backing
        /// object directly. It is only usable while that backing object is set.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Unoccupied_Cool_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Unoccupied_Cool_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Primary value of the cooling protection setpoint as a float. Convert.ToSingle narrows
        /// whatever numeric type the backing Value holds. If it holds a double such as 21.55, the
        /// result is the nearest float, 21.5499992, not exactly 21.55.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTprotSetptCool {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTprotSetptCool_BV.Value);
            }
            // The incoming float is assigned straight to Value. No range check is made in this
            // property, so a value below MinValue or above MaxValue is passed through unchanged. A
            // null backing object drops the write.
            set
            {
                if (_UCPTprotSetptCool_BV != null)
                {
                    _UCPTprotSetptCool_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// The only way to tell an absent point from one whose value really is 0, because the value
        /// getter returns 0 in both cases. The same holds for every _IsAvailable property below.
        /// </summary>
        public Boolean UCPTprotSetptCool_IsAvailable
        {
            get
            {
                return (_UCPTprotSetptCool_BV != null);
            }
        }


        /// <summary>
        /// Writable like the unoccupied cooling minimum. Both cooling points change their lower
        /// bound through ChangeMinValue with 0 as the second argument. The heating and frost points
        /// further down expose a writable upper bound instead.
        /// </summary>
        public float UCPTprotSetptCool_MinValue
        {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptCool_BV.MinValue;
            }
            set
            {
                if (_UCPTprotSetptCool_BV != null)
                {
                    _UCPTprotSetptCool_BV.ChangeMinValue(value, 0);
                }
            }
        }

        /// <summary>
        /// Read-only upper bound. It shares the 0 fallback with MinValue, so on a missing point the
        /// bounds cannot be used to validate anything.
        /// </summary>
        public float UCPTprotSetptCool_MaxValue
        {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptCool_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the cooling protection point, 0 when the backing object is absent.
        /// </summary>
        public float UCPTprotSetptCool_NullValue
        {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptCool_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the cooling protection point. The fallback of 1 keeps the step non-zero when the
        /// point is missing.
        /// </summary>
        public float UCPTprotSetptCool_Step
        {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return 1;
                }
                return _UCPTprotSetptCool_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the cooling protection point. It reports None when the backing object is
        /// null, so no reads or writes should be offered for a missing point.
        /// </summary>
        public BusinessEnums.DataAccess UCPTprotSetptCool_AccessPermission
        {
            get
            {
                if (_UCPTprotSetptCool_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTprotSetptCool_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Dereferences the backing object without a null check. It needs
        /// UCPTprotSetptCool_IsAvailable to be true.
        /// </summary>
        public ValteVelFunctionEntity UCPTprotSetptCool_FunctionEntity
        {
            get
            {
                return _UCPTprotSetptCool_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Occupied heating setpoint, read as a float with a 0 fallback; writes are dropped when
        /// the point is absent. All of this point's bounds are read-only. The standby and
        /// unoccupied heating points below are different: their MaxValue can be written.
        /// </summary>
        [ValteVel(Import = true)]
		public float SCPTsetPnts_Occupied_Heat {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_SCPTsetPnts_Occupied_Heat_BV.Value);
            }
            set
            {
                if (_SCPTsetPnts_Occupied_Heat_BV != null)
                {
                    _SCPTsetPnts_Occupied_Heat_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// False when the occupied heating point has no backing object. In that case the value,
        /// bound and null-value getters all return 0.
        /// </summary>
        public Boolean SCPTsetPnts_Occupied_Heat_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Occupied_Heat_BV != null);
            }
        }


        /// <summary>
        /// Lower bound of the occupied heating point. It has no setter, so it can only be changed
        /// through the backing object itself.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_MinValue
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Occupied_Heat_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the occupied heating point. It is read-only here, unlike the other
        /// heating upper bounds in this file.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Occupied_Heat_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the occupied heating point, or 0 when the point is missing.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Occupied_Heat_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the occupied heating point, with the same fallback of 1 as every other step
        /// property.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_Step
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return 1;
                }
                return _SCPTsetPnts_Occupied_Heat_BV.Step;
            }
        }

        /// <summary>
        /// Access permission of the occupied heating point, or DataAccess.None when the point is
        /// missing.
        /// </summary>
        public BusinessEnums.DataAccess SCPTsetPnts_Occupied_Heat_AccessPermission
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _SCPTsetPnts_Occupied_Heat_BV.AccessPermission;
            }
        }
        /// <summary>
        /// No null fallback: this throws when the occupied heating point has no backing object, so
        /// it should only be read after checking availability.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Occupied_Heat_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Occupied_Heat_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Standby heating setpoint. It follows the same float read and write pattern: convert on
        /// read, assign straight to Value on write, and do nothing when the backing object is null.
        /// </summary>
        [ValteVel(Import = true)]
		public float SCPTsetPnts_Standby_Heat {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_SCPTsetPnts_Standby_Heat_BV.Value);
            }
            set
            {
                if (_SCPTsetPnts_Standby_Heat_BV != null)
                {
                    _SCPTsetPnts_Standby_Heat_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Tells whether the standby heating point exists, as opposed to merely holding 0.
        /// </summary>
        public Boolean SCPTsetPnts_Standby_Heat_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Standby_Heat_BV != null);
            }
        }


        /// <summary>
        /// Read-only lower bound of the standby heating point.
        /// </summary>
        public float SCPTsetPnts_Standby_Heat_MinValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Standby_Heat_BV.MinValue;
            }
        }

        /// <summary>
        /// Writable upper bound. The setter calls ChangeMaxValue with 0 as the second argument.
        /// With a null backing object the write is dropped and the getter keeps returning 0. For
        /// example, setting 30 on an absent point and reading back gives 0.
        /// </summary>
        public float SCPTsetPnts_Standby_Heat_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Standby_Heat_BV.MaxValue;
            }
            set
            {
                if (_SCPTsetPnts_Standby_Heat_BV != null)
                {
                    _SCPTsetPnts_Standby_Heat_BV.ChangeMaxValue(value, 0);
                }
            }
        }

        /// <summary>
        /// Null value of the standby heating point, 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Standby_Heat_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Standby_Heat_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the standby heating point, 1 when absent.
        /// </summary>
        public float SCPTsetPnts_Standby_Heat_Step
        {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return 1;
                }
                return _SCPTsetPnts_Standby_Heat_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the standby heating point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess SCPTsetPnts_Standby_Heat_AccessPermission
        {
            get
            {
                if (_SCPTsetPnts_Standby_Heat_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _SCPTsetPnts_Standby_Heat_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Requires the standby heating backing object to be set; there is no fallback value.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Standby_Heat_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Standby_Heat_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Unoccupied heating setpoint. Its shape matches the standby heating point, including a
        /// writable MaxValue and a read-only MinValue.
        /// </summary>
        [ValteVel(Import = true)]
		public float SCPTsetPnts_Unoccupied_Heat {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_SCPTsetPnts_Unoccupied_Heat_BV.Value);
            }
            set
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV != null)
                {
                    _SCPTsetPnts_Unoccupied_Heat_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the unoccupied heating point.
        /// </summary>
        public Boolean SCPTsetPnts_Unoccupied_Heat_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Unoccupied_Heat_BV != null);
            }
        }


        /// <summary>
        /// Read-only lower bound of the unoccupied heating point.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Heat_MinValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Heat_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the unoccupied heating point. Writes go through ChangeMaxValue with 0 as
        /// the second argument, the same call the standby heating point uses.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Heat_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Heat_BV.MaxValue;
            }
            set
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV != null)
                {
                    _SCPTsetPnts_Unoccupied_Heat_BV.ChangeMaxValue(value, 0);
                }
            }
        }

        /// <summary>
        /// Null value of the unoccupied heating point, 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Heat_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return 0;
                }
                return _SCPTsetPnts_Unoccupied_Heat_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the unoccupied heating point, 1 when absent.
        /// </summary>
        public float SCPTsetPnts_Unoccupied_Heat_Step
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return 1;
                }
                return _SCPTsetPnts_Unoccupied_Heat_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the unoccupied heating point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess SCPTsetPnts_Unoccupied_Heat_AccessPermission
        {
            get
            {
                if (_SCPTsetPnts_Unoccupied_Heat_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _SCPTsetPnts_Unoccupied_Heat_BV.AccessPermission;
            }
        }
        /// <summary>
        /// No null guard: this needs the unoccupied heating backing object to exist.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Unoccupied_Heat_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Unoccupied_Heat_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Heating protection setpoint. It is read and written as a float and follows the same null
        /// rules as the other setpoints.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTprotSetptHeat {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTprotSetptHeat_BV.Value);
            }
            set
            {
                if (_UCPTprotSetptHeat_BV != null)
                {
                    _UCPTprotSetptHeat_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the heating protection point.
        /// </summary>
        public Boolean UCPTprotSetptHeat_IsAvailable
        {
            get
            {
                return (_UCPTprotSetptHeat_BV != null);
            }
        }


        /// <summary>
        /// Read-only lower bound of the heating protection point.
        /// </summary>
        public float UCPTprotSetptHeat_MinValue
        {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptHeat_BV.MinValue;
            }
        }

        /// <summary>
        /// Writable upper bound of the heating protection point, changed through ChangeMaxValue
        /// with 0 as the second argument.
        /// </summary>
        public float UCPTprotSetptHeat_MaxValue
        {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptHeat_BV.MaxValue;
            }
            set
            {
                if (_UCPTprotSetptHeat_BV != null)
                {
                    _UCPTprotSetptHeat_BV.ChangeMaxValue(value, 0);
                }
            }
        }

        /// <summary>
        /// Null value of the heating protection point, 0 when absent.
        /// </summary>
        public float UCPTprotSetptHeat_NullValue
        {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptHeat_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the heating protection point, 1 when absent.
        /// </summary>
        public float UCPTprotSetptHeat_Step
        {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return 1;
                }
                return _UCPTprotSetptHeat_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the heating protection point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTprotSetptHeat_AccessPermission
        {
            get
            {
                if (_UCPTprotSetptHeat_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTprotSetptHeat_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Dereferences the heating protection backing object directly, with no fallback.
        /// </summary>
        public ValteVelFunctionEntity UCPTprotSetptHeat_FunctionEntity
        {
            get
            {
                return _UCPTprotSetptHeat_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Frost protection setpoint, read and written as a float with the usual null handling.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTprotSetptFrost {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTprotSetptFrost_BV.Value);
            }
            set
            {
                if (_UCPTprotSetptFrost_BV != null)
                {
                    _UCPTprotSetptFrost_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the frost protection point.
        /// </summary>
        public Boolean UCPTprotSetptFrost_IsAvailable
        {
            get
            {
                return (_UCPTprotSetptFrost_BV != null);
            }
        }


        /// <summary>
        /// Read-only lower bound of the frost protection point.
        /// </summary>
        public float UCPTprotSetptFrost_MinValue
        {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptFrost_BV.MinValue;
            }
        }

        /// <summary>
        /// Same shape as the heating maximum setters, with one difference: the second argument to
        /// ChangeMaxValue is -1 instead of 0. Keep that difference when copying this block to
        /// create another point.
        /// </summary>
        public float UCPTprotSetptFrost_MaxValue
        {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptFrost_BV.MaxValue;
            }
            set
            {
                if (_UCPTprotSetptFrost_BV != null)
                {
                    _UCPTprotSetptFrost_BV.ChangeMaxValue(value, -1);
                }
            }
        }

        /// <summary>
        /// Null value of the frost protection point, 0 when absent.
        /// </summary>
        public float UCPTprotSetptFrost_NullValue
        {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return 0;
                }
                return _UCPTprotSetptFrost_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the frost protection point, 1 when absent.
        /// </summary>
        public float UCPTprotSetptFrost_Step
        {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return 1;
                }
                return _UCPTprotSetptFrost_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the frost protection point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTprotSetptFrost_AccessPermission
        {
            get
            {
                if (_UCPTprotSetptFrost_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTprotSetptFrost_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Needs the frost protection backing object; this getter has no null check.
        /// </summary>
        public ValteVelFunctionEntity UCPTprotSetptFrost_FunctionEntity
        {
            get
            {
                return _UCPTprotSetptFrost_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Byte-valued point. Convert.ToByte narrows the stored Value. It throws OverflowException
        /// when the number lies outside 0 to 255. For a floating-point Value it rounds to the
        /// nearest integer with ties to even, so 2.5 reads as 2 and 3.5 reads as 4.
        /// </summary>
        [ValteVel(Import = true)]
		public byte NviScSetpoint__UCPTsetptMode {
            get
            {
                // Starts at 0 and is replaced only when the backing object exists. This gives the
                // same 0 fallback as the early-return float getters.
                byte rtnValue = 0;
                if (_NviScSetpoint__UCPTsetptMode_BV != null)
                {
                    rtnValue = Convert.ToByte(_NviScSetpoint__UCPTsetptMode_BV.Value);
                }
                return rtnValue;
            }
            set
            {
                if (_NviScSetpoint__UCPTsetptMode_BV != null)
                {
                    // The byte is assigned directly to Value; a null backing object drops the
                    // write.
                    _NviScSetpoint__UCPTsetptMode_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the setpoint mode point. Byte points have no MinValue, MaxValue,
        /// NullValue or Step properties, so this and the permission are the only companions.
        /// </summary>
        public Boolean NviScSetpoint__UCPTsetptMode_IsAvailable
        {
            get
            {
                return (_NviScSetpoint__UCPTsetptMode_BV != null);
            }
        }


        /// <summary>
        /// Permission of the setpoint mode point, None when the backing object is null.
        /// </summary>
        public BusinessEnums.DataAccess NviScSetpoint__UCPTsetptMode_AccessPermission
        {
            get
            {
                if (_NviScSetpoint__UCPTsetptMode_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviScSetpoint__UCPTsetptMode_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Another byte point, with the same zero-initialised read and the same Convert.ToByte
        /// range and rounding rules as the setpoint mode above.
        /// </summary>
        [ValteVel(Import = true)]
		public byte UCPToffsetOnStdby {
            get
            {
                byte rtnValue = 0;
                if (_UCPToffsetOnStdby_BV != null)
                {
                    rtnValue = Convert.ToByte(_UCPToffsetOnStdby_BV.Value);
                }
                return rtnValue;
            }
            set
            {
                if (_UCPToffsetOnStdby_BV != null)
                {
                    _UCPToffsetOnStdby_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the standby offset point. A 0 from the getter is ambiguous without this
        /// check.
        /// </summary>
        public Boolean UCPToffsetOnStdby_IsAvailable
        {
            get
            {
                return (_UCPToffsetOnStdby_BV != null);
            }
        }


        /// <summary>
        /// Permission of the standby offset point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPToffsetOnStdby_AccessPermission
        {
            get
            {
                if (_UCPToffsetOnStdby_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPToffsetOnStdby_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Integer point. Convert.ToInt32 narrows the stored Value. A fractional value rounds to
        /// the nearest integer with ties to even, so 90.5 gives 90 and 91.5 gives 92. A value
        /// beyond the Int32 range throws OverflowException.
        /// </summary>
        [ValteVel(Import = true)]
		public int NviScManOADamper__UCPTautoOffTime {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviScManOADamper__UCPTautoOffTime_BV.Value);
            }
            set
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV != null)
                {
                    _NviScManOADamper__UCPTautoOffTime_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the auto-off time point.
        /// </summary>
        public Boolean NviScManOADamper__UCPTautoOffTime_IsAvailable
        {
            get
            {
                return (_NviScManOADamper__UCPTautoOffTime_BV != null);
            }
        }


        /// <summary>
        /// This point's bound properties also pass the backing object's numbers through
        /// Convert.ToInt32. A fractional bound is therefore rounded to even: 0.5 reads as 0 and 1.5
        /// reads as 2.
        /// </summary>
        public int NviScManOADamper__UCPTautoOffTime_MinValue
        {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviScManOADamper__UCPTautoOffTime_BV.MinValue);
            }
        }

        /// <summary>
        /// Upper bound as an int, converted the same way, or 0 when the point is missing.
        /// </summary>
        public int NviScManOADamper__UCPTautoOffTime_MaxValue
        {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviScManOADamper__UCPTautoOffTime_BV.MaxValue);
            }
        }

        /// <summary>
        /// Null value as an int, rounded by Convert.ToInt32, or 0 when the point is missing.
        /// </summary>
        public int NviScManOADamper__UCPTautoOffTime_NullValue
        {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviScManOADamper__UCPTautoOffTime_BV.NullValue);
            }
        }

        /// <summary>
        /// Step goes through the same conversion. A backing step of 0.4 would read here as 0, even
        /// though the missing-point fallback is 1.
        /// </summary>
        public int NviScManOADamper__UCPTautoOffTime_Step
        {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return 1;
                }
                return Convert.ToInt32(_NviScManOADamper__UCPTautoOffTime_BV.Step);
            }
        }

        /// <summary>
        /// Permission of the auto-off time point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess NviScManOADamper__UCPTautoOffTime_AccessPermission
        {
            get
            {
                if (_NviScManOADamper__UCPTautoOffTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviScManOADamper__UCPTautoOffTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Float point with the full set of companions: availability, both bounds, null value, step
        /// and permission. None of its bounds is writable.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTfanOnAirSupply {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTfanOnAirSupply_BV.Value);
            }
            set
            {
                if (_UCPTfanOnAirSupply_BV != null)
                {
                    _UCPTfanOnAirSupply_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the fan supply point.
        /// </summary>
        public Boolean UCPTfanOnAirSupply_IsAvailable
        {
            get
            {
                return (_UCPTfanOnAirSupply_BV != null);
            }
        }


        /// <summary>
        /// Lower bound of the fan supply point, 0 when absent.
        /// </summary>
        public float UCPTfanOnAirSupply_MinValue
        {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return 0;
                }
                return _UCPTfanOnAirSupply_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the fan supply point, 0 when absent.
        /// </summary>
        public float UCPTfanOnAirSupply_MaxValue
        {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return 0;
                }
                return _UCPTfanOnAirSupply_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the fan supply point, 0 when absent.
        /// </summary>
        public float UCPTfanOnAirSupply_NullValue
        {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return 0;
                }
                return _UCPTfanOnAirSupply_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the fan supply point, 1 when absent.
        /// </summary>
        public float UCPTfanOnAirSupply_Step
        {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return 1;
                }
                return _UCPTfanOnAirSupply_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the fan supply point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTfanOnAirSupply_AccessPermission
        {
            get
            {
                if (_UCPTfanOnAirSupply_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTfanOnAirSupply_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Float setpoint of the economizer parameters. It is stored as its own backing object,
        /// separate from the UCPTeconParams_Min point below.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTeconParams_Setpt {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTeconParams_Setpt_BV.Value);
            }
            set
            {
                if (_UCPTeconParams_Setpt_BV != null)
                {
                    _UCPTeconParams_Setpt_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the economizer setpoint.
        /// </summary>
        public Boolean UCPTeconParams_Setpt_IsAvailable
        {
            get
            {
                return (_UCPTeconParams_Setpt_BV != null);
            }
        }


        /// <summary>
        /// Lower bound on the economizer setpoint, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Setpt_MinValue
        {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Setpt_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound on the economizer setpoint, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Setpt_MaxValue
        {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Setpt_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the economizer setpoint, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Setpt_NullValue
        {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Setpt_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the economizer setpoint, 1 when absent.
        /// </summary>
        public float UCPTeconParams_Setpt_Step
        {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return 1;
                }
                return _UCPTeconParams_Setpt_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the economizer setpoint, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTeconParams_Setpt_AccessPermission
        {
            get
            {
                if (_UCPTeconParams_Setpt_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTeconParams_Setpt_BV.AccessPermission;
            }
        }

        /// <summary>
        /// A point in its own right. Its value is the configured minimum.
        /// UCPTeconParams_Min_MinValue and UCPTeconParams_Min_MaxValue below are the limits on that
        /// value, read from the same backing object.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTeconParams_Min {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTeconParams_Min_BV.Value);
            }
            set
            {
                if (_UCPTeconParams_Min_BV != null)
                {
                    _UCPTeconParams_Min_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the economizer minimum point.
        /// </summary>
        public Boolean UCPTeconParams_Min_IsAvailable
        {
            get
            {
                return (_UCPTeconParams_Min_BV != null);
            }
        }


        /// <summary>
        /// The lowest value the economizer minimum point's backing object allows, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Min_MinValue
        {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Min_BV.MinValue;
            }
        }

        /// <summary>
        /// The highest value the economizer minimum point's backing object allows, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Min_MaxValue
        {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Min_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the economizer minimum point, 0 when absent.
        /// </summary>
        public float UCPTeconParams_Min_NullValue
        {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTeconParams_Min_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the economizer minimum point, 1 when absent.
        /// </summary>
        public float UCPTeconParams_Min_Step
        {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return 1;
                }
                return _UCPTeconParams_Min_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the economizer minimum point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTeconParams_Min_AccessPermission
        {
            get
            {
                if (_UCPTeconParams_Min_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTeconParams_Min_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Both directions go through BaseLNSEnums.ToAq_Mode_T with a byte argument. The getter
        /// applies it to the byte read from the backing Value, and the setter applies it to the
        /// incoming byte before storing. A value written and then read back has therefore passed
        /// through that call twice.
        /// </summary>
        [ValteVel(Import = true)]
		public byte UCPTairQualMode {
            get
            {
                byte rtnValue = 0;
                if (_UCPTairQualMode_BV != null)
                {
                    // Convert.ToByte runs first. A stored number outside 0 to 255 throws before
                    // the mapping is reached.
                    rtnValue = BaseLNSEnums.ToAq_Mode_T(Convert.ToByte(_UCPTairQualMode_BV.Value));
                }
                return rtnValue;
            }
            set
            {
                if (_UCPTairQualMode_BV != null)
                {
                    // The mapped byte, not the caller's raw byte, is what ends up in Value.
                    _UCPTairQualMode_BV.Value = BaseLNSEnums.ToAq_Mode_T(value);
                }
            }
        }
        /// <summary>
        /// Availability of the air quality mode point.
        /// </summary>
        public Boolean UCPTairQualMode_IsAvailable
        {
            get
            {
                return (_UCPTairQualMode_BV != null);
            }
        }


        /// <summary>
        /// Permission of the air quality mode point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTairQualMode_AccessPermission
        {
            get
            {
                if (_UCPTairQualMode_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTairQualMode_BV.AccessPermission;
            }
        }
        /// <summary>
        /// The only byte point here with a function entity accessor. Like the float ones, it needs
        /// the backing object to be set.
        /// </summary>
        public ValteVelFunctionEntity UCPTairQualMode_FunctionEntity
        {
            get
            {
                return _UCPTairQualMode_BV.FunctionEntity;
            }
        }


        /// <summary>
        /// Indoor air quality setpoint, read and written as a float with the usual 0 fallback and
        /// dropped writes.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTiaqSetpoint {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTiaqSetpoint_BV.Value);
            }
            set
            {
                if (_UCPTiaqSetpoint_BV != null)
                {
                    _UCPTiaqSetpoint_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the indoor air quality setpoint.
        /// </summary>
        public Boolean UCPTiaqSetpoint_IsAvailable
        {
            get
            {
                return (_UCPTiaqSetpoint_BV != null);
            }
        }


        /// <summary>
        /// Lower bound of the indoor air quality setpoint, 0 when absent.
        /// </summary>
        public float UCPTiaqSetpoint_MinValue
        {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return 0;
                }
                return _UCPTiaqSetpoint_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the indoor air quality setpoint, 0 when absent.
        /// </summary>
        public float UCPTiaqSetpoint_MaxValue
        {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return 0;
                }
                return _UCPTiaqSetpoint_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the indoor air quality setpoint, 0 when absent.
        /// </summary>
        public float UCPTiaqSetpoint_NullValue
        {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return 0;
                }
                return _UCPTiaqSetpoint_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the indoor air quality setpoint, 1 when absent.
        /// </summary>
        public float UCPTiaqSetpoint_Step
        {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return 1;
                }
                return _UCPTiaqSetpoint_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the indoor air quality setpoint, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTiaqSetpoint_AccessPermission
        {
            get
            {
                if (_UCPTiaqSetpoint_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTiaqSetpoint_BV.AccessPermission;
            }
        }

        /// <summary>
        /// First of a pair of float points that sit alongside V_Max below. Each has its own backing
        /// object and bounds.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTairQualParams2_V_Min {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTairQualParams2_V_Min_BV.Value);
            }
            set
            {
                if (_UCPTairQualParams2_V_Min_BV != null)
                {
                    _UCPTairQualParams2_V_Min_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the V_Min point.
        /// </summary>
        public Boolean UCPTairQualParams2_V_Min_IsAvailable
        {
            get
            {
                return (_UCPTairQualParams2_V_Min_BV != null);
            }
        }


        /// <summary>
        /// Lower bound of the V_Min point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Min_MinValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Min_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the V_Min point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Min_MaxValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Min_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the V_Min point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Min_NullValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Min_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the V_Min point, 1 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Min_Step
        {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return 1;
                }
                return _UCPTairQualParams2_V_Min_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the V_Min point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTairQualParams2_V_Min_AccessPermission
        {
            get
            {
                if (_UCPTairQualParams2_V_Min_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTairQualParams2_V_Min_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Separate from V_Min above, and neither setter compares the two. Writing 10 to V_Min and
        /// then 5 to V_Max passes both values through as given.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTairQualParams2_V_Max {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTairQualParams2_V_Max_BV.Value);
            }
            set
            {
                if (_UCPTairQualParams2_V_Max_BV != null)
                {
                    _UCPTairQualParams2_V_Max_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the V_Max point.
        /// </summary>
        public Boolean UCPTairQualParams2_V_Max_IsAvailable
        {
            get
            {
                return (_UCPTairQualParams2_V_Max_BV != null);
            }
        }


        /// <summary>
        /// Lower bound of the V_Max point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Max_MinValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Max_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound of the V_Max point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Max_MaxValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Max_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the V_Max point, 0 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Max_NullValue
        {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return 0;
                }
                return _UCPTairQualParams2_V_Max_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of the V_Max point, 1 when absent.
        /// </summary>
        public float UCPTairQualParams2_V_Max_Step
        {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return 1;
                }
                return _UCPTairQualParams2_V_Max_BV.Step;
            }
        }

        /// <summary>
        /// Permission of the V_Max point, None when absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTairQualParams2_V_Max_AccessPermission
        {
            get
            {
                if (_UCPTairQualParams2_V_Max_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTairQualParams2_V_Max_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Read and written like the other float points: 0 when the backing object is absent,
        /// writes dropped in that case, and Convert.ToSingle on the way out.
        /// </summary>
        [ValteVel(Import = true)]
		public float UCPTairQualParams2_Proportional_Gain {
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPTairQualParams2_Proportional_Gain_BV.Value);
            }
            set
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    _UCPTairQualParams2_Proportional_Gain_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Availability of the proportional gain point. It is the only way to tell a missing gain
        /// from a gain of 0.
        /// </summary>
        public Boolean UCPTairQualParams2_Proportional_Gain_IsAvailable
        {
            get
            {
                return (_UCPTairQualParams2_Proportional_Gain_BV != null);
            }
        }

	}

}
