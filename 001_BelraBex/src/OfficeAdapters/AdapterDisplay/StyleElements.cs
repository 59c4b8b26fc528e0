/*
 * Stores StyleElement objects keyed by their ClassName in a DictionaryBase. Lookups work by name,
 * or by position in the dictionary's enumeration order. Adding a name that is already present is
 * ignored, so the first style registered for a class name wins.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace OfficeAdapters.AdapterDisplay
{
    internal class StyleElements : DictionaryBase
    {
        /// <summary>
        /// A name that is not present returns null, because the DictionaryBase backing store
        /// returns null for missing keys.
        /// </summary>
        public StyleElement Item(string name)
        {
            return ((StyleElement)Dictionary[name]);
        }

        /// <summary>
        /// Calls MoveNext index + 1 times: index 0 gives the first enumerated value, and an index
        /// of Count or more returns null. A negative index skips the loop and reads Current before
        /// MoveNext, which throws.
        /// </summary>
        public StyleElement Item(int index)
        {
            IEnumerator enumerator = Dictionary.Values.GetEnumerator();

            bool hasData = true;
            for (int i = 0; i <= index; i++)
            {
                if (!enumerator.MoveNext())
                {
                    hasData = false;
                    break;
                }
            }

            if (hasData)
            {
                return (StyleElement)enumerator.Current;
            }


            return null;

        }
        /// <summary>
        /// A null ClassName makes the lookup or the Add throw, and the error is logged rather than
        /// passed to the caller.
        /// </summary>
        public void Add(StyleElement theStyleElement)
        {
            try
            {
                StyleElement prsdElement = Item(theStyleElement.ClassName);
                if (prsdElement == null)
                {
  
                    Dictionary.Add(theStyleElement.ClassName,theStyleElement);
                }
            }
            catch (Exception e)
            {
                BelraBex.Logger.WriteLogEntry("Office", "Error", "BelraBex.StyleElements.Add", "Failed to add element to dictionary: " + e.Message);
            }

        }

        public void Remove(string name)
        {
            Dictionary.Remove(name);
        }

        /// <summary>
        /// With an empty collection the loop never runs, so the result is false. Otherwise it
        /// returns whether any element with the same ClassName is stored, not whether this exact
        /// instance is.
        /// </summary>
        internal bool InList(StyleElement styleElement)
        {
            for (int aIndex = 0; aIndex < Count; aIndex++)
            {
                if (Item(styleElement.ClassName) != null)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
