namespace XmlProcessing
{
	/// <summary>
	/// Shared marker values for XML processing.
	/// </summary>
	internal struct Constants {
		/// <summary>
		/// Marks a value that is not set. A value of -1 can never be a real count or a real index.
		/// </summary>
		internal const int	UNDEFINED		= -1;
	}
}
