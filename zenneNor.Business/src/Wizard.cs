#region Using
using System;
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Helper class to handle multiple steps.
	/// </summary>
	public class Wizard {
		private ushort _stepsCount;
		private ushort _currentStep;
		/// <summary>
		/// Get the total amount of steps.
		/// </summary>
		public ushort StepsCount {
			get { return _stepsCount; }
		}
		/// <summary>
		/// Get the current step (1 ... StepsCount).
		/// </summary>
		public ushort CurrentStep {
			get { return _currentStep; }
		}
		/// <summary>
		/// Calculate current step as percent value and return as byte [0;100]
		/// </summary>
		private byte CurrentStepAsPercent {
			get {
				// The current step over the step count, rounded, e.g. 2 of 3 gives 67. A count of
				// zero makes the division throw.
				byte returnValue = Convert.ToByte(Math.Round(Convert.ToDecimal(_currentStep) / _stepsCount * 100));
				// Rounding can reach 100 before the end, e.g. 199 of 200; capping at 99 keeps 100%
				// for the real last step.
				if ((returnValue.Equals((byte)100) & !(_currentStep.Equals(_stepsCount)))) {
					returnValue = 99;
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Get current step as percent value [0%;100%].
		/// </summary>
		public string CurrentStepAsPercentString {
			get { return CurrentStepAsPercent + "%"; }
		}

		/// <summary>
		/// Get current step is first step.
		/// </summary>
		public bool IsFirstStep {
			// Steps start at 0 after Create, so progress starts at 0% and IsFirstStep is true
			// then.
			get { return _currentStep.Equals((ushort)0); }
		}
		/// <summary>
		/// Get current step is last step.
		/// </summary>
		public bool IsLastStep {
			get { return _currentStep.Equals(_stepsCount); }
		}

		#region Ctor
		//Disable default constructor
		private Wizard() {
		}
		#endregion
		internal static Wizard Create(ushort stepsCount) {
			Wizard retValue = new Wizard();
			retValue._stepsCount = stepsCount;
			return retValue;
		}
		internal void PreviousStep() {
			if ((!IsFirstStep)) {
				_currentStep -= (ushort)1;
			}
		}
		internal void NextStep() {
			// Moving stops at StepsCount, so the current step stays between 0 and StepsCount.
			if ((!IsLastStep)) {
				_currentStep += (ushort)1;
			}
		}
	}
}
