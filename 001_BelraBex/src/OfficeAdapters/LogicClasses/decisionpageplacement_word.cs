namespace OfficeAdapters.LogicClasses
{
	/// <summary>
	/// Decides where the information should be placed in Word.
	/// </summary>
	internal class DecisionPagePlacement_Word : DecisionPagePlacement {

		internal DecisionPagePlacement_Word() {}

		internal override bool Decide() {

			if (!ValidInputs()) {
				return false;
			}

			// Here we return an empty PresentationWord object because there is no
			// intelligence on where to place the report content in Word...
			_outputPlacement = new OfficeAdapters.AdapterDisplay.PresentationWord();
			return(true);
		}

		protected bool ValidInputs() {
			if (_inputReportingElement == null || _inputDisplaySettings == null) {
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_Word", "Invalid inputs to decision.");
				return(false);
			}
			return(true);
		}
	}
}
