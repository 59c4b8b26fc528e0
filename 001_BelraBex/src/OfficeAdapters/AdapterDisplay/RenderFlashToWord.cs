using System;
using System.Reflection;
using System.Web;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
using Flash = ShockwaveFlashObjects;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
	using static BelraBex.Kernel;
	/// <summary>
	/// Renders flash results into a Word document.
	/// </summary>
	internal class RenderFlashToWord: RenderFlash
	{
		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderFlashToWord():base()
		{
		}

		/// <summary>
		/// Creates a flash object in the Word document
		/// </summary>
		internal override Flash.ShockwaveFlash CreateFlashObject()
		{
			Flash.ShockwaveFlash flashObj = null;
            Office.MsoTriState falseValue = Office.MsoTriState.msoFalse;
			object nullValue = System.Reflection.Missing.Value;
			Word.WdWrapType oldWrapType = Word.WdWrapType.wdWrapNone;

            // kept as objects because they are passed by reference to AddOLEControl
			object height = Utils.PixelsToPoints(this._flashInformation.FlashHeight);
			object width = Utils.PixelsToPoints(this._flashInformation.FlashWidth);

			try
			{
				if(this._objectInstance == null)
				{
					this._objectInstance = this._reportingElement.ObjectInstance;
				}

				// get a reference to the Word object model
				Word.Application wordApp = (Word.Application)ApplicationAssistant.Application;
				WordUIInterface officeInt = (WordUIInterface)ApplicationAssistant.OfficeUIInterface;
				PresentationWord presentationW = (PresentationWord)this._presentInfo;

				// if the refresh flag is set to true, there has to be a result to be refreshed
				if(this._refresh == true && presentationW.ResultsShape != null)
				{
					// assign the height and width if greater than the predefined mimimum value
					if(presentationW.ResultsShape.Height > 10)
					{
						height = presentationW.ResultsShape.Height;
					}
					if(presentationW.ResultsShape.Width > 10)
					{
						width = presentationW.ResultsShape.Width;
					}

					// remove the old shapes by selecting the shapes and then deleting that selection
					presentationW.ResultsShape.Anchor.Select();
					presentationW.ResultsShape.PickUp();
					// The wrap type is read before Delete, because it cannot be read from the
					// shape once it is gone.
					oldWrapType = presentationW.ResultsShape.WrapFormat.Type;
					presentationW.ResultsShape.Delete();
				}

				if(this._objectInstance.FirstInGroup == false && this._refresh == false && 
					(Utils.OfficeAppVersion <= 9.0 && Utils.OfficeAppVersion >= 12.0))
				{
					// add a page break so that the flash object will be displayed on a new page
					object breakType = Word.WdBreakType.wdPageBreak;
					wordApp.Selection.InsertBreak(ref breakType);
					wordApp.Selection.TypeParagraph();

					// move down by 3 lines for blank leading space
					object wdLine = Word.WdUnits.wdLine;
					object count = 3;
					object extend = Word.WdMovementType.wdMove;
					wordApp.Selection.MoveDown(ref wdLine, ref count, ref extend);
				}

				Word.Shapes tempShapes = officeInt.ActiveDocument.Shapes;
				object oLEType = wordApp.Selection.Range;
				object progID = "ShockwaveFlash.ShockwaveFlash";
				Word.Shape tempShape = tempShapes.AddOLEControl(ref progID, ref nullValue, ref nullValue, ref width, ref height, ref oLEType);

				presentationW.ResultsShape = tempShape;

				if(this._refresh == true)
				{
					// score the shape
                    try
                    {
                        presentationW.ResultsShape.Apply();
                        // Wrapping is restored after Apply so the old shape's text flow returns.
                        presentationW.ResultsShape.WrapFormat.Type = oldWrapType;
                    }
					catch(Exception e)
					{
						Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlashToWord.CreateFlashObject", this._objectInstance.Guid, "Failed to set Shockwave Flash object shape properties: " + e.Message);
					}
				}

				presentationW.ResultsShapeName = tempShape.Name;
				Word.OLEFormat oleFormat = tempShape.OLEFormat;
                // Height and width are set again after creation so the shape has the intended size
                // in points.
                tempShape.Height = (float)System.Convert.ToDouble(height);
                tempShape.Width = (float)System.Convert.ToDouble(width);
				flashObj = (Flash.ShockwaveFlash)oleFormat.Object;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlashToWord.CreateFlashObject", this._objectInstance.Guid, "Failed to create Shockwave Flash object: " + e.Message);
				return flashObj;
			}
			return flashObj;
		}
	}
}
