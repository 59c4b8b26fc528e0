/*
 * Attaches an integer order to properties and provides a name/order pair that sorts by that order,
 * with ties broken by name.
 */
using System;

namespace BelraBex
{
	[AttributeUsage(AttributeTargets.Property)] 
	public class PropertyOrderAttribute : Attribute 
	{ 
		private int _order; 

		public PropertyOrderAttribute(int order)
		{ 
			_order = order;
		} 

		public int Order
		{ 
			get { return _order; }
		} 
	}

	public class PropertyOrderPair : IComparable
	{
		private int _order;
		private string _name;
		public string Name
		{
			get { return _name; }
		}

		public PropertyOrderPair(string name, int order)
		{
			_order = order;
			_name = name;
		}

        /// <summary>
        /// Sorts ascending by order, so a pair with order 1 comes before one with order 3. Equal
        /// orders fall back to String.Compare on the names. A null or non-pair argument throws.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int sortOrder;
            string objectName;
            sortOrder = ((PropertyOrderPair)obj)._order;
            if (sortOrder == _order)
            {
                objectName = ((PropertyOrderPair)obj)._name;
                return String.Compare(_name, objectName);
            }
            else if (sortOrder > _order)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
	}



}
