using System;
using System.ComponentModel;

namespace BelraBex
{
	/// <summary>
	/// Base of the objects shown in the property grids (report properties, smart tags). It
	/// describes itself through GlobalizedPropertyDescriptor, so each property is shown under the
	/// localized name of its GlobalizedProperty resource.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class GlobalizedObject : ICustomTypeDescriptor
	{
		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// The object's own properties matching the attributes, each wrapped in a
		/// GlobalizedPropertyDescriptor.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
			PropertyDescriptorCollection globalizedProps = new PropertyDescriptorCollection(null);

			foreach (PropertyDescriptor oProp in baseProps)
			{
				globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
			}
			return globalizedProps;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}
	}

	/// <summary>
	/// Wraps a property descriptor and takes the display name, description and category from the
	/// property's GlobalizedPropertyAttribute, looked up in the string resources. A property
	/// without the attribute keeps the wrapped descriptor's texts.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class GlobalizedPropertyDescriptor : PropertyDescriptor
	{
		private PropertyDescriptor _basePropertyDescriptor;
		private GlobalizedPropertyAttribute _globalizedAttribute;

		public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
		{
			_basePropertyDescriptor = basePropertyDescriptor;
			_globalizedAttribute = (GlobalizedPropertyAttribute)basePropertyDescriptor.Attributes[typeof(GlobalizedPropertyAttribute)];
		}

		public override bool CanResetValue(object component)
		{
			return _basePropertyDescriptor.CanResetValue(component);
		}

		public override Type ComponentType
		{
			get { return _basePropertyDescriptor.ComponentType; }
		}

		public override string DisplayName
		{
			get
			{
				if (_globalizedAttribute != null && _globalizedAttribute.Name.Length > 0)
				{
					return Utils.GetEVRELOROfficeString(_globalizedAttribute.Name);
				}
				return _basePropertyDescriptor.DisplayName;
			}
		}

		public override string Description
		{
			get
			{
				if (_globalizedAttribute != null && _globalizedAttribute.Description.Length > 0)
				{
					return Utils.GetEVRELOROfficeString(_globalizedAttribute.Description);
				}
				return _basePropertyDescriptor.Description;
			}
		}

		public override string Category
		{
			get
			{
				if (_globalizedAttribute != null && _globalizedAttribute.Category.Length > 0)
				{
					return Utils.GetEVRELOROfficeString(_globalizedAttribute.Category);
				}
				return _basePropertyDescriptor.Category;
			}
		}

		public override object GetValue(object component)
		{
			return _basePropertyDescriptor.GetValue(component);
		}

		/// <summary>
		/// Read-only when the property is, or when its GlobalizedPropertyAttribute says so.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return _basePropertyDescriptor.IsReadOnly || (_globalizedAttribute != null && _globalizedAttribute.ReadOnly); }
		}

		public override string Name
		{
			get { return _basePropertyDescriptor.Name; }
		}

		public override Type PropertyType
		{
			get { return _basePropertyDescriptor.PropertyType; }
		}

		public override void ResetValue(object component)
		{
			_basePropertyDescriptor.ResetValue(component);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return _basePropertyDescriptor.ShouldSerializeValue(component);
		}

		public override void SetValue(object component, object value)
		{
			_basePropertyDescriptor.SetValue(component, value);
		}
	}
}
