/*
 * Numbers three style-sharing scopes from 1, so the default value 0 matches no member.
 */
using System.Windows.Forms;

namespace StyleManagementTools
{
	public enum EnumShareStyles
	{
		STYLE_SHARING_WORKBOOK = 1,
		STYLE_SHARING_GROUP = 2,
		STYLE_SHARING_REPORT = 3,
	};
}
