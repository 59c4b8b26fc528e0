/*
 * Defines a decision contract of Decide and Reset, and a page-placement decision that takes a
 * reporting element and display settings through write-only properties and exposes a presentation
 * placement as its output. A page specification is the configuration shared across runs: it is
 * created in the constructor, can be replaced through PageSpec, and survives Reset.
 */
namespace OfficeAdapters.LogicClasses
{
    #region Base Class

    /// <summary>
    /// Base class for all decision making classes.
    /// </summary>
    abstract class Decision
    {
        abstract internal bool Decide();
        abstract internal void Reset();

        internal Decision()
        {
        }
    }

    #endregion

    #region FindPagePlacement

    class DecisionPagePlacement : Decision
    {
        // Input
        protected BelraBex.ReportingElement _inputReportingElement;
        protected BelraBex.DisplaySettings _inputDisplaySettings;

        // Output
        protected AdapterDisplay.PresentationInformation _outputPlacement;

        protected PageSpecification _theSpec;

        internal DecisionPagePlacement()
        {
            // A default specification is built here so _theSpec is not null before PageSpec is
            // assigned.
            _theSpec = new PageSpecification();
        }

        internal override bool Decide()
        {
            return false;
        }

        internal override void Reset()
        {
            // Only inputs and output are cleared; _theSpec is kept so configuration carries into
            // the next use.
            _inputReportingElement = null;
            _inputDisplaySettings = null;
            _outputPlacement = null;
        }

        #region Properties

        // Inputs

        internal BelraBex.ReportingElement InputReportingElement
        {
            set { _inputReportingElement = value; }
        }

        internal BelraBex.DisplaySettings InputDisplaySettings
        {
            set { _inputDisplaySettings = value; }
        }

        // Outputs

        internal AdapterDisplay.PresentationInformation OutputPlacement
        {
            get { return _outputPlacement; }
        }

        #endregion

        #region Configuration
        // Configuration

        internal PageSpecification PageSpec
        {
            // Replaces the default specification made in the constructor.
            set { _theSpec = value; }
        }


        #endregion
    }

    #endregion
}
