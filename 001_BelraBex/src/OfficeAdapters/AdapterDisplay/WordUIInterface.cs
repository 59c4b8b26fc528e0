/*
 * Word implementation of OfficeUIInterface. It finds the active document from the shared
 * application object and switches Word's screen updating on or off. It also wraps shape deletion
 * and visibility changes in methods that log failures instead of throwing. Both wrappers are
 * exposed as delegates bound in the constructor.
 */
using System;
using ADODB;
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;
using DataHelpers = BelraBex.DataHelpers;
using LogicClasses = OfficeAdapters.LogicClasses;
using BelraBex;

using OfficeAdapters.LogicClasses;


namespace OfficeAdapters.AdapterDisplay
{
    using static BelraBex.Kernel;
    internal class WordUIInterface : OfficeUIInterface
    {
        /// <summary>
        /// These delegate types match the signatures of SetShapeVisible and DeleteShape.
        /// </summary>
        internal delegate void SetShapeVisibleDelegate(Microsoft.Office.Interop.Word.Shape shape, MsoTriState state);
        internal delegate void ShapeDelegate(Microsoft.Office.Interop.Word.Shape shape);

        private Microsoft.Office.Interop.Word.Document _activeDocument;

        internal Microsoft.Office.Interop.Word.Document ActiveDocument
        {
            get { return _activeDocument; }
            set { _activeDocument = value; }
        }
        private WordUIInterface.SetShapeVisibleDelegate _setShapeVisibleDelegate;
        private WordUIInterface.ShapeDelegate _deleteShapeDelegate;

        internal WordUIInterface()
        {
            // The delegates are bound to this instance at construction, so both properties return
            // non-null values from then on.
            _setShapeVisibleDelegate = new SetShapeVisibleDelegate(this.SetShapeVisible);
            _deleteShapeDelegate = new ShapeDelegate(this.DeleteShape);
        }
        internal WordUIInterface.ShapeDelegate DeleteShapeDelegate
        {
            get { return _deleteShapeDelegate; }

        }
        internal WordUIInterface.SetShapeVisibleDelegate DelegateSetShapeVisible
        {
            get { return _setShapeVisibleDelegate; }
        }

        /// <summary>
        /// If ActiveDocument is null, or reading it throws, PrepareApplicationForData is called
        /// with an empty string and the document is read again. An exception from the retry in the
        /// catch block is not handled, so it reaches the caller.
        /// </summary>
        internal override void SetActiveApplicationDocument()
        {
            try
            {
                _activeDocument = ((Microsoft.Office.Interop.Word.Application)ApplicationAssistant.Application).ActiveDocument;
                if (_activeDocument == null)
                {
                    ApplicationAssistant.DisplayHelper.PrepareApplicationForData(string.Empty);
                    _activeDocument = ((Microsoft.Office.Interop.Word.Application)ApplicationAssistant.Application).ActiveDocument;
                }
            }
            catch
            {
                ApplicationAssistant.DisplayHelper.PrepareApplicationForData(string.Empty);
                _activeDocument = ((Microsoft.Office.Interop.Word.Application)ApplicationAssistant.Application).ActiveDocument;
            }
        }
        
        
        
        internal void DeleteShape(Microsoft.Office.Interop.Word.Shape shape)
        {
            try
            {
                // A failure is logged with the exception message and not rethrown, so the caller
                // keeps going.
                shape.Delete();
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error", "OfficeAdapters.AdapterDisplay.WordUIInterface.DeleteShape)",
                    "Failed to delete the shape:  " + e.Message);
            }
        }
        internal void SetShapeVisible(Microsoft.Office.Interop.Word.Shape shape, MsoTriState state)
        {
            try
            {
                // As with DeleteShape, errors are logged and swallowed.
                shape.Visible = state;
            }
            catch(Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Display",
                    "Error", "OfficeAdapters.AdapterDisplay.WordUIInterface.SetShapeVisible)", 
                    "Failed to set the shape visibility: " + e.Message);
            }
        }

        internal override void SetScreenUpdating(bool update)
        {
            try
            {
                // The cast throws if the application is not Word. That exception is caught and
                // logged under Miscellaneous.
                Microsoft.Office.Interop.Word.Application a = 
                    (Microsoft.Office.Interop.Word.Application) 
                        ApplicationAssistant.Application;
                a.ScreenUpdating = update;
            }
            catch(Exception e)
            {
                Logger.WriteLogEntry("Miscellaneous", 
                    "Error", 
                    "OfficeAdapters.AdapterDisplay.WordUIInterface.SetScreenUpdating",
                    e.Message);
            }
        }       
    }
}
