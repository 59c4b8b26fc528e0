/*
 * Decides whether an existing sheet or slide can be reused and exposes the answer through
 * OutputReuse; Decide itself always returns true. Callers set IsRefreshing, PasteType and
 * DisplaySettings before calling Decide. Reset puts refreshing back to false and the paste type
 * back to bitmap, and either one rules out reuse.
 */
namespace OfficeAdapters.LogicClasses
{
	/// <summary>
	/// Decides whether an existing worksheet can be reused.
	/// </summary>
	internal class DecisionReuseWorksheet : Decision {
		bool _isRefreshing;
		BelraBex.EnumPasteType _pasteType;
		BelraBex.DisplaySettings _displaySettings;
		bool _outputReuse;

		internal DecisionReuseWorksheet() {
			Reset();
		}

		internal override void Reset() {
			// System Properties
			_isRefreshing = false;

			_pasteType = BelraBex.EnumPasteType.PASTE_BITMAP;
		}

		internal override bool Decide() {
			// Reuse starts as true and each condition is ANDed into it. It survives only when
			// refreshing, pasting as an OLE object and, in PowerPoint, running a version above
			// 9.0.
			_outputReuse = true;
			_outputReuse = _outputReuse && _isRefreshing;

			// PowerPoint can only reuse the slide if it is version 10 or above, i.e. PowerPoint 2002.
			if (BelraBex.Kernel.ApplicationAssistant is AssistPowerPoint)
				_outputReuse = _outputReuse && (BelraBex.Utils.OfficeAppVersion > 9.0);

			_outputReuse = _outputReuse && (_pasteType == BelraBex.EnumPasteType.PASTE_OLE_OBJECT);
			// DisplaySettings must be set before this point, since Reset does not clear it. Chart
			// types also need chart formats turned off, CSV grids need no grid autoformat, and
			// pivot types add no condition. Every other type needs general formats turned off.
			switch (_displaySettings.PresentAs) {
				case BelraBex.EnumPresentAs.PRESENTAS_CHART:
				case BelraBex.EnumPresentAs.PRESENTAS_CHART_IMPLICIT:
				case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART:
				case BelraBex.EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT:
					_outputReuse = _outputReuse && (_displaySettings.ApplyEVRELORChartFormats == false);
					break;
				case BelraBex.EnumPresentAs.PRESENTAS_CSV_GRID:
					_outputReuse = _outputReuse && _displaySettings.GridAutoFormat == BelraBex.EnumGridAutoFormat.GRID_AUTOFORMAT_NONE;
					break;
                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE:
                    break;
                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTCHART:
                    break;
                case BelraBex.EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART:
			        break;
				default:
					// Not the elegant solution, but since these are the only things that we care about
					_outputReuse = _outputReuse && (_displaySettings.ApplyEVRELORFormats == false);
                    break;
			}
			return(true);
		}

		internal bool IsRefreshing {set { _isRefreshing = value; }}
		internal BelraBex.EnumPasteType PasteType {set { _pasteType = value; }}
		internal BelraBex.DisplaySettings DisplaySettings {set { _displaySettings = value; }}
		internal bool OutputReuse { get { return(_outputReuse); }}
	}
}
