using System;
using System.Collections;
using System.ComponentModel;

namespace BelraBex
{
	/// <summary>
	/// Type converter that lists an object's properties in the order of their
	/// PropertyOrderAttribute (lowest first, ties by name); properties without the attribute take
	/// order 0.
	/// </summary>
	public class PropertySorter : ExpandableObjectConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
			ArrayList orderedProperties = new ArrayList();

			foreach (PropertyDescriptor pd in pdc)
			{
				PropertyOrderAttribute orderAttribute = (PropertyOrderAttribute)pd.Attributes[typeof(PropertyOrderAttribute)];
				orderedProperties.Add(new PropertyOrderPair(pd.Name, orderAttribute != null ? orderAttribute.Order : 0));
			}

			orderedProperties.Sort();

			string[] propertyNames = new string[orderedProperties.Count];
			for (int i = 0; i < orderedProperties.Count; i++)
			{
				propertyNames[i] = ((PropertyOrderPair)orderedProperties[i]).Name;
			}

			return pdc.Sort(propertyNames);
		}
	}
}
