using BelraBex;

namespace OfficeAdapters
{
    // base class for reporting engine and embedded doc
    class ReportingManager
    {
		// Setting Objects
		private BelraBex.ReportingElements _listOfElements;

        // Adapter
        protected PersistenceManager _persistenceManager;
		
		///<summary>
		/// Construction
		///</summary>
		internal ReportingManager()
		{
            _listOfElements = new BelraBex.ReportingElements();
            _persistenceManager = null;
		}

        // Properties
        internal PersistenceManager PersistMgr
        {
            get { return _persistenceManager; }
            set { _persistenceManager = value; }
        }

		// Properties
		internal BelraBex.ReportingElements Elements
		{
			get
			{
				return _listOfElements;
			}
		}
        #region Loading/Persisting
        /// <summary>
        /// Load the reporting elements based on the types of persistence being used.
        /// </summary>
        /// <returns></returns>
        internal virtual bool LoadReportingElements()
        {
            // Replaces the list with whatever the manager returns, which may be its cached list
            // instance.
            _listOfElements = _persistenceManager.LoadReportingElements();

            return true;
        }

        internal virtual bool NavigateTo(BelraBex.ReportingElement element)
        {
            return false;
        }
        
        internal virtual bool Persist(BelraBex.ReportingElement element)
        {
            return element.PersistTo(_persistenceManager);
        }

        internal bool RefreshAll(bool showProgress, bool changeActiveSelection, bool runAsync)
        {
            return false;
        }

        internal virtual bool Refresh(BelraBex.ReportingElements elements, bool showProgress, bool changeActiveSelection, bool runAsync)
        {
            return false;
        }

        internal virtual bool DeleteLocations(BelraBex.ReportingElements elements, bool showProgress)
        {
            return false;
        }

        internal bool Delete(ReportingElement element)
        {
            return _persistenceManager.Delete(element);
        }

        /// <summary>
        /// Deletes a block, or a whole page when no block is set, then deletes the reporting
        /// element once it has no pages left, or persists it again otherwise.
        /// </summary>
        internal bool DeleteBlockLocation(ref BlockLocation blockLocation)
        {
            if (blockLocation.Block != null)
            {
                // Delete the block and its persistence entry
                _persistenceManager.Delete(blockLocation.Block);

                // Delete any Flash XML files that might have been generated
                BelraBex.Utils.DeleteFlashXMLFiles(blockLocation.ReportElement);

                blockLocation.DeleteBlock();
            }
            else if (blockLocation.Page != null)
            {
                // Delete the page and its persistence entry
                _persistenceManager.Delete(blockLocation.Page);

                blockLocation.DeletePage();
            }

            // An element without displayed pages is removed from storage and from the list, and
            // the caller's ReportElement is cleared.
            if (blockLocation.ReportElement.DisplayedPages.Count == 0)
            {
                // Delete the reporting element
                _persistenceManager.Delete(blockLocation.ReportElement);

                // Remove it from the list of elements
                string strGuid = blockLocation.ReportElement.Guid;
                _listOfElements.Remove(strGuid);

                blockLocation.ReportElement = null;
            }
            else
                blockLocation.ReportElement.Persist();

            return true;
        }

        internal bool Update()
        {
            return _persistenceManager.Update(_listOfElements);
        }

        internal bool Update(BlockLocations locations)
        {
            return _persistenceManager.Update(locations);
        }
        #endregion
    }
}
