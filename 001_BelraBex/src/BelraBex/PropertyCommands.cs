using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace BelraBex
{
    /// <summary>
    /// Represents a verb item in the PropertyGrid.
    /// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[TypeConverter(typeof(PropertyCommandConverter))]
	public class PropertyCommand
	{
		private bool _ReadOnly = false;
        /// <summary>
        /// Name has no setter, so only the constructors can change this default.
        /// </summary>
        private string _Name = "Property Command";

        /// <summary>
        /// Gets the property name that appears in the PropertyGrid.
        /// </summary>
        [Category("Property Name")]
        public string Name
        {
            get { return this._Name; }
        }

        [Category("Visibility")]
        public bool ReadOnly
        {
            get { return this._ReadOnly; }
            set { this._ReadOnly = value; }
        }

        /// <summary>
        /// Base constructor.
        /// </summary>
		public PropertyCommand()
		{
		}

        /// <summary>
        /// Constructor with arguments passed in to set the Name property.
        /// </summary>
	    public PropertyCommand(string Name)
	    {
	        this._Name = Name;
	    }

	    /// <summary>
	    /// PropertyCommandConverter looks up exactly this (string, bool) constructor. Changing its
	    /// signature makes GetConstructor return null there.
	    /// </summary>
	    public PropertyCommand(string Name, bool ReadOnly)
	    {
            this._Name = Name;
            this._ReadOnly = ReadOnly;
	    }

        /// <summary>
        /// CommandComparer compares ToString results, so sorting and name lookups depend on this
        /// returning Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
	}

    /// <summary>
    /// Represents a list of custom verbs in the PropertyGrid.
    /// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PropertyCommands : CollectionBase
	{
        private CommandComparer _ComComp;
        public CommandComparer ComComp
        {
            get { if (_ComComp == null) _ComComp = new CommandComparer(); return _ComComp; }
        }

        /// <summary>
        /// Adds a new PropertyCommand to the collection.
        /// </summary>
        public int Add(PropertyCommand pc)
		{
			return this.InnerList.Add(pc);
		}

        public void AddRange(PropertyCommand[] pcs)
	    {   
	        this.InnerList.AddRange(pcs);
	    }

        public void Remove(PropertyCommand pc)
        {
            InnerList.Remove(pc);
        }

        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        public void Sort()
        {
            InnerList.Sort(ComComp);
        }
        public bool Contains(PropertyCommand pc)
        {
            return this.InnerList.Contains(pc);
        }
        public bool Contains(string Name)
        {
            return this[Name] != null;
        }
        /// <summary>
        /// Every lookup by name sorts the inner list, so positions used with this[int] or RemoveAt
        /// change after it.
        /// </summary>
        public PropertyCommand this[string Name]
        {
            get
            {
                InnerList.Sort(ComComp);
                // A string key works because the comparer compares both operands' ToString. If
                // names differ only in case, either entry may be returned.
                int i = InnerList.BinarySearch(Name, ComComp);
                return (i > -1) ? (PropertyCommand)this.InnerList[i] : null;

            }
        }
        /// <summary>
        /// The result is an index into the freshly sorted list; a negative value means no match.
        /// </summary>
        public int BinarySearch(PropertyCommand value)
        {
            InnerList.Sort(ComComp);
            return InnerList.BinarySearch(value, ComComp);
        }
        public PropertyCommand this[int index]
        {
            get {return (PropertyCommand) this.InnerList[index];}
            set {this.InnerList[index] = value;}
        }
	}

	internal	class PropertyCommandConverter :ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			if( destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) )
			{
				return true;
			}	
			return base.CanConvertTo (context, destType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo info, object value, Type destType)
		{
			if( destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) )
			{
				// The final true marks the description as complete: name and read-only flag are
				// enough to rebuild the command.
				return new InstanceDescriptor( typeof(PropertyCommand).GetConstructor(new Type[] {typeof(string),typeof(bool)}),new object[] { ((PropertyCommand)value).Name,((PropertyCommand)value).ReadOnly}, true );
			}	
			return base.ConvertTo (context, info, value, destType);
		}	
	}

    /// <summary>
    /// Compares two objects by their string representation, ignoring case.
    /// For a PropertyCommand this is its Name property, which is useful when
    /// searching a list of PropertyCommand objects by name.
    /// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CommandComparer : IComparer
    {
        int IComparer.Compare(object o1, object o2)
        {
            // Comparison ignores case, so "Run" and "run" sort and match as equal.
            return string.Compare(o1.ToString(), o2.ToString(), true);
        }
    }

}
