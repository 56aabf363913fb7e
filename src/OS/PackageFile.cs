using System;
using System.IO;
using System.IO.Compression;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Packs a directory into one archive file (zip)
	/// </summary>
	public static class PackageFile
	{
		/// <summary>
		/// Packs every file under a directory, keeping the paths below it, and adds a version
		/// entry
		/// </summary>
		/// <param name="a_strPackagePath">the archive to write; an existing one is replaced</param>
		/// <param name="a_strDirectory">the directory to pack</param>
		/// <param name="a_blIncludeImages">false leaves image files out</param>
		/// <param name="a_strVersion">written into the entry version.txt</param>
		/// <returns>true when the archive was written</returns>
		public static bool PackageDirectory(string a_strPackagePath, string a_strDirectory, bool a_blIncludeImages, string a_strVersion)
		{
			try
			{
				string strRoot = Path.GetFullPath(a_strDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
				using (FileStream filestream = new FileStream(a_strPackagePath, FileMode.Create, FileAccess.Write))
				using (ZipArchive ziparchive = new ZipArchive(filestream, ZipArchiveMode.Create))
				{
					foreach (string strFile in Directory.GetFiles(strRoot, "*", SearchOption.AllDirectories))
					{
						if (!a_blIncludeImages && IsImage(strFile))
						{
							continue;
						}
						string strEntry = strFile.Substring(strRoot.Length).Replace(Path.DirectorySeparatorChar, '/');
						using (Stream streamEntry = ziparchive.CreateEntry(strEntry).Open())
						using (FileStream filestreamIn = File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							filestreamIn.CopyTo(streamEntry);
						}
					}
					using (StreamWriter streamwriter = new StreamWriter(ziparchive.CreateEntry("version.txt").Open()))
					{
						streamwriter.Write(a_strVersion);
					}
				}
				return true;
			}
			catch (Exception exception)
			{
				Log.WriteMessage("Failed to package " + a_strDirectory + ": " + exception.Message);
				return false;
			}
		}

		private static bool IsImage(string a_strFile)
		{
			switch (Path.GetExtension(a_strFile).ToLowerInvariant())
			{
				case ".bmp": case ".jpg": case ".jpeg": case ".png": case ".tif": case ".tiff": case ".gif":
					return true;
				default:
					return false;
			}
		}
	}
}
