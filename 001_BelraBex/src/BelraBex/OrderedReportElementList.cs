/*
 * Keeps report elements sorted by rank and then by timestamp in a SortedList keyed by a two-part
 * PrecedenceKey, so enumeration yields DictionaryEntry pairs in key order. Every Add overload ends
 * in AddOne, which retries with a later timestamp when a key collides.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace BelraBex
{
	public class OrderedReportElementList
	{
		private SortedList _theList;
		public OrderedReportElementList()
		{
			_theList = new SortedList();
		}
		public bool Add(ReportingElements collection)
		{
			for(int c=0;c<collection.Count;c++)
			{
				Add(collection.Item(c));
			}
			return true;
		}
		public bool Add(ReportLocations collection)
		{
			for(int c=0;c<collection.Count;c++)
			{
				Add((ReportingElement)collection.Item(c));
			}
			return true;
		}
		public bool Add(ReportingElement re)
		{
			return AddOne(re,DateTime.Now,0);
		}

		private bool AddOne(ReportingElement re, DateTime dt, int trial)
		{
			PrecedenceKey theKey=new PrecedenceKey(2);
			int rank=re.Rank;
			try
			{
				if(re.Rank<=0)
				{
					// Ranks of zero or below sort after ranks under 9999: rank 0 becomes 9999 and
					// rank -3 becomes 10002.
					rank=9999-re.Rank;
				}
				theKey.AddElement(rank);
				// Only the first attempt reads LastUpdateTime, and it falls back to now if the
				// value won't parse. Retries keep the shifted time passed in.
				if(trial==0)
				{
					try
					{
						dt=DateTime.Parse(re.LastUpdateTime);
					}
					catch
					{
						dt=DateTime.Now;
					}
				}
				theKey.AddElement(dt);
			}
			catch(Exception exc)
			{
				Logger.WriteLogEntry("Refresh","Error","BelraBex.OrderedReportElementList","Error occurred creating the precedence key while adding to list:   "+exc.ToString());
				return false;
			}
			try
			{
				_theList.Add(theKey,re);
			}
			catch(System.ArgumentException exArg)
			{
				// SortedList rejects an equal key, so each retry adds 1 ms. After 101 retries the
				// element is logged and dropped.
				if(trial>100)
				{
					Logger.WriteLogEntry("Refresh","Error","BelraBex.OrderedReportElementList","Error occurred trying to add ["+re.Name+"] due to duplicate:  "+exArg.ToString());
					return false;
				}			
				DateTime adjDt=dt.AddMilliseconds(1);
				trial++;
				AddOne(re,adjDt,trial);
			}
			catch(Exception exc)
			{
				Logger.WriteLogEntry("Refresh","Error","BelraBex.OrderedReportElementList","Error occurred trying to add ["+re.Name+"] to list of reports:  "+exc.ToString());
				return false;
			}
			return true;
		}

		public Int32 Count
		{
			get{return _theList.Count;}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return _theList.GetEnumerator();
		}
	}
}
