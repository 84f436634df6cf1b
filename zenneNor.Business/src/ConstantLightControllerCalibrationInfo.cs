#region Using Directives
using System;
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Information description class for constant light controller calibration.
	/// </summary>
	internal class ConstantLightControllerCalibrationInfo {
		private byte _percentValue;
		private int _refValue;
		private int _nvValue;
		/// <summary>
		/// Return percent value (0...50)
		/// </summary>
		internal byte PercentValue {
			get { return _percentValue; }
		}
		/// <summary>
		/// Return percent raw value (0...100)
		/// </summary>
		internal byte PercentRawValue {
			// Doubles the stored value, e.g. 30 gives 60. Above 127 the Convert call throws
			// OverflowException.
			get { return Convert.ToByte(_percentValue * 2); }
		}
		internal int RefValue {
			get { return _refValue; }
			set { _refValue = value; }
		}
		internal int NVValue {
			get { return _nvValue; }
			set { _nvValue = value; }
		}
		internal int CorrValue {
			// Reference minus measured, e.g. 500 - 420 gives 80; negative when the measured value
			// is above the reference.
			get { return (RefValue - NVValue); }
		}
		#region Ctor
		//Disable default ctor
		private ConstantLightControllerCalibrationInfo() {
		}
		/// <summary>
		/// PercentValue is fixed at creation; only RefValue and NVValue can change later.
		/// </summary>
		internal static ConstantLightControllerCalibrationInfo Create(byte percentValue) {
			ConstantLightControllerCalibrationInfo returnValue = new ConstantLightControllerCalibrationInfo();
			returnValue._percentValue = percentValue;
			return returnValue;
		}
		#endregion
	}
}
