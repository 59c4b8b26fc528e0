namespace MineVio
{
	/// <summary>
	/// Names the general icons of the main dialog's small image list (_imageListSmall), the list
	/// that the folder tree, the details lists and the status bar share. The numbers are positions
	/// in that list and follow MozartDialog's EnumSmallIcons, so both name the same images.
	/// </summary>
	internal class MainDialogIcons
	{
		/// <summary>
		/// Positions of the general icons in the small image list.
		/// </summary>
		internal enum EnumMainDialogIcons : int
		{
			/// <summary>A closed folder (ICO_FOLDER).</summary>
			CLOSED_FOLDER = 0,
			/// <summary>A hidden closed folder (ICO_FOLDER_HIDDEN).</summary>
			CLOSED_FOLDER_HIDDEN = 1,
			/// <summary>An open folder, the selected image of a folder node (ICO_FOLDER_OPEN).</summary>
			OPEN_FOLDER = 54,
			/// <summary>A hidden open folder (ICO_FOLDER_OPEN_HIDDEN).</summary>
			OPEN_FOLDER_HIDDEN = 55,
			/// <summary>The wait icon, shown by the placeholder node while a folder's contents load (ICO_WAIT).</summary>
			UPDATING_FOLDER = 77,
			/// <summary>A project whose session is valid (ICO_PROJECT_CONNECTED).</summary>
			CONNECTED_PROJECT = 90,
			/// <summary>A project without a valid session (ICO_PROJECT_NOT_CONNECTED).</summary>
			DISCONNECTED_PROJECT = 91
		}
	}
}
