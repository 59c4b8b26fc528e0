/*
 * Holds one report's display options for a COM-visible settings object. These cover formatting,
 * grid, chart, page headers, report details, style sharing and per-application sizing and
 * placement. The constructor seeds most options from Kernel.ConfigOptions and the properties let
 * callers change them. BuildXML writes them as short-named attributes on one "do" element, and
 * LoadFromXML reads that element back into the same fields. The Excel, Word or PowerPoint block
 * that is written or read depends on the runtime type of Kernel.ApplicationAssistant. The
 * version-dependent load rules only apply if a caller lowers XMLVersion before calling
 * LoadFromXML.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Globalization;
using Microsoft.Win32;

namespace BelraBex
{
	/// <summary>
	/// The fixed GUID gives COM clients a stable class identity. ClassInterfaceType.None means COM
	/// sees no generated class interface, so clients reach the object only through the members of
	/// IMOIDisplaySettings.
	/// </summary>
	[GuidAttribute("8A442ECC-3739-4093-AD22-7BDD48983204"),
	ClassInterface(ClassInterfaceType.None)]
	public class DisplaySettings : IMOIDisplaySettings
	{
		#region Variables
		/// <summary>
		/// The presentation mode chosen at construction. It drives the chart-as-image rule in the
		/// constructor and the page-header defaults and version-4 conversion in LoadFromXML.
		/// AdjustImplicitPresentAs rewrites it. BuildXML writes it as "pa", but no step in
		/// LoadFromXML assigns it from an attribute, so after a load it is still whatever the
		/// constructor or the PresentAs setter left.
		/// </summary>
		private EnumPresentAs _presentAs;
		/// <summary>
		/// The constructor forces this flag and _applyEVRELORFormats to false when a chart is shown
		/// as an image. They are serialised as "cfmt" and "fmt" respectively.
		/// </summary>
		protected bool _applyEVRELORChartFormats;
		protected bool _applyEVRELORFormats;
		protected bool _gridShowForms;
		protected bool _gridOutlineWebstyle;
		protected bool _gridShowHeaderDescriptions;
		protected bool _gridAutoFitColumns;
		protected bool _gridAutoFitRows;
		protected EnumApplyRowHeights _applyRowHeights;
		protected bool _gridShowDataOnly;
		protected EnumApplyColumnWidths _applyColumnWidths;
		protected bool _applyBorder;
		protected bool _autoFilter;
		/// <summary>
		/// Outline mode is set by the constructor only when auto-grouping is on, so otherwise it
		/// starts false. After that, the setters and LoadFromXML change it and _autoGroup
		/// independently of each other.
		/// </summary>
		protected bool _outlineMode;
		protected bool _autoGroup;
		protected EnumGridAutoFormat _gridAutoFormat;
		protected bool _flattenQuickGrid;
		protected bool _removeExtraColumnQuickGrid;
		protected bool _trimWhitespace;
		protected bool _applyDateTimeFormatting;
		/// <summary>
		/// The page-by refresh selection, written as "pgsel". When that attribute is missing on
		/// load, this falls back to ConfigOptions.PageRefresh instead of keeping its current value.
		/// </summary>
		protected EnumPageByRefresh _pageSelection;
		/// <summary>
		/// The three application objects are created once in the constructor and exposed through
		/// read-only properties, so callers change them in place. Serialisation touches only the
		/// one matching the current application assistant. The exception is the Word and PowerPoint
		/// paste types, which BuildXML writes in every case.
		/// </summary>
		protected ExcelDisplaySettings _excelDisplaySettings;
		protected WordDisplaySettings _wordDisplaySettings;
		protected PowerPointDisplaySettings _powerPointDisplaySettings;
		/// <summary>
		/// The report-detail layout is built from configuration in the constructor and replaced by
		/// a fresh list at the end of a successful LoadFromXML. BuildXML delegates to it, so it
		/// must be non-null whenever settings are serialised.
		/// </summary>
		protected ReportDetailsList _reportDetailLayout;
		protected bool _reportDetailsInComments;
		protected bool _reportDetailsOn;
		protected bool _pageHeadersOn;
		protected bool _pageHeadersCompactOn;
		/// <summary>
		/// Written as "lck". On load it changes only when that attribute exists; otherwise it keeps
		/// the constructor or setter value.
		/// </summary>
		protected bool _lockPersistence;
		/// <summary>
		/// The chart-as-image flag and the other chart options below are serialised individually.
		/// On load, "dai" and "c2d" have version-dependent fallbacks. The footnote, data-table and
		/// legend-key flags reset to false when their attribute is absent.
		/// </summary>
		protected bool _chartAsImage;
		protected EnumChartImageType _chartImageType;
		protected bool _chartCreate2D;
		protected bool _chartShowDataTable;
		protected bool _chartShowLegendKey;
		protected bool _chartDisplayFootnote;
        /// <summary>
        /// The format version of the persisted settings. The constructor sets it to 22, so the
        /// branches in LoadFromXML that test for versions below 5, 11, 12 or 14 run only when a
        /// caller has lowered it through XMLVersion first. BuildXML does not write it.
        /// </summary>
        protected int _xmlVersion;
		/// <summary>
		/// Not assigned by the constructor, so it starts false. It is written as "rdc" and
		/// overwritten on load only when that attribute is present.
		/// </summary>
		protected bool _reportDetailsChanged;
		protected StyleManagementTools.EnumShareStyles _styleSharingMode;
		/// <summary>
		/// Starts as an empty string and is written verbatim as "ssn". On load, a missing "ssn" or
		/// a bad "ssm" makes it fall back to ConfigOptions.StyleSharingGroupName.
		/// </summary>
		protected string _styleSharingName;
		/// <summary>
		/// Backs both GridLayoutDefinition and LayoutOptions, so a value set through the first is
		/// what the second returns. It is stored through ToString as "glo" and restored with
		/// LoadBitmap.
		/// </summary>
		protected GridLayoutOptions _layoutOptions;
		/// <summary>
		/// The three RS enum options are written as integers ("rscd", "rsrgb", "rsrl"). On load
		/// they are overwritten only when present. A non-numeric value there makes int.Parse throw
		/// and ends the whole load with false.
		/// </summary>
		protected EnumRSChartDisplay _rsChartDisplay;
		protected EnumRSRefreshGroupBy _rsRefreshGroupBy;
		protected EnumRSLayoutRefreshOptions _rsLayoutRefresh;
		protected bool _rsUseOOXML;
		#endregion
		/// <summary>
		/// Copies the current ConfigOptions values into the fields and builds the owned
		/// sub-objects. Order matters only at the chart-as-image check. It must come after both
		/// format flags and _chartAsImage have been read, so it can override what configuration
		/// supplied.
		/// </summary>
		public DisplaySettings(EnumPresentAs presentAs)
		{
			_presentAs = presentAs;
			_gridShowForms = Kernel.ConfigOptions.ShowAttributeFormHeaders;
			_gridShowHeaderDescriptions = Kernel.ConfigOptions.ShowHeaderDescriptions;
			_gridAutoFitColumns = Kernel.ConfigOptions.AutoFitColumnsGrid;
			_gridAutoFitRows = Kernel.ConfigOptions.AutoFitRowsGrid;
			_applyRowHeights = Kernel.ConfigOptions.ApplyRowHeights;
			_gridShowDataOnly = Kernel.ConfigOptions.GridOnly_ShowDataOnly;
			_applyBorder = Kernel.ConfigOptions.ApplyBorder;
			_autoFilter = Kernel.ConfigOptions.AutoFilters;
			_autoGroup = Kernel.ConfigOptions.AutoGroup;
			_applyColumnWidths = Kernel.ConfigOptions.ApplyColumnWidths;
			// Auto-grouping forces outline mode on. When auto-grouping is off, outline mode stays
			// at its default false rather than reading any configuration value.
			if (_autoGroup){
				_outlineMode = true;
			}
			// These two format flags may be cleared again further down for image charts. Anything
			// that relies on them must read them after construction finishes.
			_applyEVRELORFormats = Kernel.ConfigOptions.FormatResults;
            _applyEVRELORChartFormats = Kernel.ConfigOptions.OfficeChartRefreshFormatting;
			_gridAutoFormat = Kernel.ConfigOptions.CSVAutoFormat;
			_flattenQuickGrid = Kernel.ConfigOptions.CSVFlatten;
			_removeExtraColumnQuickGrid = Kernel.ConfigOptions.CSVRemoveExtraColumn;
			_gridOutlineWebstyle = Kernel.ConfigOptions.WebOutlineStyle;
			_trimWhitespace = Kernel.ConfigOptions.TrimWhitespace;
			_applyDateTimeFormatting = Kernel.ConfigOptions.ApplyDateTimeFormatting;
			_pageSelection = Kernel.ConfigOptions.PageRefresh;
			_lockPersistence = Kernel.ConfigOptions.LockPersistence;
			// Report-detail display starts from configuration here. LoadFromXML later resets it to
			// false when "don" is missing, rather than keeping this value.
			_reportDetailsOn = Kernel.ConfigOptions.ReportDetailsDisplay;
			_reportDetailsInComments = Kernel.ConfigOptions.ReportDetailsComments;
			// The list is built from two configuration values: the detail definition and the
			// include setting.
			_reportDetailLayout = new ReportDetailsList(Kernel.ConfigOptions.ReportDetails,Kernel.ConfigOptions.ReportDetailsInclude);
			_pageHeadersOn = Kernel.ConfigOptions.PageHeaderDisplay;
			_pageHeadersCompactOn = Kernel.ConfigOptions.PageHeaderCompactDisplay;
			_excelDisplaySettings = new ExcelDisplaySettings();
			// The Word and PowerPoint settings receive the presentation mode at construction, but
			// the Excel settings object is built without it. The PresentAs setter only changes
			// _presentAs, so later mode changes are not passed on to these objects.
			_wordDisplaySettings = new WordDisplaySettings(presentAs);
			_powerPointDisplaySettings = new PowerPointDisplaySettings(presentAs);
            _chartImageType = Kernel.ConfigOptions.OfficeChartImagesType;
            _chartCreate2D = Kernel.ConfigOptions.OfficeChartCreate2D;
            _xmlVersion = 22;
			_chartShowDataTable = Kernel.ConfigOptions.OfficeChartShowDataTable;
			_chartShowLegendKey = Kernel.ConfigOptions.OfficeChartShowLegendKey;
			_chartAsImage = Kernel.ConfigOptions.OfficeChartImages;
			_chartDisplayFootnote = Kernel.ConfigOptions.OfficeChartFootnoteInTitle;
			_rsChartDisplay = Kernel.ConfigOptions.RSChartDisplay;
			_rsLayoutRefresh = Kernel.ConfigOptions.RSLayoutRefresh;
			_rsRefreshGroupBy = Kernel.ConfigOptions.RSRefreshGroupBy;
			// Example: with presentAs PRESENTAS_CHART and OfficeChartImages true, both format
			// flags become false even if FormatResults and OfficeChartRefreshFormatting are true.
			// BuildXML then writes "fmt" and "cfmt" as "0". Grid and pivot modes keep the
			// configuration values.
			if (_presentAs == EnumPresentAs.PRESENTAS_CHART || _presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
			{
				if (_chartAsImage)
				{
					_applyEVRELORFormats = false;
					_applyEVRELORChartFormats = false;
				}
			}
			_styleSharingMode = Kernel.ConfigOptions.StyleSharingMode;
			_styleSharingName = String.Empty;
			// The layout starts from the configured definition. LoadFromXML replaces it with a
			// default-constructed GridLayoutOptions before checking for "glo", so a loaded node
			// without "glo" does not keep this configured layout.
			_layoutOptions = new GridLayoutOptions(Kernel.ConfigOptions.GridLayoutDefinition);
			_rsUseOOXML = Kernel.ConfigOptions.RSUseOOXML;
		}
		/// <summary>
		/// Replacing the list changes what BuildXML appends under the "do" element. A later
		/// successful LoadFromXML discards whatever list was set here.
		/// </summary>
		public ReportDetailsList ReportDetailLayout 
		{
			get { return _reportDetailLayout;}
			set { _reportDetailLayout = value;}
		}
		/// <summary>
		/// Changing the mode here does not re-run the constructor's chart-as-image rule, so the
		/// format flags keep their current values.
		/// </summary>
		public EnumPresentAs PresentAs 
		{
			get { return _presentAs;}
			set { _presentAs = value;}
		}
		/// <summary>
		/// Serialised as "fmt". On load, a missing "fmt" takes ConfigOptions.FormatOnRefresh, a
		/// different option from the FormatResults value the constructor used.
		/// </summary>
		public bool ApplyEVRELORFormats 
		{
			get { return _applyEVRELORFormats; }
			set { _applyEVRELORFormats = value;}
		}
		public bool ApplyEVRELORChartFormats 
		{ 
			get { return _applyEVRELORChartFormats;}
			set { _applyEVRELORChartFormats = value;}
		}
		public bool GridShowForms
		{
			get { return _gridShowForms; }
			set { _gridShowForms = value; }
		}
		public bool GridOutlineWebstyle
		{
			get { return _gridOutlineWebstyle; }
			set { _gridOutlineWebstyle = value; }
		}
		/// <summary>
		/// Returns the same object as LayoutOptions. A value set here is therefore what
		/// LayoutOptions and BuildXML see.
		/// </summary>
		public GridLayoutOptions GridLayoutDefinition
		{
			get { return _layoutOptions;}
			set { _layoutOptions = value;}
		}
		public bool TrimWhitespace
		{
			get { return _trimWhitespace; }
			set { _trimWhitespace = value; }
		}
		public bool GridShowHeaderDescriptions
		{
			get { return _gridShowHeaderDescriptions; }
			set { _gridShowHeaderDescriptions = value; }
		}
		public bool GridAutoFitColumns
			
		{
			get { return _gridAutoFitColumns; }
			set { _gridAutoFitColumns = value; }
		}
		public bool GridAutoFitRows
		{
			get { return _gridAutoFitRows; }
			set { _gridAutoFitRows = value; }
		}
		/// <summary>
		/// Stored as the enum's integer value under "arh". On load, non-numeric text ends
		/// LoadFromXML with false.
		/// </summary>
		public EnumApplyRowHeights ApplyRowHeights
		{
			get { return _applyRowHeights; }
			set { _applyRowHeights = value; }
		}
		public bool GridOnly_ShowDataOnly 
		{
			get { return _gridShowDataOnly;}
			set { _gridShowDataOnly = value;}
		}
		public EnumApplyColumnWidths ApplyColumnWidths
		{
			get { return _applyColumnWidths; }
			set { _applyColumnWidths = value; }
		}
		public bool AutoFilter
		{
			get { return _autoFilter; }
			set { _autoFilter = value; }
		}
		public bool ApplyBorder
		{
			get { return _applyBorder; }
			set { _applyBorder = value; }
		}
		public bool ApplyDateTimeFormatting 
		{
			get { return _applyDateTimeFormatting; }
			set { _applyDateTimeFormatting = value; }
		}
		/// <summary>
		/// Independent of AutoGroup after construction; setting one does not change the other.
		/// </summary>
		public bool OutlineMode
		{
			get { return _outlineMode; }
			set { _outlineMode = value; }
		}
		public bool AutoGroup
		{
			get { return _autoGroup; }
			set { _autoGroup = value; }
		}
		public EnumGridAutoFormat GridAutoFormat
		{
			get { return _gridAutoFormat; }
			set { _gridAutoFormat = value; }
		}
		public bool FlattenQuickGrid
		{
			get { return _flattenQuickGrid; }
			set { _flattenQuickGrid = value; }
		}
		public bool RemoveExtraColumnQuickGrid
		{
			get { return _removeExtraColumnQuickGrid; }
			set { _removeExtraColumnQuickGrid = value; }
		}
		/// <summary>
		/// Read-only: callers adjust the Excel graph sizing on the returned object itself. BuildXML
		/// writes it only when the assistant is the Excel adapter.
		/// </summary>
		public ExcelDisplaySettings ExcelDisplaySettings
		{
			get { return _excelDisplaySettings;}
		}
		public bool ChartAsImage
		{
			get { return _chartAsImage; }
			set { _chartAsImage = value; }
		}
		public EnumRSLayoutRefreshOptions RSLayoutRefresh
		{
			get { return _rsLayoutRefresh; }
			set { _rsLayoutRefresh = value; }
		}
		public EnumRSChartDisplay RSChartDisplay
		{
			get { return _rsChartDisplay; }
			set { _rsChartDisplay = value; }
		}
		public EnumRSRefreshGroupBy RSRefreshGroupBy
		{
			get { return _rsRefreshGroupBy; }
			set { _rsRefreshGroupBy = value; }
		}
		public EnumChartImageType ChartImageType
		{
			get { return _chartImageType; }
			set { _chartImageType = value; }
		}
		public bool ChartCreate2D
		{
			get { return _chartCreate2D; }
			set { _chartCreate2D = value; }
		}
		public bool ChartDisplayFootnoteInTitle
		{
			get { return _chartDisplayFootnote;}
			set { _chartDisplayFootnote = value;}
		}
		public bool ChartShowDataTable
		{
			get { return _chartShowDataTable; }
			set { _chartShowDataTable = value; }
		}
		public bool ChartShowLegendKey
		{
			get { return _chartShowLegendKey; }
			set { _chartShowLegendKey = value; }
		}
		/// <summary>
		/// Read-only: callers adjust fetch sizes, paste type and graph or non-graph sizing on this
		/// object. Only the paste type is serialised outside the Word block.
		/// </summary>
		public WordDisplaySettings WordDisplaySettings
		{
			get { return _wordDisplaySettings;}
		}
		/// <summary>
		/// Read-only: callers adjust fetch sizes, paste type, sizing and slide placement on this
		/// object. Only the paste type is serialised outside the PowerPoint block.
		/// </summary>
		public PowerPointDisplaySettings PowerPointDisplaySettings
		{
			get { return _powerPointDisplaySettings;}
		}
		public bool LockPersistence
		{
			get { return _lockPersistence;}
			set { _lockPersistence = value;}
		}
		#region ReportDetails
		public bool ReportDetailsInComments
		{
			get { return _reportDetailsInComments;}
			set { _reportDetailsInComments = value;}
		}
		public bool ReportDetailsOn
		{
			get { return _reportDetailsOn;}
			set { _reportDetailsOn = value;}
		}
		/// <summary>
		/// Has effect in BuildXML together with PageHeadersCompactOn. When this flag is false,
		/// "phdr" is written as "0" whatever the compact flag holds.
		/// </summary>
		public bool PageHeadersOn
		{
			get { return _pageHeadersOn;}
			set { _pageHeadersOn = value;}
		}
		/// <summary>
		/// The compact flag counts only while PageHeadersOn is true. Setting it alone does not
		/// change the serialised "phdr" value.
		/// </summary>
		public bool PageHeadersCompactOn
		{
			get { return _pageHeadersCompactOn;}
			set { _pageHeadersCompactOn = value;}
		}
		#endregion
		public EnumPageByRefresh PageSelection
		{
			get { return _pageSelection; }
			set { _pageSelection = value; }
		}
		public StyleManagementTools.EnumShareStyles StyleSharingMode
		{
			get { return _styleSharingMode; }
			set { _styleSharingMode = value; }
		}
		/// <summary>
		/// Written verbatim as "ssn". On load, it is replaced by the stored text or by the
		/// configured group name.
		/// </summary>
		public string StyleSharingName
		{
			get { return _styleSharingName; }
			set { _styleSharingName = value; }
		}
		/// <summary>
		/// A read-only view of the same GridLayoutOptions instance that GridLayoutDefinition gets
		/// and sets.
		/// </summary>
		public GridLayoutOptions LayoutOptions
		{
			get { return _layoutOptions; }
		}

		#region Serialize Settings
		/// <summary>
		/// Creates one "do" element in the parent's document, adds an attribute for each general
		/// option, then one application-specific block, then lets the report-detail list add its
		/// content. The element is attached to the parent last. Booleans become "1" or "0" and
		/// enums become their integer values. Calling this twice on the same parent appends two
		/// "do" elements, and LoadFromXML's SelectSingleNode then reads only the first one.
		/// </summary>
		public void BuildXML(XmlNode parentXMLNode)
		{
			XmlNode displayOptionsNode;
			XmlAttribute displayOptionsAttribute;
			// The parent must be a node inside a document. For an XmlDocument itself OwnerDocument
			// is null, and the CreateNode call below would throw.
			XmlDocument ownerDocument = parentXMLNode.OwnerDocument;
			displayOptionsNode = ownerDocument.CreateNode(XmlNodeType.Element,"do",null);

			displayOptionsAttribute = ownerDocument.CreateAttribute("pa");
			// Enums are stored as integers, so renumbering members of any serialised enum changes
			// the meaning of settings already saved.
			displayOptionsAttribute.Value = ((int)_presentAs).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("cfmt");
			// Every boolean here is written as "1" or "0". The main part of LoadFromXML treats any
			// text other than "0" as true. The application blocks treat only "1" as true.
			displayOptionsAttribute.Value = (_applyEVRELORChartFormats==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("fmt");
			displayOptionsAttribute.Value = (_applyEVRELORFormats==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("saf");
			displayOptionsAttribute.Value = (_gridShowForms==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("hd");
			displayOptionsAttribute.Value = (_gridShowHeaderDescriptions==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("afg");
			displayOptionsAttribute.Value = (_gridAutoFitColumns==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rafg");
			displayOptionsAttribute.Value = (_gridAutoFitRows==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("arh");
			displayOptionsAttribute.Value = ((int)_applyRowHeights).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("gosdo");
			displayOptionsAttribute.Value = (_gridShowDataOnly==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("cwd");
			displayOptionsAttribute.Value = ((int)_applyColumnWidths).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("ab");
			displayOptionsAttribute.Value = (_applyBorder==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("af");
			displayOptionsAttribute.Value =(_autoFilter==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("om");
			displayOptionsAttribute.Value = (_outlineMode==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("ag");
			displayOptionsAttribute.Value = (_autoGroup==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("lck");
			displayOptionsAttribute.Value = (_lockPersistence==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			// The PowerPoint and Word paste types are written for every application, unlike the
			// sizing attributes that follow the assistant check.
			displayOptionsAttribute = ownerDocument.CreateAttribute("ppt");
			displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.PasteType).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("wpt");
			displayOptionsAttribute.Value = ((int)_wordDisplaySettings.PasteType).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("dai");
			displayOptionsAttribute.Value = (_chartAsImage==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rscd");
			displayOptionsAttribute.Value = ((int)_rsChartDisplay).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rsrgb");
			displayOptionsAttribute.Value = ((int)_rsRefreshGroupBy).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rsrl");
			displayOptionsAttribute.Value = ((int)_rsLayoutRefresh).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("cit");
			displayOptionsAttribute.Value = ((int)_chartImageType).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("c2d");
			displayOptionsAttribute.Value = (_chartCreate2D==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("cdf");
			displayOptionsAttribute.Value = (_chartDisplayFootnote==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("cdt");
			displayOptionsAttribute.Value = (_chartShowDataTable==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("dtlk");
			displayOptionsAttribute.Value = (_chartShowLegendKey==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("gaf");
			displayOptionsAttribute.Value = ((int)_gridAutoFormat).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("fqg");
			displayOptionsAttribute.Value = (_flattenQuickGrid==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("xqg");
			displayOptionsAttribute.Value = (_removeExtraColumnQuickGrid==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("don");
			displayOptionsAttribute.Value = (_reportDetailsOn==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("dcom");
			displayOptionsAttribute.Value = (_reportDetailsInComments==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("oaw");
			displayOptionsAttribute.Value = (_gridOutlineWebstyle==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("tws");
			displayOptionsAttribute.Value = (_trimWhitespace==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);
	
			displayOptionsAttribute = ownerDocument.CreateAttribute("ssm");
			displayOptionsAttribute.Value = ((int)_styleSharingMode).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("ssn");
			displayOptionsAttribute.Value = _styleSharingName;
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("glo");
			// The layout's ToString text is stored as written. LoadFromXML hands that same text to
			// LoadBitmap, so the two formats must stay compatible for the layout to round-trip.
			displayOptionsAttribute.Value = _layoutOptions.ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			// Page By Selection
			displayOptionsAttribute = ownerDocument.CreateAttribute("pgsel");
			displayOptionsAttribute.Value = ((int)_pageSelection).ToString();
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			// Three states are packed into one attribute. On and compact gives "2", on alone gives
			// "1", and off gives "0" whatever the compact flag holds. LoadFromXML maps "0" and "1"
			// back and reads any other text as on and compact.
			string presentPageHeaders = "0";
			if (_pageHeadersOn == true)
			{
				if (_pageHeadersCompactOn == true)
				{
					presentPageHeaders = "2";
				}
				else
				{
					presentPageHeaders = "1";
				}
			}
			displayOptionsAttribute = ownerDocument.CreateAttribute("phdr");
			displayOptionsAttribute.Value = presentPageHeaders;
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rdc");
			displayOptionsAttribute.Value = (_reportDetailsChanged==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("adt");
			displayOptionsAttribute.Value = (_applyDateTimeFormatting==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			displayOptionsAttribute = ownerDocument.CreateAttribute("rsoox");
			displayOptionsAttribute.Value = (_rsUseOOXML==true)? "1":"0";
			displayOptionsNode.Attributes.Append(displayOptionsAttribute);

			// At most one application block is written, chosen by the runtime type of
			// Kernel.ApplicationAssistant. With any other assistant type, none of these attributes
			// appear in the element.
			if (Kernel.ApplicationAssistant is OfficeAdapters.AssistExcel)
			{
				displayOptionsAttribute = ownerDocument.CreateAttribute("eco");
				displayOptionsAttribute.Value = ((int)_excelDisplaySettings.GraphDisplayOption).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ecfw");
				// These float sizes are written with the invariant culture. LoadFromXML reads them
				// with the invariant culture first and falls back to the current culture.
				displayOptionsAttribute.Value = _excelDisplaySettings.GraphFixedWidth.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ecfh");
				displayOptionsAttribute.Value = _excelDisplaySettings.GraphFixedHeight.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ecfsu");
				displayOptionsAttribute.Value = ((int)_excelDisplaySettings.GraphFixedSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				// Ratios and percentages are written without a culture and read back with
				// Int32.Parse, so the text must be a whole number such as "100".
				displayOptionsAttribute = ownerDocument.CreateAttribute("ecwr");
				displayOptionsAttribute.Value = _excelDisplaySettings.GraphWidthRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("echr");
				displayOptionsAttribute.Value = _excelDisplaySettings.GraphHeightRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("eclar");
				displayOptionsAttribute.Value = (_excelDisplaySettings.GraphLockAspectRatio==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ecrups");
				displayOptionsAttribute.Value = (_excelDisplaySettings.GraphRefreshUsingPersistedSize==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);
			}
			else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistWord)
			{
				// The Word and PowerPoint blocks both use "dispr" and "dispc". A node saved under
				// one application and loaded under the other therefore carries these fetch sizes
				// across, while every other sizing attribute falls back to defaults.
				displayOptionsAttribute = ownerDocument.CreateAttribute("dispr");
				displayOptionsAttribute.Value = _wordDisplaySettings.FetchSizeRows.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("dispc");
				displayOptionsAttribute.Value = _wordDisplaySettings.FetchSizeColumns.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				// Word keeps two parallel sets of options, one for graphs and one for non-graph
				// output. The non-graph attribute names add an "n" after the leading "w".
				displayOptionsAttribute = ownerDocument.CreateAttribute("wco");
				displayOptionsAttribute.Value = ((int)_wordDisplaySettings.GraphDisplayOption).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcfw");
				displayOptionsAttribute.Value = _wordDisplaySettings.GraphFixedWidth.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcfh");
				displayOptionsAttribute.Value = _wordDisplaySettings.GraphFixedHeight.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcfsu");
				displayOptionsAttribute.Value = ((int)_wordDisplaySettings.GraphFixedSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcwr");
				displayOptionsAttribute.Value = _wordDisplaySettings.GraphWidthRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wchr");
				displayOptionsAttribute.Value = _wordDisplaySettings.GraphHeightRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wclar");
				displayOptionsAttribute.Value = (_wordDisplaySettings.GraphLockAspectRatio==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcnep");
				displayOptionsAttribute.Value = (_wordDisplaySettings.GraphNotExceedPage==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcnepp");
				displayOptionsAttribute.Value = _wordDisplaySettings.GraphNotExceedPagePercent.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wcrups");
				displayOptionsAttribute.Value = (_wordDisplaySettings.GraphRefreshUsingPersistedSize==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				// The non-graph set mirrors the graph set above: display option, invariant-culture
				// fixed size and unit, ratios, aspect lock, page limit flag and percentage, and
				// persisted-size flag.
				displayOptionsAttribute = ownerDocument.CreateAttribute("wnco");
				displayOptionsAttribute.Value = ((int)_wordDisplaySettings.NonGraphDisplayOption).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncfw");
				displayOptionsAttribute.Value = _wordDisplaySettings.NonGraphFixedWidth.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncfh");
				displayOptionsAttribute.Value = _wordDisplaySettings.NonGraphFixedHeight.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncfsu");
				displayOptionsAttribute.Value = ((int)_wordDisplaySettings.NonGraphFixedSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncwr");
				displayOptionsAttribute.Value = _wordDisplaySettings.NonGraphWidthRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wnchr");
				displayOptionsAttribute.Value = _wordDisplaySettings.NonGraphHeightRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wnclar");
				displayOptionsAttribute.Value = (_wordDisplaySettings.NonGraphLockAspectRatio==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncnep");
				displayOptionsAttribute.Value = (_wordDisplaySettings.NonGraphNotExceedPage==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncnepp");
				displayOptionsAttribute.Value = _wordDisplaySettings.NonGraphNotExceedPagePercent.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("wncrups");
				displayOptionsAttribute.Value = (_wordDisplaySettings.NonGraphRefreshUsingPersistedSize==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);
			}
			
			else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistPowerPoint)
			{
				displayOptionsAttribute = ownerDocument.CreateAttribute("dispr");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.FetchSizeRows.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("dispc");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.FetchSizeColumns.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				// PowerPoint uses the same graph and non-graph sizing pairs as Word. It replaces
				// the page limit with a slide limit and appends placement options after them.
				displayOptionsAttribute = ownerDocument.CreateAttribute("ppco");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.GraphDisplayOption).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcfw");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.GraphFixedWidth.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcfh");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.GraphFixedHeight.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcfsu");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.GraphFixedSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcwr");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.GraphWidthRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppchr");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.GraphHeightRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppclar");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.GraphLockAspectRatio==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcnes");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.GraphNotExceedSlide==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcnesp");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.GraphNotExceedSlidePercent.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppcrups");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.GraphRefreshUsingPersistedSize==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppnco");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.NonGraphDisplayOption).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncfw");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.NonGraphFixedWidth.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncfh");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.NonGraphFixedHeight.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncfsu");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.NonGraphFixedSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncwr");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.NonGraphWidthRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppnchr");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.NonGraphHeightRatio.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppnclar");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.NonGraphLockAspectRatio==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncnes");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.NonGraphNotExceedSlide==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncnesp");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.NonGraphNotExceedSlidePercent.ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppncrups");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.NonGraphRefreshUsingPersistedSize==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				// Placement is stored as a reference position, an invariant-culture offset and its
				// unit for each axis. On load, missing values default to the top-left reference
				// with an offset of 20 points.
				displayOptionsAttribute = ownerDocument.CreateAttribute("ppphf");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.HorizontalFrom).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("pppho");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.HorizontalOffset.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppphosu");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.HorizontalOffsetSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("pppvf");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.VerticalFrom).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("pppvo");
				displayOptionsAttribute.Value = _powerPointDisplaySettings.VerticalOffset.ToString(CultureInfo.InvariantCulture);
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("pppvosu");
				displayOptionsAttribute.Value = ((int)_powerPointDisplaySettings.VerticalOffsetSizeUnit).ToString();
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("ppprupl");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.RefreshUsingPersistedLocation==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);

				displayOptionsAttribute = ownerDocument.CreateAttribute("pppcos");
				displayOptionsAttribute.Value = (_powerPointDisplaySettings.CenterOnSlide==true)?"1":"0";
				displayOptionsNode.Attributes.Append(displayOptionsAttribute);
			}
			// The report details go into the same element before it is attached. LoadFromXML later
			// passes this same "do" node to ReportDetailsList.LoadFromXML.
			_reportDetailLayout.BuildXML(displayOptionsNode);
			// The element is attached only after every attribute and the report-detail content are
			// in place.
			parentXMLNode.AppendChild(displayOptionsNode);
		}
		
		/// <summary>
		/// Finds the "do" child of parentXML and copies its attributes onto the fields. It returns
		/// true only when that element exists, has at least one attribute, and no uncaught
		/// exception occurs. A missing attribute keeps the current value, resets to false, or takes
		/// a configuration or fixed default, depending on the option. Example: "arh" = "abc" makes
		/// int.Parse throw, so the method returns false. Options read before it, from "fmt" through
		/// "rafg", stay loaded, and all later ones, including report details, stay unchanged.
		/// </summary>
		public bool LoadFromXML(XmlNode parentXML)
		{
			XmlNode optionsRootNode;
			XmlNode displayOptionsNode = null;
			try
			{
				// Only a direct child named "do" matches, which is exactly the element BuildXML
				// appends to the same parent. A null parentXML throws here and the outer catch
				// turns that into false.
				optionsRootNode = parentXML.SelectSingleNode("do");
				if (optionsRootNode == null) 
				{
					return false;
				}
				XmlAttributeCollection xmlAttribs = optionsRootNode.Attributes;
				// An element with no attributes returns false through the else branch below,
				// without changing any field.
				if (xmlAttribs.Count > 0)
				{
					// In this part, any text other than exactly "0" reads as true, so "1", "true"
					// and even "" all give true.
					displayOptionsNode = xmlAttribs.GetNamedItem("fmt");
					if (displayOptionsNode != null)
						_applyEVRELORFormats = (displayOptionsNode.InnerText == "0")?false:true;
					else
						_applyEVRELORFormats = Kernel.ConfigOptions.FormatOnRefresh;

					// Like most options below, a missing "lck" leaves the value the object already
					// had, whether from the constructor or a setter.
					displayOptionsNode = xmlAttribs.GetNamedItem("lck");
					if (displayOptionsNode != null) 
					{
						_lockPersistence = (displayOptionsNode.InnerText == "0")?false:true;
					}
					displayOptionsNode = xmlAttribs.GetNamedItem("saf");
					if (displayOptionsNode != null)
						_gridShowForms = (displayOptionsNode.InnerText == "0")?false:true;
					
					displayOptionsNode = xmlAttribs.GetNamedItem("afg");
					if (displayOptionsNode != null)
						_gridAutoFitColumns = (displayOptionsNode.InnerText == "0")?false:true;

					displayOptionsNode = xmlAttribs.GetNamedItem("ab");
					if (displayOptionsNode != null)
						_applyBorder = (displayOptionsNode.InnerText == "0")?false:true;

					displayOptionsNode = xmlAttribs.GetNamedItem("adt");
					if (displayOptionsNode != null) 
						_applyDateTimeFormatting = (displayOptionsNode.InnerText == "0")?false:true;

					displayOptionsNode = xmlAttribs.GetNamedItem("af");
					if (displayOptionsNode != null)
						_autoFilter = (displayOptionsNode.InnerText == "0")?false:true;

					displayOptionsNode = xmlAttribs.GetNamedItem("dcom");
					if (displayOptionsNode != null) 
						_reportDetailsInComments = (displayOptionsNode.InnerText == "0")?false:true;
					
					// A missing "don" resets to false instead of keeping the configured default.
					// "oaw", "tws", "fqg", "xqg", "cdf", "cdt" and "dtlk" follow the same rule.
					displayOptionsNode = xmlAttribs.GetNamedItem("don");
					if (displayOptionsNode != null)
					{
						_reportDetailsOn = (displayOptionsNode.InnerText == "0")?false:true;
					}
					else
					{
						_reportDetailsOn = false;
					}

					// overview webstyle
					displayOptionsNode = xmlAttribs.GetNamedItem("oaw");
					if(displayOptionsNode != null)
					{
						_gridOutlineWebstyle = (displayOptionsNode.InnerText == "0")?false:true;
					}
					else
					{	
						_gridOutlineWebstyle = false;
					}

					displayOptionsNode = xmlAttribs.GetNamedItem("tws");
					if(displayOptionsNode != null)
					{
						_trimWhitespace = (displayOptionsNode.InnerText == "0")?false:true;
					}
					else
					{
						_trimWhitespace = false;
					}

					//Style Sharing
					try
					{
						// A parse failure on "ssm" is caught here and resets both mode and name to
						// workbook sharing and the configured group name, without reading "ssn".
						// The integer cast does not check the range, so a stored number with no
						// matching enum member is kept as it is.
						displayOptionsNode = xmlAttribs.GetNamedItem("ssm");
						if(displayOptionsNode != null)
						{
							int mode = int.Parse(displayOptionsNode.InnerText);
							_styleSharingMode = (StyleManagementTools.EnumShareStyles)mode;
						}
						else
						{
							_styleSharingMode = StyleManagementTools.EnumShareStyles.STYLE_SHARING_WORKBOOK;
						}
						displayOptionsNode = xmlAttribs.GetNamedItem("ssn");
						if(displayOptionsNode != null)
						{
							_styleSharingName = displayOptionsNode.InnerText;
						}
						else
						{
							_styleSharingName = Kernel.ConfigOptions.StyleSharingGroupName;
						}
					}
					catch
					{
						_styleSharingMode = StyleManagementTools.EnumShareStyles.STYLE_SHARING_WORKBOOK;
						_styleSharingName = Kernel.ConfigOptions.StyleSharingGroupName;
					}
					try
					{
						// The layout is replaced before the attribute check, so a missing "glo"
						// leaves a default layout. A LoadBitmap failure is logged and the load
						// goes on with this layout object as LoadBitmap left it.
						_layoutOptions = new GridLayoutOptions();
						displayOptionsNode = xmlAttribs.GetNamedItem("glo");
						if(displayOptionsNode != null)
						{
							string layoutDefinition = displayOptionsNode.InnerText;
							_layoutOptions.LoadBitmap(layoutDefinition);
						}
						
					}
					catch(Exception e)
					{
						Logger.WriteLogEntry("Miscellaneous","Error","BelraBex.DisplaySettings.LoadFromXML",e.Message);
					}
					try
					{
						// Paste types are read for every application. A failure on "ppt" is logged
						// and skips "wpt", because both share one try block.
						displayOptionsNode = xmlAttribs.GetNamedItem("ppt");
						if (displayOptionsNode != null)
						{
							_powerPointDisplaySettings.PasteType = (EnumPasteType)int.Parse(displayOptionsNode.InnerText);
						}

						displayOptionsNode = xmlAttribs.GetNamedItem("wpt");
						if (displayOptionsNode != null)
						{
							_wordDisplaySettings.PasteType = (EnumPasteType)int.Parse(displayOptionsNode.InnerText);
						}
					}
					catch(Exception e)
					{
						Logger.WriteLogEntry("Miscellaneous","Error","BelraBex.DisplaySettings.LoadFromXML",e.Message);
					}

					// From here until the application blocks, parse failures are not caught
					// locally. Bad text in "arh", "cwd", "gaf", "pgsel" or any RS option ends the
					// whole load with false.
					displayOptionsNode = xmlAttribs.GetNamedItem("om");
					if (displayOptionsNode != null)
						_outlineMode = (displayOptionsNode.InnerText == "0")?false:true;
					displayOptionsNode = xmlAttribs.GetNamedItem("ag");
					if (displayOptionsNode != null)
						_autoGroup = (displayOptionsNode.InnerText == "0")?false:true;
					displayOptionsNode = xmlAttribs.GetNamedItem("rafg");
					if (displayOptionsNode != null)
						_gridAutoFitRows = (displayOptionsNode.InnerText == "0")?false:true;
					displayOptionsNode = xmlAttribs.GetNamedItem("arh");
					if (displayOptionsNode != null)
						_applyRowHeights = (EnumApplyRowHeights) int.Parse(displayOptionsNode.InnerText);
					
					displayOptionsNode = xmlAttribs.GetNamedItem("gosdo");
					if (displayOptionsNode != null)
						_gridShowDataOnly = (displayOptionsNode.InnerText == "0")?false:true;
					displayOptionsNode = xmlAttribs.GetNamedItem("cwd");
					if (displayOptionsNode != null)
						_applyColumnWidths = (EnumApplyColumnWidths) int.Parse(displayOptionsNode.InnerText);

					displayOptionsNode = xmlAttribs.GetNamedItem("hd");
					if (displayOptionsNode != null)
						_gridShowHeaderDescriptions = (displayOptionsNode.InnerText == "0")?false:true;
				
					displayOptionsNode = xmlAttribs.GetNamedItem("cfmt");
					if (displayOptionsNode != null)
						_applyEVRELORChartFormats = (displayOptionsNode.InnerText == "0")?false:true;

					displayOptionsNode = xmlAttribs.GetNamedItem("gaf");
					if (displayOptionsNode != null)
						_gridAutoFormat = (EnumGridAutoFormat) int.Parse(displayOptionsNode.InnerText);

					displayOptionsNode = xmlAttribs.GetNamedItem("fqg");
					if (displayOptionsNode != null)
					{
						_flattenQuickGrid = (displayOptionsNode.InnerText == "0")?false:true;
					}
					else
					{
						_flattenQuickGrid = false;
					}

					displayOptionsNode = xmlAttribs.GetNamedItem("xqg");
					if (displayOptionsNode != null)
					{
						_removeExtraColumnQuickGrid = (displayOptionsNode.InnerText == "0")?false:true;
					}
					else
					{
						_removeExtraColumnQuickGrid = false;
					}

					// When "dai" is absent, only a version below 12 forces false. Later versions
					// keep the current value.
					displayOptionsNode = xmlAttribs.GetNamedItem("dai");
					if (displayOptionsNode != null)
					{
						_chartAsImage = (displayOptionsNode.InnerText == "0") ? false : true;
					}
					else if (_xmlVersion < 12)
					{
						// Charts not available in Versions earlier than 12, therefor _chartAsImage must be false
						_chartAsImage = false;
					}

					// Page Selection
					displayOptionsNode = xmlAttribs.GetNamedItem("pgsel");
					// A missing "pgsel" falls back to ConfigOptions.PageRefresh, not to the value
					// the object already held.
					if (displayOptionsNode != null)
						_pageSelection = (EnumPageByRefresh) int.Parse(displayOptionsNode.InnerText);
					else
						_pageSelection = Kernel.ConfigOptions.PageRefresh;

					displayOptionsNode = xmlAttribs.GetNamedItem("rscd");
					if (displayOptionsNode != null)
					{
						_rsChartDisplay = (EnumRSChartDisplay) int.Parse(displayOptionsNode.InnerText);
					}
					displayOptionsNode = xmlAttribs.GetNamedItem("rsrgb");
					if (displayOptionsNode != null)
					{
						_rsRefreshGroupBy = (EnumRSRefreshGroupBy) int.Parse(displayOptionsNode.InnerText);
					}
					displayOptionsNode = xmlAttribs.GetNamedItem("rsrl");
					if (displayOptionsNode != null)
					{
						_rsLayoutRefresh = (EnumRSLayoutRefreshOptions) int.Parse(displayOptionsNode.InnerText);
					}
					// The stored number is never parsed. If "cit" is present the type becomes PNG;
					// if it is absent the current value is kept.
					displayOptionsNode = xmlAttribs.GetNamedItem("cit");
					if (displayOptionsNode != null)
					{
						// Make sure image type is PNG
						_chartImageType = EnumChartImageType.CHART_IMAGE_TYPE_PNG;
					}

					// When "c2d" is absent, a version below 14 turns 2D charts on. Later versions
					// keep the current value.
					displayOptionsNode = xmlAttribs.GetNamedItem("c2d");
					if (displayOptionsNode != null)
					{
						_chartCreate2D = (displayOptionsNode.InnerText == "0") ? false : true;
					}
					else if (_xmlVersion < 14)
					{
						// Version 5.4 Saved workbooks didn't have these options available by default, make them true to keep so
						_chartCreate2D = true;
					}

					displayOptionsNode = xmlAttribs.GetNamedItem("cdf");
					if (displayOptionsNode != null)
						_chartDisplayFootnote = (displayOptionsNode.InnerText == "0")?false:true;
					else
						_chartDisplayFootnote = false;

					displayOptionsNode = xmlAttribs.GetNamedItem("cdt");
					if (displayOptionsNode != null)
						_chartShowDataTable = (displayOptionsNode.InnerText == "0")?false:true;
					else
						_chartShowDataTable = false;

					displayOptionsNode = xmlAttribs.GetNamedItem("dtlk");
					if (displayOptionsNode != null)
						_chartShowLegendKey = (displayOptionsNode.InnerText == "0")?false:true;
					else
						_chartShowLegendKey = false;

					// "0" turns headers off, "1" turns them on without compact mode, and any other
					// text, such as "2", turns both on.
					displayOptionsNode = xmlAttribs.GetNamedItem("phdr");
					if (displayOptionsNode != null)
					{
						if (displayOptionsNode.InnerText == "0") 
						{
							_pageHeadersOn = false;
							_pageHeadersCompactOn = false;
						}
						else if (displayOptionsNode.InnerText == "1") 
						{
							_pageHeadersOn = true;
							_pageHeadersCompactOn = false;
						}
						else 
						{
							_pageHeadersOn = true;
							_pageHeadersCompactOn = true;
						}
					}
					else
					{
						// Version 5.2 Saved workbooks didn't have this options available by default, make it true to keep so
						if (_xmlVersion < 12)
						{
							// Example: version 11 with PRESENTAS_GRID changes nothing, since this
							// test needs a chart mode and the next one needs a version below 11.
							// Version 10 with a grid turns headers on through the second test.
							// Version 12 or higher keeps the current values.
							if (_presentAs == EnumPresentAs.PRESENTAS_CHART || _presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART)
							{
								_pageHeadersOn = true;
								_pageHeadersCompactOn = false;
							}
						}
						if (_xmlVersion < 11)
						{
							_pageHeadersOn = true;
							_pageHeadersCompactOn = false;
						}
					}
					// Overwritten only when "rdc" is present, so otherwise it keeps its prior
					// value.
					displayOptionsNode = xmlAttribs.GetNamedItem("rdc");
					if (displayOptionsNode != null) 
					{
						_reportDetailsChanged = (displayOptionsNode.InnerText == "0")?false:true;
					}
					displayOptionsNode = xmlAttribs.GetNamedItem("rsoox");
					if (displayOptionsNode != null) 
					{
						_rsUseOOXML = (displayOptionsNode.InnerText == "0")?false:true;
					}
					
					// The block is chosen by the assistant running at load time, not the one that
					// saved the node. Missing values take fixed defaults: proportional display,
					// ratios and fixed sizes of 100, pixel units, aspect ratio locked, persisted
					// size off. Parse errors in these blocks are not caught locally and make the
					// whole load return false.
					if (Kernel.ApplicationAssistant is OfficeAdapters.AssistExcel)
					{
						XmlNode excelNode = xmlAttribs.GetNamedItem("eco");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphDisplayOption = (EnumScaleDisplayOption) Int32.Parse(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphDisplayOption = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
						}
						
						excelNode = xmlAttribs.GetNamedItem("ecwr");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphWidthRatio = Int32.Parse(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphWidthRatio = 100;
						}
						
						excelNode = xmlAttribs.GetNamedItem("echr");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphHeightRatio = Int32.Parse(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphHeightRatio = 100;
						}
						
						excelNode = xmlAttribs.GetNamedItem("eclar");
						if (excelNode != null)
						{
							// Booleans in the application blocks are true only for exactly "1", so
							// "true" or "" reads as false. The general options above use the
							// opposite test.
							_excelDisplaySettings.GraphLockAspectRatio = excelNode.InnerText=="1" ? true : false;
						}
						else
						{
							_excelDisplaySettings.GraphLockAspectRatio = true;
						}
						
						excelNode = xmlAttribs.GetNamedItem("ecfw");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphFixedWidth = Utils.ParseStoredFloat(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphFixedWidth = 100;
						}
						
						excelNode = xmlAttribs.GetNamedItem("ecfh");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphFixedHeight = Utils.ParseStoredFloat(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphFixedHeight = 100;
						}

						excelNode = xmlAttribs.GetNamedItem("ecfsu");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphFixedSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(excelNode.InnerText);
						}
						else
						{
							_excelDisplaySettings.GraphFixedSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
						}
						
						excelNode = xmlAttribs.GetNamedItem("ecrups");
						if (excelNode != null)
						{
							_excelDisplaySettings.GraphRefreshUsingPersistedSize = excelNode.InnerText=="1" ? true : false;
						}
						else
						{
							_excelDisplaySettings.GraphRefreshUsingPersistedSize = false;
						}
					}

					else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistWord)
					{
						XmlNode wordNode;

						// Fetch sizes have no default. A missing "dispr" or "dispc" leaves the
						// Word values unchanged.
						wordNode = xmlAttribs.GetNamedItem("dispr");
						if (wordNode != null)
						{
							_wordDisplaySettings.FetchSizeRows = Int32.Parse(wordNode.InnerText);
						}

						wordNode = xmlAttribs.GetNamedItem("dispc");
						if (wordNode != null)
						{
							_wordDisplaySettings.FetchSizeColumns = Int32.Parse(wordNode.InnerText);
						}

						wordNode = xmlAttribs.GetNamedItem("wco");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphDisplayOption = (EnumScaleDisplayOption) Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphDisplayOption = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wcwr");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphWidthRatio = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphWidthRatio = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wchr");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphHeightRatio = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphHeightRatio = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wclar");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphLockAspectRatio = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.GraphLockAspectRatio = true;
						}

						wordNode = xmlAttribs.GetNamedItem("wcfw");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphFixedWidth = Utils.ParseStoredFloat(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphFixedWidth = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wcfh");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphFixedHeight = Utils.ParseStoredFloat(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphFixedHeight = 100;
						}

						wordNode = xmlAttribs.GetNamedItem("wcfsu");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphFixedSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphFixedSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
						}
						
						// The page limit flag defaults to off and its percentage to 100, for both
						// the graph and non-graph sets.
						wordNode = xmlAttribs.GetNamedItem("wcnep");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphNotExceedPage = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.GraphNotExceedPage = false;
						}

						wordNode = xmlAttribs.GetNamedItem("wcnepp");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphNotExceedPagePercent = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.GraphNotExceedPagePercent = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wcrups");
						if (wordNode != null)
						{
							_wordDisplaySettings.GraphRefreshUsingPersistedSize = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.GraphRefreshUsingPersistedSize = false;
						}

						wordNode = xmlAttribs.GetNamedItem("wnco");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphDisplayOption = (EnumScaleDisplayOption) Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphDisplayOption = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wncwr");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphWidthRatio = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphWidthRatio = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wnchr");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphHeightRatio = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphHeightRatio = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wnclar");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphLockAspectRatio = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.NonGraphLockAspectRatio = true;
						}

						wordNode = xmlAttribs.GetNamedItem("wncfw");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphFixedWidth = Utils.ParseStoredFloat(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphFixedWidth = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wncfh");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphFixedHeight = Utils.ParseStoredFloat(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphFixedHeight = 100;
						}

						wordNode = xmlAttribs.GetNamedItem("wncfsu");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphFixedSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphFixedSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wncnep");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphNotExceedPage = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.NonGraphNotExceedPage = false;
						}

						wordNode = xmlAttribs.GetNamedItem("wncnepp");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphNotExceedPagePercent = Int32.Parse(wordNode.InnerText);
						}
						else
						{
							_wordDisplaySettings.NonGraphNotExceedPagePercent = 100;
						}
						
						wordNode = xmlAttribs.GetNamedItem("wncrups");
						if (wordNode != null)
						{
							_wordDisplaySettings.NonGraphRefreshUsingPersistedSize = wordNode.InnerText=="1" ? true : false;
						}
						else
						{
							_wordDisplaySettings.NonGraphRefreshUsingPersistedSize = false;
						}
					}
					
					else if (Kernel.ApplicationAssistant is OfficeAdapters.AssistPowerPoint)
					{
						XmlNode powerPointNode;

						// As in the Word block, the fetch sizes keep their current values when
						// "dispr" or "dispc" is missing.
						powerPointNode = xmlAttribs.GetNamedItem("dispr");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.FetchSizeRows = Int32.Parse(powerPointNode.InnerText);
						}

						powerPointNode = xmlAttribs.GetNamedItem("dispc");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.FetchSizeColumns = Int32.Parse(powerPointNode.InnerText);
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppco");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphDisplayOption = (EnumScaleDisplayOption) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphDisplayOption = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppcwr");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphWidthRatio = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphWidthRatio = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppchr");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphHeightRatio = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphHeightRatio = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppclar");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphLockAspectRatio = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.GraphLockAspectRatio = true;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppcfw");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphFixedWidth = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphFixedWidth = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppcfh");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphFixedHeight = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphFixedHeight = 100;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppcfsu");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphFixedSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphFixedSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppcnes");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphNotExceedSlide = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.GraphNotExceedSlide = false;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppcnesp");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphNotExceedSlidePercent = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.GraphNotExceedSlidePercent = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppcrups");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.GraphRefreshUsingPersistedSize = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.GraphRefreshUsingPersistedSize = false;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppnco");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphDisplayOption = (EnumScaleDisplayOption) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphDisplayOption = EnumScaleDisplayOption.SCALE_PROPORTIONAL;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppncwr");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphWidthRatio = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphWidthRatio = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppnchr");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphHeightRatio = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphHeightRatio = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppnclar");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphLockAspectRatio = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.NonGraphLockAspectRatio = true;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppncfw");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphFixedWidth = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphFixedWidth = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppncfh");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphFixedHeight = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphFixedHeight = 100;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppncfsu");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphFixedSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphFixedSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_PIXEL;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppncnes");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphNotExceedSlide = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.NonGraphNotExceedSlide = false;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppncnesp");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphNotExceedSlidePercent = Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.NonGraphNotExceedSlidePercent = 100;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppncrups");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.NonGraphRefreshUsingPersistedSize = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.NonGraphRefreshUsingPersistedSize = false;
						}
						
						// Placement defaults are the top-left reference with a 20-point offset on
						// each axis, persisted location off and no centring on the slide.
						powerPointNode = xmlAttribs.GetNamedItem("ppphf");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.HorizontalFrom = (EnumReferencePosition) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.HorizontalFrom = EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("pppho");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.HorizontalOffset = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.HorizontalOffset = 20;
						}

						powerPointNode = xmlAttribs.GetNamedItem("ppphosu");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.HorizontalOffsetSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.HorizontalOffsetSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("pppvf");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.VerticalFrom = (EnumReferencePosition) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.VerticalFrom = EnumReferencePosition.REFERENCE_POSITION_TOP_LEFT;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("pppvo");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.VerticalOffset = Utils.ParseStoredFloat(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.VerticalOffset = 20;
						}

						powerPointNode = xmlAttribs.GetNamedItem("pppvosu");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.VerticalOffsetSizeUnit = (EnumScaleFixedSizeUnit) Int32.Parse(powerPointNode.InnerText);
						}
						else
						{
							_powerPointDisplaySettings.VerticalOffsetSizeUnit = EnumScaleFixedSizeUnit.FIXED_SIZE_POINT;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("ppprupl");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.RefreshUsingPersistedLocation = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.RefreshUsingPersistedLocation = false;
						}
						
						powerPointNode = xmlAttribs.GetNamedItem("pppcos");
						if (powerPointNode != null)
						{
							_powerPointDisplaySettings.CenterOnSlide = powerPointNode.InnerText=="1" ? true : false;
						}
						else
						{
							_powerPointDisplaySettings.CenterOnSlide = false;
						}
					}
				}
				else
				{
					return false;
				}
				#region Version4Registry
				// The version-4 conversion runs after all attributes are read. It tests _presentAs
				// as the constructor or PresentAs left it.
				if (_xmlVersion < 5)
				{
					// patch version 4 registry 
					// convert from chart to gridchart
					XmlNode version4RegistryNode = xmlAttribs.GetNamedItem("ks");
					// When "ks" is present and not "0", CHART becomes GRID_CHART, CHART_IMPLICIT
					// becomes GRID_CHART_IMPLICIT and PIVOTCHART becomes PIVOTTABLE_PIVOTCHART.
					// Each result matches none of the later tests, so at most one conversion
					// happens per call.
					if (version4RegistryNode != null && version4RegistryNode.InnerText != "0")
					{
						if (_presentAs == EnumPresentAs.PRESENTAS_CHART)
						{
							_presentAs = EnumPresentAs.PRESENTAS_GRID_CHART;
						}
						if (_presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT)
						{
							_presentAs = EnumPresentAs.PRESENTAS_GRID_CHART_IMPLICIT;	
						}
						if (_presentAs == EnumPresentAs.PRESENTAS_PIVOTCHART)
						{
							_presentAs = EnumPresentAs.PRESENTAS_PIVOTTABLE_PIVOTCHART;	
						}
					}
				}
				#endregion
				// A fresh list is loaded from the same "do" node. This step is reached only on the
				// success path, so an earlier exception leaves the previous layout in place.
				_reportDetailLayout = new ReportDetailsList();
				_reportDetailLayout.LoadFromXML(optionsRootNode);
				return true;
			}
			catch 
			{
				// Any exception not caught by the inner blocks, including a null parentXML, ends
				// here as false. Fields already assigned keep their new values.
				return false;
			}
		}

		#endregion

		/// <summary>
		/// Turns the three implicit modes into a concrete implicit mode based on the report
		/// instance. Explicit modes are left alone and the report instance is not read for them.
		/// Example: PRESENTAS_GRID_IMPLICIT with GraphType 3 becomes PRESENTAS_CHART_IMPLICIT. The
		/// constructor's chart-as-image rule is not applied again afterwards.
		/// </summary>
		internal void AdjustImplicitPresentAs(ReportInstance reportInstance)
		{
			// adjust any Implicit Present As type
			if (_presentAs == EnumPresentAs.PRESENTAS_IMPLICIT || _presentAs == EnumPresentAs.PRESENTAS_CHART_IMPLICIT || _presentAs == EnumPresentAs.PRESENTAS_GRID_IMPLICIT)
			{
				// Any non-zero graph type counts as a chart, and zero gives the grid form.
				if (reportInstance.GraphType != 0) 
				{
					_presentAs = EnumPresentAs.PRESENTAS_CHART_IMPLICIT;
				}
				else 
				{
					_presentAs = EnumPresentAs.PRESENTAS_GRID_IMPLICIT;
				}
			}
		}
		#region version5changes

		/// <summary>
		/// Callers that load older settings must set this before LoadFromXML, because the
		/// constructor's value of 22 disables every version-dependent branch there. BuildXML does
		/// not write it.
		/// </summary>
		internal int XMLVersion 
		{ 
			get { return _xmlVersion; } 
			set { _xmlVersion = value;}
		}

		/// <summary>
		/// Serialised as "rdc". It is false until set here or loaded from a node that carries that
		/// attribute.
		/// </summary>
		internal bool ReportDetailsChanged
		{
			get { return _reportDetailsChanged; }
			set { _reportDetailsChanged = value; }
		}
		#endregion

		/// <summary>
		/// Seeded from ConfigOptions.RSUseOOXML and serialised as "rsoox". It is internal only, and
		/// on load it is overwritten only when the attribute exists.
		/// </summary>
		internal bool RSUseOOXML
		{
			get { return _rsUseOOXML;}
			set { _rsUseOOXML = value;}
		}
	}
}
