/*
 * Pairs a file name with its error message text as one value.
 */
namespace PackageUtility
{
	internal struct ErrorMessage
    {
        internal string filename;
        internal string errorMessage;
    }
}
