/*
 * Holds a locale's name and code as settable properties, and ToString returns the name, so the
 * object reads as that name when shown as text.
 */
namespace MineVio
{
	class LocaleInfo
	{ 
		public override string ToString() 
		{
			return _localeName;
		}

		string _localeName;
		string _localeCode;
		
		internal string LocaleName
		{
			get
			{
				return _localeName;
			}
			set
			{
				_localeName = value;
			}
		}
		internal string LocaleCode
		{
			get
			{
				return _localeCode;
			}
			set
			{
				_localeCode = value;
			}
		}
	}
}
