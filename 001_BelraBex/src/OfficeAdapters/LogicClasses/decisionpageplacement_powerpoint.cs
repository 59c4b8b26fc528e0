/*
 * Picks the slide for the next result in PowerPoint. From the last displayed page it takes the
 * first block when results go before the current slide, and otherwise the last block. It copies
 * that block's slide number into a new PresentationPowerPoint, together with the configured
 * multiple-placement option, and stores it in _outputPlacement.
 */
namespace OfficeAdapters.LogicClasses
{
	/// <summary>
	/// Decides where the information should be placed in PowerPoint.
	/// </summary>
	internal class DecisionPagePlacement_PowerPoint : DecisionPagePlacement {

		internal DecisionPagePlacement_PowerPoint() {
		}

		internal override bool Decide() {

			if (!ValidInputs()) {
				return false;
			}

			

			Page pg = _inputReportingElement.DisplayedPages.GetLastPage();
			Block b = null;
			OfficeAdapters.AdapterDisplay.PresentationInformation pi = null;
			OfficeAdapters.AdapterDisplay.PresentationPowerPoint ppt = null;

			if (BelraBex.Kernel.ConfigOptions.PowerPointPlacementResult == BelraBex.EnumResultPlacement.PLACEMENT_POWERPOINT_SLIDE_BEFORE_CURRENT)
				b = pg.DisplayedBlocks.GetFirstBlock();
			else
				b = pg.DisplayedBlocks.GetLastBlock();

			if(b != null) {
				pi	= b.DisplayPlacement;
				// A placement that is not a PresentationPowerPoint is logged and fails the
				// decision. With no block, SlideNumber is not set here.
				try {ppt = (OfficeAdapters.AdapterDisplay.PresentationPowerPoint)pi;}
					catch {BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_PowerPoint.Decide", "Last placement was invalid"); return(false);}
			}

			OfficeAdapters.AdapterDisplay.PresentationPowerPoint pe = new OfficeAdapters.AdapterDisplay.PresentationPowerPoint();

			if(ppt != null)
				pe.SlideNumber = ppt.SlideNumber;

			pe.PresentationOption = BelraBex.Kernel.ConfigOptions.PowerPointMultiplePlacementResult;
			_outputPlacement = pe;
			return(true);
		}

		protected bool ValidInputs() {
			if (_inputReportingElement == null || _inputDisplaySettings == null) {
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.LogicClasses.DecisionPagePlacement_PowerPoint", "Invalid inputs to decision.");
				return(false);
			}
			return(true);
		}
	}
}
