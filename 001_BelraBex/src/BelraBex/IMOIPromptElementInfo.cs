using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptElementInfo
    /// <summary>
    /// Element info returned for prompts. Abbreviation and Description are read-only.
    /// </summary>
    [Guid("006E8E18-B6CF-41a5-B68E-7CD14051F0AB")]
    public interface IMOIPromptElementInfo
    {
        //Display Name of the element
        string DisplayName { get; set; }
        
        //Abbr of the element
        string Abbreviation { get; }

        //Description of the element
        string Description { get; }

        //UID of the element
        string ObjectUID { get; set; }

        //State of the element, text format
        string State { get; set; }

        //Subtype of the element
        string Subtype { get; set; }

        //Type of the element
        string Type { get; set; }        
        
        //ElementID within the attribute to use when answering a prompt
        string ElementID { get; set; }       

        //Number of Element Names
        Int32 ElementNameCount { get; set; }

        //Method used to access Attribute
        void GetAttribute(out PromptAttributeInfo attribute);

        //Method used to access Element Names
        void GetElementNames(out PromptQualifierInfos elementNames);
    }
    #endregion // IMOIPromptElementInfo
}
