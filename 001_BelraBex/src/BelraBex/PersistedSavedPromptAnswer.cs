/*
 * Stores pairs of a prompt key and a GUID in a Hashtable under a key the caller supplies. Add,
 * Item, Remove, Clear and Count pass straight through to that table. The enumerator returns only
 * the stored answers, not their keys.
 */
using System.Collections;

namespace BelraBex {
    internal class PersistedSavedPromptAnswer {
        #region Instance Properties
        internal string PromptKey {
            get { return _promptKey; }
            set { _promptKey = value; }
        }

        internal string GUID {
            get { return _guid; }
            set { _guid = value; }
        }
        #endregion
        #region Members
        string _promptKey;
        string _guid;
        #endregion
    }

    public class PersistedSavedPromptAnswers {
        internal PersistedSavedPromptAnswers() {
            _promptAnswers = new Hashtable();
        }

        internal void Add(string key, PersistedSavedPromptAnswer thePersistedAnswer) {
            // Hashtable.Add throws if the key is null or already present. Replacing an entry means
            // calling Remove first.
            _promptAnswers.Add(key, thePersistedAnswer);
        }

        internal PersistedSavedPromptAnswer Item(string key) {
            // A missing key makes the Hashtable indexer return null, so this returns null rather
            // than throwing.
            return (PersistedSavedPromptAnswer)( _promptAnswers[key] );
        }

        internal IEnumerator CollectionEnumerator() {
            // Values come back in the table's internal hash order, not in the order they were
            // added.
            return _promptAnswers.Values.GetEnumerator();
        }

        internal void Remove(string key) {
            _promptAnswers.Remove(key);
        }

        internal void Clear() {
            _promptAnswers.Clear();
        }

        internal int Count {
            get {
                return _promptAnswers.Count;
            }
        }

        Hashtable _promptAnswers;


    }
}
