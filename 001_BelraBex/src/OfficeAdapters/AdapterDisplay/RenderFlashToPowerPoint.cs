/*
 * Places a Shockwave Flash OLE object on a PowerPoint slide for a reporting element's flash
 * results and returns the control for the caller to drive. On a refresh with an earlier results
 * shape, it keeps that shape's position, size and formatting, then deletes it; otherwise it places
 * the object from the display settings and the slide size. The new shape and its name are stored
 * back on the presentation info, so a later refresh can find and replace it.
 */
using System;
using System.Reflection;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;
using Flash=ShockwaveFlashObjects;
using BelraBex;

namespace OfficeAdapters.AdapterDisplay
{
	using static BelraBex.Kernel;
	/// <summary>
	/// Renders flash results into a PowerPoint slide.
	/// </summary>
	internal class RenderFlashToPowerPoint: RenderFlash
	{
		/// <summary>
		/// Constructor
		/// </summary>
		internal RenderFlashToPowerPoint():base()
		{
		}

		/// <summary>
		/// Creates a flash shim/shockwave objects in the default PowerPoint slide
		/// </summary>
		internal override Flash.ShockwaveFlash CreateFlashObject()
		{
			// Assigned only by the final cast, so any failure before or during it returns null.
			Flash.ShockwaveFlash flashObj = null;
            Office.MsoTriState falseValue = Office.MsoTriState.msoFalse;
			object nullValue = System.Reflection.Missing.Value;
			bool pickedUpFlash = true;

			try
			{
				if(this._objectInstance == null)
				{
					this._objectInstance = this._reportingElement.ObjectInstance;
				}

				PresentationPowerPoint presentInfo = (PresentationPowerPoint)this._presentInfo;

				PowerPointUIInterface officeInt = (PowerPointUIInterface)ApplicationAssistant.OfficeUIInterface;

				// get a reference to the presentation slide
				PowerPoint.Slide currentSlide;
				// SlideNumber is used as a slide ID here; the slide's index is read back later for
				// GotoSlide.
				currentSlide = officeInt.ActivePresentation.Slides.FindBySlideID(presentInfo.SlideNumber);

				float top = 10.0f, left = 10.0f;

                float height = Utils.PixelsToPoints(this._flashInformation.FlashHeight);
                float width = Utils.PixelsToPoints(this._flashInformation.FlashWidth);

				// delete the old results, but store their top, left, height, width
				PowerPoint.Shape tempShape;
				// Size comes from the old shape rather than from the flash information, so the
				// replacement keeps the size the user gave it.
				if(this._refresh == true && presentInfo.ResultsShape != null)
				{
					// store the old formatting
					top = presentInfo.ResultsShape.Top;
					left = presentInfo.ResultsShape.Left;
					height = presentInfo.ResultsShape.Height;
					width = presentInfo.ResultsShape.Width;

                    try
                    {
                        // Store the existing formatting of the source grid onto the clip board
                        presentInfo.ResultsShape.PickUp();
                        pickedUpFlash = true;
                    }
					catch(Exception e)
					{
						Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlashToPowerPoint.CreateFlashObject", this._objectInstance.Guid, "Failed to pickup Shockwave Flash object shape properties: " + e.Message);
                        // A failed pickup clears the flag so the new shape is not given formatting
                        // that was never copied.
                        pickedUpFlash = false;
					}

					// remove the old shape
					presentInfo.ResultsShape.Delete();
				}
				else
				{
					// Both left and top are output parameters, so the default of 10 is replaced on
					// this path too.
					Utils.GetObjectLocation(this.ReportingElement.DisplaySettings, width, height, officeInt.ActivePresentation.Application.ActiveWindow.Presentation.PageSetup.SlideWidth,
                    officeInt.ActivePresentation.Application.ActiveWindow.Presentation.PageSetup.SlideHeight, out left, out top);
				}

				// select the slides, so as to add the Flash shim object on to it
				currentSlide.Select();
				officeInt.ActivePresentation.Application.ActiveWindow.View.GotoSlide(currentSlide.SlideIndex);

				tempShape = currentSlide.Shapes.AddOLEObject(left, top, width, height, "ShockwaveFlash.ShockwaveFlash", 
                    String.Empty, falseValue, String.Empty, 0, string.Empty, falseValue);

				string name = this._objectInstance.Name;

				// For example, an instance named "QuarterlySales" becomes "QuarterlyS", then an
				// underscore and the current time in MMddyy_HHmmss form.
				if(name.Length > 10)
				{
					name = name.Substring(0, 10);
				}

				tempShape.Name = name + "_" + System.DateTime.Now.ToString("MMddyy_HHmmss");
                // The shape is stored before Apply so the copied formatting is applied to the new
                // object.
                presentInfo.ResultsShape = tempShape;
                if(this._refresh == true)
                {
                    // score the shape if picked up 
                    try
                    {
                        if(pickedUpFlash == true)
                        {
                            presentInfo.ResultsShape.Apply();
                        }
                    }
                    catch(Exception e)
                    {
                        Logger.WriteLogEntry("Display", "Warning", "OfficeAdapters.AdapterDisplay.RenderFlashToPowerPoint.CreateFlashObject", this._objectInstance.Guid, "Failed to set Shockwave Flash object shape properties: " + e.Message);
                    }
                }
				
                presentInfo.ResultsShapeName = tempShape.Name;

				PowerPoint.OLEFormat oleFormat = tempShape.OLEFormat;
				flashObj = (Flash.ShockwaveFlash)oleFormat.Object;
			}
			catch(Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.RenderFlashToPowerPoint.CreateFlashObject", this._objectInstance.Guid, "Failed to create Shockwave Flash object: " + e.Message);
				return flashObj;
			}
			return flashObj;
		}
	}
}
