using System;

namespace MineVio
{
	/// <summary>
	/// delegate to define the callback function to notify a changed based
	/// control that the underlying data has changed
	/// </summary>
	internal delegate void ChangedEventHandler( object sender, System.EventArgs e );
}
