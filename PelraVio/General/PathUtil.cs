namespace PelraVio.General
{
	public static class PathUtil
	{
		/// <summary>
		/// The last segment of a path or address, without its query.
		/// </summary>
		public static string GetFileName(string link)
		{
			string path = link.Split('?', '#')[0];
			return path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
		}
	}
}
