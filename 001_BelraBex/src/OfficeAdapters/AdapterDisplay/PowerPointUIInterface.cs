/*
 * Caches the active PowerPoint presentation and exposes shape deletion and shape visibility as
 * delegates. Both operations log failures instead of throwing. SetActiveApplicationDocument
 * retries once through the display helper when no presentation is active. Screen updating is a
 * no-op here because the override does nothing.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace OfficeAdapters.AdapterDisplay
{
	internal class PowerPointUIInterface : OfficeUIInterface
	{
		private Presentation _activePresentation;
		private SetShapeVisibleDelegate _setShapeVisibleDelegate;
		private ShapeDelegate _deleteShapeDelegate;
		
		/// <summary>
		/// _activePresentation stays null until SetActiveApplicationDocument or the property setter
		/// assigns it.
		/// </summary>
		internal PowerPointUIInterface()
		{
			_setShapeVisibleDelegate = new SetShapeVisibleDelegate(SetShapeVisible);
			_deleteShapeDelegate = new ShapeDelegate(DeleteShape);
		}

		
		internal Presentation ActivePresentation
		{
			get
			{
				return _activePresentation;
			}
			set
			{
				_activePresentation = value;
			}
		}

		/// <summary>
		/// A null result or an exception both lead to the same recovery: the display helper
		/// prepares the application, and then ActivePresentation is read once more. The second read
		/// in the catch block is outside any try, so an exception there reaches the caller.
		/// </summary>
		internal override void SetActiveApplicationDocument()
		{
			try
			{
				// this next statement throws an exception when the user manually selects a presentation but no presentation is active
				_activePresentation = ((Application) BelraBex.Kernel.ApplicationAssistant.Application).ActivePresentation;
				if (_activePresentation == null)
				{
					BelraBex.Kernel.ApplicationAssistant.DisplayHelper.PrepareApplicationForData("");
					_activePresentation = ((Application) BelraBex.Kernel.ApplicationAssistant.Application).ActivePresentation;
				}
			}
			catch
			{
				BelraBex.Kernel.ApplicationAssistant.DisplayHelper.PrepareApplicationForData("");
				_activePresentation = ((Application) BelraBex.Kernel.ApplicationAssistant.Application).ActivePresentation;
			}
		}
		
		internal ShapeDelegate DeleteShapeDelegate
		{
			get
			{
				return _deleteShapeDelegate;
			}
		}

		
		/// <summary>
		/// Failures are logged with a "Failed to delete the shape" prefix, and the shape is left in
		/// place.
		/// </summary>
		internal void DeleteShape(Shape shape)
		{
			try
			{
				shape.Delete();
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.PowerPointUIInterface.DeleteShape)", "Failed to delete the shape:  " + e01.Message);
			}
		}

		internal SetShapeVisibleDelegate DelegateSetShapeVisible
		{
			get
			{
				return _setShapeVisibleDelegate;
			}
		}

		/// <summary>
		/// For example, msoTrue shows the shape and msoFalse hides it. A rejected value is logged,
		/// and the shape keeps its previous visibility.
		/// </summary>
		internal void SetShapeVisible(Shape shape, MsoTriState state)
		{
			try
			{
				shape.Visible = state;
			}
			catch (Exception e01)
			{
				BelraBex.Logger.WriteLogEntry("Display", "Error", "OfficeAdapters.AdapterDisplay.PowerPointUIInterface.SetShapeVisible)", "Failed to set the shape visibility:  " + e01.Message);
			}
		}
		
		internal override void SetScreenUpdating(bool updateScreening)
		{
			// Not available in PowerPoint.
		}

		internal delegate void SetShapeVisibleDelegate(Shape shape, MsoTriState state);

        internal delegate void ShapeDelegate(Shape shape);
    }
}
