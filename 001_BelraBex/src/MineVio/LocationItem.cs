/*
 * Pairs a path with a folder ID that cannot change after construction; ToString returns only the
 * path, so list controls show the path.
 */
namespace MineVio
{
	class LocationItem
	{
		string _path;
		string _folderID;

		internal LocationItem(string path, string folderID)
		{
			_path = path;
			_folderID = folderID;
		}
		public override string ToString()
		{
			return _path;
		}
		internal string Path
		{
			get { return _path; }
		}
		internal string FolderID
		{
			get { return _folderID; }
		}
	}
}
