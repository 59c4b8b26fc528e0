/*
 * Holds a visualization's style name and display name as a COM-visible property object.
 * DisplayName shows in a property grid under a localized label and category, while StyleName is
 * hidden from the grid but still readable and writable from code.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#endregion

namespace BelraBex
{
    /// <summary>
    /// The fixed GUID pins the COM class identity, and ClassInterfaceType.None means no class
    /// interface is generated, so COM clients reach these members only through
    /// IMOIVisualizationProperties.
    /// </summary>
    [Guid("F33162CA-E0CD-4290-9EBB-78A2EE6F1097")]

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VisualizationProperties: IMOIVisualizationProperties
    {
        private string _styleName;
        private string _displayName;

        [Browsable(false)]
        public string StyleName
        {
            get {return _styleName;}
            set {_styleName = value;}
        }

        [Browsable(true)]
        [GlobalizedProperty("MOZ_REPORT_INFO_COL_SELECTED_VISUALIZATION",
                    Description = "MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC",
                    Category = "MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
        [GlobalizedDescription("MOZ_REPORT_PROPERTIES_SELECTED_VISUALIZATION_DESC")]
        [GlobalizedCategory("MOZ_REPORT_PROPERTIES_VISUALIZATION_CATEGORY")]
        [PropertyOrder(702)]
        public string DisplayName
        {
            get {return _displayName;}
            set {_displayName = value;}
        }
    }
}
