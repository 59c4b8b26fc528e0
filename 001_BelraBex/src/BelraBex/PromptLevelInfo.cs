using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// CallaVia Intelligence Server Prompt Level Info COM Object Class.
	/// </summary>
	[Guid("44353420-941C-48f6-866E-777DC61C8DB9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptLevelInfo:Component, IMOIPromptLevelInfo
	{
		#region Private members

		/// <summary>
		/// One instance stands for a selectable level or for the special report-level entry made
		/// from a saved answer.
		/// </summary>
		private PromptObjectInfo _promptObject;
		private EnumMOIFilteringType _filteringType;
		private EnumMOIAggregationType _aggregationType;
		private EnumMOIDimtyUnitType _dimtyUnitType;
		private bool _reportLevelObject;

		#endregion

		#region Constructor

		public PromptLevelInfo()
			: base()
		{
			_promptObject = new PromptObjectInfo();
			_reportLevelObject = false;
			// Default unit type applies until a saved answer sets one; GetDimUnitType writes the
			// stored value back for object kinds it does not map.
			_dimtyUnitType = EnumMOIDimtyUnitType.MOIDimtyUnitTypeDefault;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The prompt object.</value>
		public PromptObjectInfo PromptObject
		{
			get
			{
				return _promptObject;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The filtering type.</value>
		public EnumMOIFilteringType FilteringType
		{
			get
			{
				return _filteringType;
			}
			set
			{
				_filteringType = value;
				return;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The aggregation type.</value>
		public EnumMOIAggregationType AggregationType
		{
			get
			{
				return _aggregationType;
			}
			set
			{
				_aggregationType = value;
				return;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value>The dimty type.</value>
		public EnumMOIDimtyUnitType DimtyUnitType
		{
			get
			{
				return _dimtyUnitType;
			}
			set
			{
				_dimtyUnitType = value;
				return;
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <value><c>true</c> if [report level object]; otherwise, <c>false</c>.</value>
		public bool ReportLevelObject
		{
			get
			{
				return _reportLevelObject;
			}
			set
			{
				_reportLevelObject = value;
				return;
			}
		}


		#endregion

		#region Public methods

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="promptObject">The prompt object.</param>
		public void GetPromptObject(out PromptObjectInfo promptObject)
		{
			promptObject = _promptObject;
			return;
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="promptObject">The prompt object.</param>
		public void SetPromptObject(PromptObjectInfo promptObject)
		{
			_promptObject = promptObject;
			return;
		}

		#endregion
	}
}
