using System;
using System.IO;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Path helpers that work the same on every platform
	/// </summary>
	public static class OsFile
	{
		/// <summary>
		/// Appends a part to a path, with one separator between them
		/// </summary>
		/// <param name="a_strPath">the path</param>
		/// <param name="a_strAppend">the part to append</param>
		/// <returns>the joined path</returns>
		public static string PathAppend(string a_strPath, string a_strAppend)
		{
			return Path.Combine(PathSet(a_strPath), PathSet(a_strAppend).TrimStart(Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// Puts a path into this platform's form: environment variables expanded and both kinds
		/// of separator turned into this platform's one
		/// </summary>
		/// <param name="a_strPath">the path</param>
		/// <returns>the path in this platform's form</returns>
		public static string PathSet(string a_strPath)
		{
			string strPath = Environment.ExpandEnvironmentVariables(a_strPath);
			return strPath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Gets the last part of a path (a file or the innermost folder)
		/// </summary>
		/// <param name="a_strPath">the path</param>
		/// <returns>its last part</returns>
		public static string PathSplit(string a_strPath)
		{
			return Path.GetFileName(PathSet(a_strPath).TrimEnd(Path.DirectorySeparatorChar));
		}
	}
}
