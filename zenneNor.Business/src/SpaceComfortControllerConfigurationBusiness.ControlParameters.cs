/*
 * Exposes a set of configuration parameters as typed properties, each a thin wrapper around a
 * private backing value field whose name ends in _BV. For each parameter, a value property reads
 * Value through Convert and writes the caller's value back. Companion properties pass through that
 * field's MinValue, MaxValue, NullValue, Step, AccessPermission and, for some parameters,
 * FunctionEntity. A parameter counts as available exactly when its backing field is non-null; when
 * it is null, getters fall back to 0 (a step of 1, DataAccess.None) and setters drop the
 * assignment without error. Two byte parameters route through BaseLNSEnums helpers in both
 * directions instead of plain conversion.
 */
using System;
namespace zenneNor.Business
{
	public partial class SpaceComfortControllerConfigurationBusiness
	{        
		#region Properties

		/// <summary>
		/// Gets Min Value of UCPTairQualParams2_Proportional_Gain
		/// </summary>
		public float UCPTairQualParams2_Proportional_Gain_MinValue
        {
            // Only metadata for this gain is exposed in this part of the class, with no value
            // property. The minimum comes straight from the backing value, or 0 when that is
            // absent, so a returned 0 may be a real bound or no parameter at all.
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    return _UCPTairQualParams2_Proportional_Gain_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTairQualParams2_Proportional_Gain
        /// </summary>
        public float UCPTairQualParams2_Proportional_Gain_MaxValue
        {
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    return _UCPTairQualParams2_Proportional_Gain_BV.MaxValue;
                }
                // Max also falls back to 0, so with no backing value MinValue and MaxValue are
                // both 0, and any range built from them holds only 0.
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTairQualParams2_Proportional_Gain
        /// </summary>
        public float UCPTairQualParams2_Proportional_Gain_NullValue
        {
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    return _UCPTairQualParams2_Proportional_Gain_BV.NullValue;
                }
                // NullValue shares the 0 fallback, so it cannot be used on its own to tell an
                // absent parameter from one whose null marker really is 0.
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTairQualParams2_Proportional_Gain
        /// </summary>
        public float UCPTairQualParams2_Proportional_Gain_Step
        {
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    return _UCPTairQualParams2_Proportional_Gain_BV.Step;
                }
                // Step falls back to 1 rather than 0, the one metadata fallback that is nonzero. A
                // caller that advances or divides by Step therefore never gets zero from an absent
                // parameter.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTairQualParams2_Proportional_Gain
        /// </summary>
        public BusinessEnums.DataAccess UCPTairQualParams2_Proportional_Gain_AccessPermission
        {
            get
            {
                if (_UCPTairQualParams2_Proportional_Gain_BV != null)
                {
                    return _UCPTairQualParams2_Proportional_Gain_BV.AccessPermission;
                }
                // With no backing value, permission checks see DataAccess.None instead of reading
                // through a null reference.
                return BusinessEnums.DataAccess.None;
            }
        }
        /// <summary>
        /// Each value property in this file carries ValteVel with Import = true; the companion
        /// metadata properties carry no attribute.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTairQualDelay
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
					// Convert.ToSingle accepts whatever numeric type Value holds and returns 0 for
					// a null Value. A double stored there is narrowed to float precision on the
					// way out.
					float fRetVal = Convert.ToSingle(_UCPTairQualDelay_BV.Value);
					return fRetVal;
				}
                // The 0 returned for an absent parameter looks the same as a stored 0;
                // UCPTairQualDelay_IsAvailable is the way to tell them apart.
                return 0f;
            }
            set
            {
                // An assignment to an absent parameter is discarded silently with no exception. A
                // present one is stored as given, without comparing it to MinValue, MaxValue or
                // Step.
                if (_UCPTairQualDelay_BV != null)
                {
                    _UCPTairQualDelay_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTairQualDelay is Available
        /// </summary>
        public bool UCPTairQualDelay_IsAvailable
        {
            get
            {
                // Availability is only the presence of the backing value. It says nothing about
                // AccessPermission, which is read separately.
                return _UCPTairQualDelay_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTairQualDelay
		/// </summary>
		public float UCPTairQualDelay_MinValue
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
                    return _UCPTairQualDelay_BV.MinValue;
                }
                // Float bounds like this one are returned without conversion, so the backing
                // value's MinValue must already convert implicitly to float.
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTairQualDelay
        /// </summary>
        public float UCPTairQualDelay_MaxValue
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
                    return _UCPTairQualDelay_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTairQualDelay
        /// </summary>
        public float UCPTairQualDelay_NullValue
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
                    return _UCPTairQualDelay_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTairQualDelay
        /// </summary>
        public float UCPTairQualDelay_Step
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
                    return _UCPTairQualDelay_BV.Step;
                }
                // The same nonzero step fallback as the gain above; a UI stepping this delay by
                // Step moves by 1 when the parameter is absent.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTairQualDelay
        /// </summary>
        public BusinessEnums.DataAccess UCPTairQualDelay_AccessPermission
        {
            get
            {
                if (_UCPTairQualDelay_BV != null)
                {
                    return _UCPTairQualDelay_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
        /// <summary>
        /// An Int32 parameter. Its getter and its four numeric companions all go through
        /// Convert.ToInt32, unlike the float parameters.
        /// </summary>
        [ValteVel(Import = true)]
        public Int32 NviScSpaceIAQ__SCPTmaxRcvTime
        {
            get
            {
                if (_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // Convert.ToInt32 rounds a fractional Value to the nearest integer with halves
                    // to even, so 2.5 gives 2 and 3.5 gives 4. A value outside the Int32 range
                    // throws OverflowException instead of being clamped.
                    return Convert.ToInt32(_NviScSpaceIAQ__SCPTmaxRcvTime_BV.Value);
                }
                return 0;
            }
            set
            {
                if (_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // The int is assigned as is; nothing here checks it against the converted
                    // MinValue or MaxValue.
                    _NviScSpaceIAQ__SCPTmaxRcvTime_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether NviScSpaceIAQ__SCPTmaxRcvTime is Available
        /// </summary>
        public bool NviScSpaceIAQ__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // Checking this before reading the value or its bounds separates a real 0 from the
                // absent-parameter fallback.
                return _NviScSpaceIAQ__SCPTmaxRcvTime_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of NviScSpaceIAQ__SCPTmaxRcvTime
        /// </summary>
        public Int32 NviScSpaceIAQ__SCPTmaxRcvTime_MinValue
        {
            get
            {
                if(_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // Each bound is converted with Convert.ToInt32, so if the underlying minimum
                    // is fractional it is rounded: 0.5 becomes 0 and 1.5 becomes 2.
                    return Convert.ToInt32(_NviScSpaceIAQ__SCPTmaxRcvTime_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of NviScSpaceIAQ__SCPTmaxRcvTime
        /// </summary>
        public Int32 NviScSpaceIAQ__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                if(_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // Rounding halves to even can shift the maximum either way, for example 9.5
                    // and 10.5 both become 10. The int range can therefore differ slightly from
                    // the underlying one.
                    return Convert.ToInt32(_NviScSpaceIAQ__SCPTmaxRcvTime_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of NviScSpaceIAQ__SCPTmaxRcvTime
        /// </summary>
        public Int32 NviScSpaceIAQ__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if(_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // The null marker is rounded the same way, so a comparison between the int
                    // value and this property uses two values that have both passed through the
                    // same conversion.
                    return Convert.ToInt32(_NviScSpaceIAQ__SCPTmaxRcvTime_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of NviScSpaceIAQ__SCPTmaxRcvTime
        /// </summary>
        public Int32 NviScSpaceIAQ__SCPTmaxRcvTime_Step
        {
            get
            {
                if(_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    // A fractional Step also rounds halves to even, so a step of 0.4 or 0.5
                    // becomes 0, and only a step above 0.5 yields a nonzero integer step.
                    return Convert.ToInt32(_NviScSpaceIAQ__SCPTmaxRcvTime_BV.Step);
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of NviScSpaceIAQ__SCPTmaxRcvTime
        /// </summary>
        public BusinessEnums.DataAccess NviScSpaceIAQ__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if (_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
                {
                    return _NviScSpaceIAQ__SCPTmaxRcvTime_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		/// <summary>
		/// Unlike every other accessor for this parameter, this one reads the backing value
		/// directly with no null fallback. Reading it presumes
		/// NviScSpaceIAQ__SCPTmaxRcvTime_IsAvailable is true.
		/// </summary>
		public ValteVelFunctionEntity NviScSpaceIAQ__SCPTmaxRcvTime_FunctionEntity
		{
			get { return _NviScSpaceIAQ__SCPTmaxRcvTime_BV.FunctionEntity; }
		}
		/// <summary>
		/// A float parameter that follows the same pattern as UCPTairQualDelay and also exposes a
		/// FunctionEntity.
		/// </summary>
		[ValteVel(Import = true)]
        public float UCPTheatXp
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
					// Value is converted on every read, with no cached copy, so a change made to
					// the backing value elsewhere shows up on the next get.
					float fRetVal = Convert.ToSingle(_UCPTheatXp_BV.Value);
					return fRetVal;
				}
                return 0f;
            }
            set
            {
                if (_UCPTheatXp_BV != null)
                {
                    // The float is stored unchanged; it is not snapped to UCPTheatXp_Step or
                    // clamped to the bounds here.
                    _UCPTheatXp_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTheatXp is Available
        /// </summary>
        public bool UCPTheatXp_IsAvailable
        {
            get
            {
                // Every companion below checks this same condition before touching the backing
                // value, except UCPTheatXp_FunctionEntity.
                return _UCPTheatXp_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTheatXp
		/// </summary>
		public float UCPTheatXp_MinValue
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
                    // MinValue is passed through as a float, so fractional bounds survive intact,
                    // unlike the rounded bounds of the int parameters.
                    return _UCPTheatXp_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTheatXp
        /// </summary>
        public float UCPTheatXp_MaxValue
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
                    return _UCPTheatXp_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTheatXp
        /// </summary>
        public float UCPTheatXp_NullValue
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
                    return _UCPTheatXp_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTheatXp
        /// </summary>
        public float UCPTheatXp_Step
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
                    return _UCPTheatXp_BV.Step;
                }
                // The integer literal 1 converts implicitly to 1f for this float step fallback.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTheatXp
        /// </summary>
        public BusinessEnums.DataAccess UCPTheatXp_AccessPermission
        {
            get
            {
                if (_UCPTheatXp_BV != null)
                {
                    return _UCPTheatXp_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		/// <summary>
		/// Dereferences the backing value without the null check used above, so it presumes
		/// UCPTheatXp_IsAvailable is true.
		/// </summary>
		public ValteVelFunctionEntity UCPTheatXp_FunctionEntity
		{
			get { return _UCPTheatXp_BV.FunctionEntity; }
		}
		/// <summary>
		/// An int parameter whose getter and metadata round through Convert.ToInt32, just as the
		/// Int32 parameter above does.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTheatTi
        {
            get
            {
                if (_UCPTheatTi_BV != null)
                {
					// A stored float such as 12.5 reads back as 12, because Convert.ToInt32 rounds
					// halves to even; 13.5 would read as 14.
					int iRetVal = Convert.ToInt32(_UCPTheatTi_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTheatTi_BV != null)
                {
                    // The setter stores an int, so after a write followed by a read the value has
                    // no fractional part, whatever the backing value held before.
                    _UCPTheatTi_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTheatTi is Available
        /// </summary>
        public bool UCPTheatTi_IsAvailable
        {
            get
            {
                return _UCPTheatTi_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTheatTi
        /// </summary>
        public int UCPTheatTi_MinValue
        {
            get
            {
                if(_UCPTheatTi_BV != null)
                {
                    // The minimum is rounded the same way as the value, so a stored value and its
                    // converted bound are compared on equal terms.
                    return Convert.ToInt32(_UCPTheatTi_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTheatTi
        /// </summary>
        public int UCPTheatTi_MaxValue
        {
            get
            {
                if(_UCPTheatTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatTi_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTheatTi
        /// </summary>
        public int UCPTheatTi_NullValue
        {
            get
            {
                if(_UCPTheatTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatTi_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTheatTi
        /// </summary>
        public int UCPTheatTi_Step
        {
            get
            {
                if(_UCPTheatTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatTi_BV.Step);
                }
                // The int step fallback is 1, which keeps integer stepping from advancing by 0
                // when the parameter is absent.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTheatTi
        /// </summary>
        public BusinessEnums.DataAccess UCPTheatTi_AccessPermission
        {
            get
            {
                if (_UCPTheatTi_BV != null)
                {
                    return _UCPTheatTi_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTheatTi_FunctionEntity
		{
			// Reads FunctionEntity without a null guard, so UCPTheatTi_IsAvailable should be
			// checked first.
			get { return _UCPTheatTi_BV.FunctionEntity; }
		}
		/// <summary>
		/// A float parameter with the full set of companions, including a FunctionEntity accessor.
		/// </summary>
		[ValteVel(Import = true)]
        public float UCPTheatLimitExp
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
					// A null Value reads as 0, the same result as an absent backing value, so only
					// UCPTheatLimitExp_IsAvailable separates the two cases.
					float fRetVal = Convert.ToSingle(_UCPTheatLimitExp_BV.Value);
					return fRetVal;
				}
				return 0f;
            }
            set
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    // Writes go straight to Value; range and step rules are left to whatever code
                    // consumes MinValue, MaxValue and Step.
                    _UCPTheatLimitExp_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTheatLimitExp is Available
        /// </summary>
        public bool UCPTheatLimitExp_IsAvailable
        {
            get
            {
                return _UCPTheatLimitExp_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTheatLimitExp
		/// </summary>
		public float UCPTheatLimitExp_MinValue
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    // The minimum is returned as stored, so a fractional bound such as 0.5 is kept
                    // as 0.5.
                    return _UCPTheatLimitExp_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTheatLimitExp
        /// </summary>
        public float UCPTheatLimitExp_MaxValue
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    return _UCPTheatLimitExp_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTheatLimitExp
        /// </summary>
        public float UCPTheatLimitExp_NullValue
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    return _UCPTheatLimitExp_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTheatLimitExp
        /// </summary>
        public float UCPTheatLimitExp_Step
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    return _UCPTheatLimitExp_BV.Step;
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTheatLimitExp
        /// </summary>
        public BusinessEnums.DataAccess UCPTheatLimitExp_AccessPermission
        {
            get
            {
                if (_UCPTheatLimitExp_BV != null)
                {
                    return _UCPTheatLimitExp_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTheatLimitExp_FunctionEntity
		{
			// No null check here, unlike UCPTheatLimitExp's other accessors;
			// UCPTheatLimitExp_IsAvailable must be true before this is read.
			get { return _UCPTheatLimitExp_BV.FunctionEntity; }
		}
		/// <summary>
		/// An int parameter on the same conversion path as UCPTheatTi.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTheatAuxDelay
        {
            get
            {
                if (_UCPTheatAuxDelay_BV != null)
                {
					// Out-of-range stored values make Convert.ToInt32 throw OverflowException,
					// which propagates out of this getter rather than falling back to 0.
					int iRetVal = Convert.ToInt32(_UCPTheatAuxDelay_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTheatAuxDelay_BV != null)
                {
                    // A write to an absent parameter is ignored, so a later read still returns 0.
                    _UCPTheatAuxDelay_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTheatAuxDelay is Available
        /// </summary>
        public bool UCPTheatAuxDelay_IsAvailable
        {
            get
            {
                return _UCPTheatAuxDelay_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTheatAuxDelay
        /// </summary>
        public int UCPTheatAuxDelay_MinValue
        {
            get
            {
                if(_UCPTheatAuxDelay_BV != null)
                {
                    // The bound is rounded with halves to even, for example 2.5 gives 2.
                    return Convert.ToInt32(_UCPTheatAuxDelay_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTheatAuxDelay
        /// </summary>
        public int UCPTheatAuxDelay_MaxValue
        {
            get
            {
                if(_UCPTheatAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatAuxDelay_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTheatAuxDelay
        /// </summary>
        public int UCPTheatAuxDelay_NullValue
        {
            get
            {
                if(_UCPTheatAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatAuxDelay_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTheatAuxDelay
        /// </summary>
        public int UCPTheatAuxDelay_Step
        {
            get
            {
                if(_UCPTheatAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTheatAuxDelay_BV.Step);
                }
                // Step falls back to 1 while the bounds fall back to 0, so an absent parameter
                // reports a range of 0 to 0 with a step of 1.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTheatAuxDelay
        /// </summary>
        public BusinessEnums.DataAccess UCPTheatAuxDelay_AccessPermission
        {
            get
            {
                if (_UCPTheatAuxDelay_BV != null)
                {
                    return _UCPTheatAuxDelay_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTheatAuxDelay_FunctionEntity
		{
			// Dereferences the backing value directly, so it presumes UCPTheatAuxDelay_IsAvailable
			// is true.
			get { return _UCPTheatAuxDelay_BV.FunctionEntity; }
		}
		/// <summary>
		/// A float parameter mirroring UCPTheatXp, with the same companions.
		/// </summary>
		[ValteVel(Import = true)]
        public float UCPTcoolXp
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
					// The conversion runs on each get, so repeated reads reflect the backing
					// value's current state.
					float fRetVal = Convert.ToSingle(_UCPTcoolXp_BV.Value);
					return fRetVal;
				}
                return 0f;
            }
            set
            {
                if (_UCPTcoolXp_BV != null)
                {
                    // The setter writes an unconstrained float; keeping it within
                    // UCPTcoolXp_MinValue and UCPTcoolXp_MaxValue is left to callers.
                    _UCPTcoolXp_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTcoolXp is Available
        /// </summary>
        public bool UCPTcoolXp_IsAvailable
        {
            get
            {
                return _UCPTcoolXp_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTcoolXp
		/// </summary>
		public float UCPTcoolXp_MinValue
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
                    return _UCPTcoolXp_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTcoolXp
        /// </summary>
        public float UCPTcoolXp_MaxValue
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
                    return _UCPTcoolXp_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTcoolXp
        /// </summary>
        public float UCPTcoolXp_NullValue
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
                    return _UCPTcoolXp_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTcoolXp
        /// </summary>
        public float UCPTcoolXp_Step
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
                    return _UCPTcoolXp_BV.Step;
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTcoolXp
        /// </summary>
        public BusinessEnums.DataAccess UCPTcoolXp_AccessPermission
        {
            get
            {
                if (_UCPTcoolXp_BV != null)
                {
                    return _UCPTcoolXp_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTcoolXp_FunctionEntity
		{
			// Like the other FunctionEntity accessors, it has no absent-parameter fallback and
			// needs UCPTcoolXp_IsAvailable to be true.
			get { return _UCPTcoolXp_BV.FunctionEntity; }
		}
		/// <summary>
		/// An int parameter mirroring UCPTheatTi.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTcoolTi
        {
            get
            {
                if (_UCPTcoolTi_BV != null)
                {
					// A fractional Value is rounded with halves to even, and one outside the Int32
					// range throws OverflowException.
					int iRetVal = Convert.ToInt32(_UCPTcoolTi_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTcoolTi_BV != null)
                {
                    // The int is assigned without range or step checks.
                    _UCPTcoolTi_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTcoolTi is Available
        /// </summary>
        public bool UCPTcoolTi_IsAvailable
        {
            get
            {
                return _UCPTcoolTi_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTcoolTi
        /// </summary>
        public int UCPTcoolTi_MinValue
        {
            get
            {
                if(_UCPTcoolTi_BV != null)
                {
                    // The rounded bound can differ from the underlying one, for example 0.5
                    // becomes 0.
                    return Convert.ToInt32(_UCPTcoolTi_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTcoolTi
        /// </summary>
        public int UCPTcoolTi_MaxValue
        {
            get
            {
                if(_UCPTcoolTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolTi_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTcoolTi
        /// </summary>
        public int UCPTcoolTi_NullValue
        {
            get
            {
                if(_UCPTcoolTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolTi_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTcoolTi
        /// </summary>
        public int UCPTcoolTi_Step
        {
            get
            {
                if(_UCPTcoolTi_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolTi_BV.Step);
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTcoolTi
        /// </summary>
        public BusinessEnums.DataAccess UCPTcoolTi_AccessPermission
        {
            get
            {
                if (_UCPTcoolTi_BV != null)
                {
                    return _UCPTcoolTi_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTcoolTi_FunctionEntity
		{
			// No null guard here; check UCPTcoolTi_IsAvailable before reading.
			get { return _UCPTcoolTi_BV.FunctionEntity; }
		}
		/// <summary>
		/// A float parameter mirroring UCPTheatLimitExp.
		/// </summary>
		[ValteVel(Import = true)]
        public float UCPTcoolLimitExp
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
					// Null Value and absent backing value both read as 0.
					float fRetVal = Convert.ToSingle(_UCPTcoolLimitExp_BV.Value);
					return fRetVal;
				}
				return 0f;
            }
            set
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    // A silent no-op when the parameter is absent, so a caller sees no error after
                    // the write.
                    _UCPTcoolLimitExp_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTcoolLimitExp is Available
        /// </summary>
        public bool UCPTcoolLimitExp_IsAvailable
        {
            get
            {
                return _UCPTcoolLimitExp_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTcoolLimitExp
		/// </summary>
		public float UCPTcoolLimitExp_MinValue
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    return _UCPTcoolLimitExp_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTcoolLimitExp
        /// </summary>
        public float UCPTcoolLimitExp_MaxValue
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    return _UCPTcoolLimitExp_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTcoolLimitExp
        /// </summary>
        public float UCPTcoolLimitExp_NullValue
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    return _UCPTcoolLimitExp_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTcoolLimitExp
        /// </summary>
        public float UCPTcoolLimitExp_Step
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    return _UCPTcoolLimitExp_BV.Step;
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTcoolLimitExp
        /// </summary>
        public BusinessEnums.DataAccess UCPTcoolLimitExp_AccessPermission
        {
            get
            {
                if (_UCPTcoolLimitExp_BV != null)
                {
                    return _UCPTcoolLimitExp_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTcoolLimitExp_FunctionEntity
		{
			// Reads FunctionEntity directly, so it presumes UCPTcoolLimitExp_IsAvailable is true.
			get { return _UCPTcoolLimitExp_BV.FunctionEntity; }
		}
		/// <summary>
		/// An int parameter mirroring UCPTheatAuxDelay.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTcoolAuxDelay
        {
            get
            {
                if (_UCPTcoolAuxDelay_BV != null)
                {
					// Convert.ToInt32 rounds halves to even, so a stored 7.5 reads as 8 and 6.5
					// reads as 6.
					int iRetVal = Convert.ToInt32(_UCPTcoolAuxDelay_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTcoolAuxDelay_BV != null)
                {
                    // Nothing here checks the int against UCPTcoolAuxDelay_MaxValue; a value above
                    // it is stored as given.
                    _UCPTcoolAuxDelay_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTcoolAuxDelay is Available
        /// </summary>
        public bool UCPTcoolAuxDelay_IsAvailable
        {
            get
            {
                return _UCPTcoolAuxDelay_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTcoolAuxDelay
        /// </summary>
        public int UCPTcoolAuxDelay_MinValue
        {
            get
            {
                if(_UCPTcoolAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolAuxDelay_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTcoolAuxDelay
        /// </summary>
        public int UCPTcoolAuxDelay_MaxValue
        {
            get
            {
                if(_UCPTcoolAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolAuxDelay_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTcoolAuxDelay
        /// </summary>
        public int UCPTcoolAuxDelay_NullValue
        {
            get
            {
                if(_UCPTcoolAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolAuxDelay_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTcoolAuxDelay
        /// </summary>
        public int UCPTcoolAuxDelay_Step
        {
            get
            {
                if(_UCPTcoolAuxDelay_BV != null)
                {
                    return Convert.ToInt32(_UCPTcoolAuxDelay_BV.Step);
                }
                // Returns the same nonzero step fallback as the other int parameters.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTcoolAuxDelay
        /// </summary>
        public BusinessEnums.DataAccess UCPTcoolAuxDelay_AccessPermission
        {
            get
            {
                if (_UCPTcoolAuxDelay_BV != null)
                {
                    return _UCPTcoolAuxDelay_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTcoolAuxDelay_FunctionEntity
		{
			// Dereferences the backing value with no fallback, so UCPTcoolAuxDelay_IsAvailable
			// must be true.
			get { return _UCPTcoolAuxDelay_BV.FunctionEntity; }
		}
		/// <summary>
		/// A byte parameter that exposes only a value, an availability flag and access permission,
		/// with no bounds, step or FunctionEntity.
		/// </summary>
		[ValteVel(Import = true)]
        public byte UCPTcondensProt
        {
            get
            {
				// When the parameter is absent, the initial 0 is returned without passing through
				// the mapping helper.
				byte bRetVal = 0;
				// Convert.ToByte runs before the mapping, so a stored value outside 0 to 255
				// throws OverflowException, and a fractional one is rounded with halves to even.
				if (_UCPTcondensProt_BV != null)
                {
					//convert to Seq_Relation_T/no yes output format
					bRetVal = BaseLNSEnums.ToSeq_Relation_T( Convert.ToByte(_UCPTcondensProt_BV.Value));
				}
                return bRetVal;
            }
            set
            {
                if (_UCPTcondensProt_BV != null)
                {
                    // The caller's byte goes through the same ToSeq_Relation_T helper the getter
                    // applies, so the stored value is the helper's output. A write followed by a
                    // read returns the original byte only if applying the helper twice gives it
                    // back.
                    _UCPTcondensProt_BV.Value = BaseLNSEnums.ToSeq_Relation_T(value);
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTcondensProt is Available
        /// </summary>
        public bool UCPTcondensProt_IsAvailable
        {
            get
            {
                return _UCPTcondensProt_BV != null;
            }
        }


        /// <summary>
        /// Gets read write access permission of UCPTcondensProt
        /// </summary>
        public BusinessEnums.DataAccess UCPTcondensProt_AccessPermission
        {
            get
            {
                if (_UCPTcondensProt_BV != null)
                {
                    return _UCPTcondensProt_BV.AccessPermission;
                }
				// With no bounds or step exposed, this flag and UCPTcondensProt_IsAvailable are
				// the only metadata available for this parameter.
				return BusinessEnums.DataAccess.None;
            }
        }
        /// <summary>
        /// A float parameter with bounds and step but no FunctionEntity accessor.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTfanOnCondens
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
					// A null Value reads as 0 through Convert.ToSingle, the same as an absent
					// parameter.
					float fRetVal = Convert.ToSingle(_UCPTfanOnCondens_BV.Value);
					return fRetVal;
				}
                return 0f;
            }
            set
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    // The float is stored unchanged when the parameter is present, and discarded
                    // when it is absent.
                    _UCPTfanOnCondens_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTfanOnCondens is Available
        /// </summary>
        public bool UCPTfanOnCondens_IsAvailable
        {
            get
            {
                return _UCPTfanOnCondens_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTfanOnCondens
		/// </summary>
		public float UCPTfanOnCondens_MinValue
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    return _UCPTfanOnCondens_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTfanOnCondens
        /// </summary>
        public float UCPTfanOnCondens_MaxValue
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    return _UCPTfanOnCondens_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTfanOnCondens
        /// </summary>
        public float UCPTfanOnCondens_NullValue
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    return _UCPTfanOnCondens_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTfanOnCondens
        /// </summary>
        public float UCPTfanOnCondens_Step
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    return _UCPTfanOnCondens_BV.Step;
                }
                // The float step fallback of 1 matches the other parameters.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTfanOnCondens
        /// </summary>
        public BusinessEnums.DataAccess UCPTfanOnCondens_AccessPermission
        {
            get
            {
                if (_UCPTfanOnCondens_BV != null)
                {
                    return _UCPTfanOnCondens_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
        /// <summary>
        /// A byte parameter exposing a value, availability, access permission and FunctionEntity,
        /// but no bounds or step.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTstartOpt_Mode
        {
            get
            {
				// When the parameter is absent, the getter returns this 6 rather than 0, unlike
				// the other getters. A caller cannot tell a missing parameter from a stored value
				// that maps to 6 without UCPTstartOpt_Mode_IsAvailable.
				byte bRetVal = 6;       //DEFAULT AUTO
				if (_UCPTstartOpt_Mode_BV != null)
                {
					// Value is passed to ToHvac_T as is, with no Convert.ToByte first, so any type
					// handling or narrowing happens inside that helper.
					bRetVal = BaseLNSEnums.ToHvac_T(_UCPTstartOpt_Mode_BV.Value);
				}
                return bRetVal;
            }
            set
            {
                if (_UCPTstartOpt_Mode_BV != null)
                {
                    // Writes also go through ToHvac_T, so what is stored is the helper's output
                    // for the caller's byte.
                    _UCPTstartOpt_Mode_BV.Value = BaseLNSEnums.ToHvac_T(value);
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTstartOpt_Mode is Available
        /// </summary>
        public bool UCPTstartOpt_Mode_IsAvailable
        {
            get
            {
                return _UCPTstartOpt_Mode_BV != null;
            }
        }


        /// <summary>
        /// Gets read write access permission of UCPTstartOpt_Mode
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOpt_Mode_AccessPermission
        {
            get
            {
                if (_UCPTstartOpt_Mode_BV != null)
                {
                    return _UCPTstartOpt_Mode_BV.AccessPermission;
                }
				return BusinessEnums.DataAccess.None;
            }
        }
		public ValteVelFunctionEntity UCPTstartOpt_Mode_FunctionEntity
		{
			// No null fallback here, unlike the 6 returned by the value getter;
			// UCPTstartOpt_Mode_IsAvailable must be true before reading.
			get { return _UCPTstartOpt_Mode_BV.FunctionEntity; }
		}
		/// <summary>
		/// An int parameter with bounds and step but no FunctionEntity accessor.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTstartOpt_Max_Time
        {
            get
            {
                if (_UCPTstartOpt_Max_Time_BV != null)
                {
					// Rounding halves to even applies, and an out-of-range Value throws
					// OverflowException.
					int iRetVal = Convert.ToInt32(_UCPTstartOpt_Max_Time_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTstartOpt_Max_Time_BV != null)
                {
                    // Stores the int without clamping it to UCPTstartOpt_Max_Time_MinValue or
                    // UCPTstartOpt_Max_Time_MaxValue.
                    _UCPTstartOpt_Max_Time_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTstartOpt_Max_Time is Available
        /// </summary>
        public bool UCPTstartOpt_Max_Time_IsAvailable
        {
            get
            {
                return _UCPTstartOpt_Max_Time_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTstartOpt_Max_Time
        /// </summary>
        public int UCPTstartOpt_Max_Time_MinValue
        {
            get
            {
                if(_UCPTstartOpt_Max_Time_BV != null)
                {
                    // A fractional underlying minimum is rounded, for example 1.5 becomes 2.
                    return Convert.ToInt32(_UCPTstartOpt_Max_Time_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTstartOpt_Max_Time
        /// </summary>
        public int UCPTstartOpt_Max_Time_MaxValue
        {
            get
            {
                if(_UCPTstartOpt_Max_Time_BV != null)
                {
                    return Convert.ToInt32(_UCPTstartOpt_Max_Time_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTstartOpt_Max_Time
        /// </summary>
        public int UCPTstartOpt_Max_Time_NullValue
        {
            get
            {
                if(_UCPTstartOpt_Max_Time_BV != null)
                {
                    return Convert.ToInt32(_UCPTstartOpt_Max_Time_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTstartOpt_Max_Time
        /// </summary>
        public int UCPTstartOpt_Max_Time_Step
        {
            get
            {
                if(_UCPTstartOpt_Max_Time_BV != null)
                {
                    // A fractional step of 0.5 or less rounds to 0 here; only an absent parameter
                    // is guaranteed a step of 1.
                    return Convert.ToInt32(_UCPTstartOpt_Max_Time_BV.Step);
                }
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTstartOpt_Max_Time
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOpt_Max_Time_AccessPermission
        {
            get
            {
                if (_UCPTstartOpt_Max_Time_BV != null)
                {
                    return _UCPTstartOpt_Max_Time_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
        /// <summary>
        /// A float parameter with bounds and step but no FunctionEntity accessor.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTstartOpt_Heat_Weekend_Ext
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
					// Convert.ToSingle narrows a stored double to float precision and returns 0
					// for a null Value.
					float fRetVal = Convert.ToSingle(_UCPTstartOpt_Heat_Weekend_Ext_BV.Value);
					return fRetVal;
				}
				return 0f;
            }
            set
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    // A silent no-op when the parameter is absent.
                    _UCPTstartOpt_Heat_Weekend_Ext_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTstartOpt_Heat_Weekend_Ext is Available
        /// </summary>
        public bool UCPTstartOpt_Heat_Weekend_Ext_IsAvailable
        {
            get
            {
                return _UCPTstartOpt_Heat_Weekend_Ext_BV != null;
            }
        }

		/// <summary>
		/// Gets Min Value of UCPTstartOpt_Heat_Weekend_Ext
		/// </summary>
		public float UCPTstartOpt_Heat_Weekend_Ext_MinValue
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    // Float bounds are kept exact, with no rounding.
                    return _UCPTstartOpt_Heat_Weekend_Ext_BV.MinValue;
                }
                return 0f;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTstartOpt_Heat_Weekend_Ext
        /// </summary>
        public float UCPTstartOpt_Heat_Weekend_Ext_MaxValue
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    return _UCPTstartOpt_Heat_Weekend_Ext_BV.MaxValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTstartOpt_Heat_Weekend_Ext
        /// </summary>
        public float UCPTstartOpt_Heat_Weekend_Ext_NullValue
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    return _UCPTstartOpt_Heat_Weekend_Ext_BV.NullValue;
                }
                return 0f;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTstartOpt_Heat_Weekend_Ext
        /// </summary>
        public float UCPTstartOpt_Heat_Weekend_Ext_Step
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    return _UCPTstartOpt_Heat_Weekend_Ext_BV.Step;
                }
                // Falls back to a step of 1 like every other stepped parameter here.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTstartOpt_Heat_Weekend_Ext
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOpt_Heat_Weekend_Ext_AccessPermission
        {
            get
            {
                if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
                {
                    return _UCPTstartOpt_Heat_Weekend_Ext_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }

		/// <summary>
		/// A plain byte parameter: unlike UCPTcondensProt, it reads and writes with no BaseLNSEnums
		/// mapping.
		/// </summary>
		[ValteVel(Import = true)]
        public byte UCPTstartOpt_Learn_Enable
        {
            get
            {
                byte bRetVal = 0;
                if (_UCPTstartOpt_Learn_Enable_BV != null)
                {
                    // Convert.ToByte throws OverflowException for a stored value outside 0 to 255
                    // and rounds a fractional one with halves to even.
                    bRetVal = Convert.ToByte(_UCPTstartOpt_Learn_Enable_BV.Value);
                }
                return bRetVal;
            }
            set
            {
                if (_UCPTstartOpt_Learn_Enable_BV != null)
                {
                    // The caller's byte is stored directly, with no mapping and no range check
                    // beyond what the byte type itself allows.
                    _UCPTstartOpt_Learn_Enable_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTstartOpt_Learn_Enable is Available
        /// </summary>
        public bool UCPTstartOpt_Learn_Enable_IsAvailable
        {
            get
            {
                // Together with the access permission below, this is the only metadata exposed for
                // this parameter; it has no bounds, step or FunctionEntity.
                return _UCPTstartOpt_Learn_Enable_BV != null;
            }
        }


        /// <summary>
        /// Gets read write access permission of UCPTstartOpt_Learn_Enable
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOpt_Learn_Enable_AccessPermission
        {
            get
            {
                if (_UCPTstartOpt_Learn_Enable_BV != null)
                {
                    return _UCPTstartOpt_Learn_Enable_BV.AccessPermission;
                }
                return BusinessEnums.DataAccess.None;
            }
        }
		/// <summary>
		/// An int parameter with bounds and step, following the same Convert.ToInt32 path as the
		/// other int parameters, with no FunctionEntity accessor.
		/// </summary>
		[ValteVel(Import = true)]
        public int UCPTstartOptParams_HeatRate_LowTemp
        {
            get
            {
                if (_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
					// Rounds a fractional Value with halves to even and throws OverflowException
					// beyond the Int32 range.
					int iRetVal = Convert.ToInt32(_UCPTstartOptParams_HeatRate_LowTemp_BV.Value);
					return iRetVal;
				}
                return 0;
            }
            set
            {
                if (_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    // The int is stored as given; a value outside the converted bounds is not
                    // rejected here.
                    _UCPTstartOptParams_HeatRate_LowTemp_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets whether UCPTstartOptParams_HeatRate_LowTemp is Available
        /// </summary>
        public bool UCPTstartOptParams_HeatRate_LowTemp_IsAvailable
        {
            get
            {
                return _UCPTstartOptParams_HeatRate_LowTemp_BV != null;
            }
        }

                
        /// <summary>
        /// Gets Min Value of UCPTstartOptParams_HeatRate_LowTemp
        /// </summary>
        public int UCPTstartOptParams_HeatRate_LowTemp_MinValue
        {
            get
            {
                if(_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    // The minimum is rounded to an int, for example 3.5 becomes 4.
                    return Convert.ToInt32(_UCPTstartOptParams_HeatRate_LowTemp_BV.MinValue);
                }
                return 0;
            }         
        }
        /// <summary>
        /// Gets Max Value of UCPTstartOptParams_HeatRate_LowTemp
        /// </summary>
        public int UCPTstartOptParams_HeatRate_LowTemp_MaxValue
        {
            get
            {
                if(_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    return Convert.ToInt32(_UCPTstartOptParams_HeatRate_LowTemp_BV.MaxValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Null Value of UCPTstartOptParams_HeatRate_LowTemp
        /// </summary>
        public int UCPTstartOptParams_HeatRate_LowTemp_NullValue
        {
            get
            {
                if(_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    // The null marker is rounded like the value, so comparisons between the two
                    // use the same conversion.
                    return Convert.ToInt32(_UCPTstartOptParams_HeatRate_LowTemp_BV.NullValue);
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets Step Value of UCPTstartOptParams_HeatRate_LowTemp
        /// </summary>
        public int UCPTstartOptParams_HeatRate_LowTemp_Step
        {
            get
            {
                if(_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    return Convert.ToInt32(_UCPTstartOptParams_HeatRate_LowTemp_BV.Step);
                }
                // The fallback step of 1 avoids a zero increment when the parameter is absent.
                return 1;
            }
        }
        /// <summary>
        /// Gets read write access permission of UCPTstartOptParams_HeatRate_LowTemp
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOptParams_HeatRate_LowTemp_AccessPermission
        {
            get
            {
                if (_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
                {
                    return _UCPTstartOptParams_HeatRate_LowTemp_BV.AccessPermission;
                }
                // An absent parameter reports DataAccess.None, matching every other
                // AccessPermission property in this class.
                return BusinessEnums.DataAccess.None;
            }
        }
		#endregion	// end of Properties
	}
}
