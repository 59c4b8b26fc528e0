/*
 * Builds a multi-part sort key from IComparable parts and orders keys part by part for use in
 * sorted collections. Each part has an ascending flag kept in a parallel list at the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;



namespace BelraBex
{
	public class PrecedenceKey : IComparable
	{
		protected ArrayList _listElements;
		protected ArrayList _listAscending;
		public PrecedenceKey(Int32 capacity)
		{
			_listElements=new ArrayList(capacity);
			_listAscending=new ArrayList(capacity);
		}
		//returns the number of elements in the list
		public Int32 NumberOfElements
		{
			get{return _listElements.Count;}
		}

		//returns the number of elements that can be held in the list
		//without expanding the list.
		public Int32 Capacity
		{
			get{return _listElements.Capacity;}
		}
		public Int32 AddElement(System.IComparable o)
		{
			_listAscending.Add(true);
			return(_listElements.Add(o));
		}
		public void AddElement(Int32 index,System.IComparable o)
		{
			// Both lists insert at the same index, so each flag stays paired with its element.
			_listAscending.Insert(index,true);
			_listElements.Insert(index,o);
		}
		public Int32 AddElement(System.IComparable o, bool ascending)
		{
			_listAscending.Add(ascending);
			return(_listElements.Add(o));
		}
		public void AddElement(Int32 index,System.IComparable o, bool ascending)
		{
			_listAscending.Insert(index,ascending);
			_listElements.Insert(index,o);
		}
		#region IComparable Members

		/// <summary>
		/// Keys with different part counts order by count alone. Otherwise the first unequal part
		/// decides, negated if this key's flag for it is false; the other key's flags are ignored.
		/// Example: (3, 09:00) vs (3, 09:05) gives 0 and then -1, so the result is -1. Two empty
		/// keys return the initial -1. Any exception, such as mismatched part types or a null obj,
		/// also gives -1.
		/// </summary>
		public Int32 CompareTo(object obj)
		{
			System.IComparable left,right;
			System.Int32 stat=-1;
			try
			{
				PrecedenceKey comp=(PrecedenceKey)obj;
				if(comp.NumberOfElements!=this.NumberOfElements)
				{
					return this.NumberOfElements.CompareTo(comp.NumberOfElements);
				}

				System.Collections.IEnumerator le=_listElements.GetEnumerator();
				System.Collections.IEnumerator la=_listAscending.GetEnumerator();
				System.Collections.IEnumerator re=comp._listElements.GetEnumerator();
				bool asc=true;
					
				while(le.MoveNext())
				{
					re.MoveNext();
					la.MoveNext();
					left=(System.IComparable)le.Current;
					right=(System.IComparable)re.Current;
					stat=left.CompareTo(right);
					if(stat!=0)
					{
						asc=(bool)la.Current;
						stat=asc? stat : -stat;
						break;
					}
				}
				return stat;
			}
			catch
			{
				return -1;
			}
		}

		#endregion
	}
}
