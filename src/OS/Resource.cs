/*
 * Reads a named raw data resource from a library file as bytes, and offers byte, bitmap and string
 * views of it. GetBitmap and GetStringData both call GetData and only convert what it returns, so
 * a null result is logged and passed straight through. On Windows, GetData loads the file as a
 * module and copies an RT_RCDATA resource out of it. Elsewhere it reads a table of fixed-size
 * records at the end of the file, checks a signature in the last record, and reads the bytes at
 * the offset and size recorded for the matching name. Most failures are logged and give null
 * rather than an exception.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS
{
/// <summary>
/// Class to manage resources.
/// </summary>
	public class Resource
	{
		// Private Class Members

		// XCode defined value
		private const int OS_RESOURCE_MAX_FOOTER	= 64;	// Max resources in the footer

		// OS Resource footer structure (matches XCode footer)
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct OsResourceFooter
		{
			/// <summary>
			/// The name is padded with null characters. Under the struct's default ANSI marshaling
			/// each of the 32 characters takes one byte, so with Pack=1 one record is 32 + 3 × 8 =
			/// 56 bytes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
			public char[] bName;				// Resource Text Identifier
			public Int64 llOffset;				// Offset into library
			public Int64 llSize;				// Size of resource in bytes
			public Int64 llFlags;				// Reserved
		}

/*----------------------------------------------------------------------------------------------*/
		// Win32 and OS functions

		[DllImport("kernel32.dll")]
		private static extern IntPtr LoadLibrary(
			string lpFileName
			);
		[DllImport("kernel32.dll")]
		private static extern bool FreeLibrary(
			IntPtr hModule
			);
		[DllImport("kernel32.dll")]
		private static extern IntPtr FindResource(
			IntPtr hModule,
			string lpName,
			int lpType
			);
		[DllImport("kernel32.dll")]
		private static extern int SizeofResource(
			IntPtr hModule,
			IntPtr hResInfo
			);
		[DllImport("kernel32.dll")]
		private static extern IntPtr LoadResource(
			IntPtr hModule,
			IntPtr hResInfo
			);

/*----------------------------------------------------------------------------------------------*/

		/// <summary>
		/// Load a resource and convert it to a .NET bitmap object
		/// </summary>
		/// <param name="a_strLibrary">Location of resource storage</param>
		/// <param name="a_strResourceName">Resource Name</param>
		/// <returns>A .Net Bitmap instance</returns>
		public static Bitmap GetBitmap(string a_strLibrary, string a_strResourceName)
		{
			Bitmap bmp = null;
			byte[] bytes = GetData(a_strLibrary, a_strResourceName);
			if (bytes == null)
			{
				Log.WriteDebugMessage(String.Concat("Failed to get data from resource ", a_strResourceName, " in library ", a_strLibrary));
			}
			else
			{
				// The MemoryStream is left open because GDI+ reads from the stream for the
				// bitmap's lifetime; image data it cannot parse makes this constructor throw to
				// the caller instead of returning null.
				bmp = new Bitmap(new MemoryStream(bytes));
				if (bmp == null)
				{
					Log.WriteMessage(String.Concat("Failed to create bitmap from resource ", a_strResourceName, " in library ", a_strLibrary));
				}
			}
			return bmp;
		}
		// -------------------------------------------------------------------------------------- //
		
		/// <summary>
		/// Load a resource and convert it to a .NET string object
		/// </summary>
		/// <param name="a_strLibrary">Location of resource storage</param>
		/// <param name="a_strResourceName">Resource Name</param>
		/// <returns>A .Net String instance</returns>
		public static string GetStringData(string a_strLibrary, string a_strResourceName)
		{
			string strData = null;
			byte[] bytes = GetData(a_strLibrary, a_strResourceName);
			if (bytes == null)
			{
				Log.WriteDebugMessage(String.Concat("Failed to get data from resource ", a_strResourceName, " in library ", a_strLibrary));
			}
			else
			{
				// Each byte is widened to one char with the same code, so byte 0x41 gives 'A'; no
				// multi-byte encoding is decoded.
				char[] chars = new char[bytes.Length];
				bytes.CopyTo(chars, 0);
				strData = new String(chars);
				if (strData == null)
				{
					Log.WriteMessage(String.Concat("Failed to create string from resource ", a_strResourceName, " in library ", a_strLibrary));
				}
			}
			return strData;
		}
		// -------------------------------------------------------------------------------------- //

		/// <summary>
		/// Load a resource into an array of bytes
		/// </summary>
		/// <param name="a_strLibrary">Location of resource storage</param>
		/// <param name="a_strResourceName">Resource Name</param>
		/// <returns>An array of bytes</returns>
		public static byte[] GetData(string a_strLibrary, string a_strResourceName)
		{
			byte[] block = null;

			// The platform is chosen from the OS version text rather than OsCfg, and any
			// non-Windows platform takes the footer path below.
			if (System.Environment.OSVersion.ToString().Contains("Microsoft Windows"))
			{
				// Get the resource for Win32

				IntPtr hResLib = System.IntPtr.Zero;
				try
				{
					hResLib = LoadLibrary(a_strLibrary);
					if (hResLib == System.IntPtr.Zero)
					{
						Log.WriteDebugMessage(String.Concat("Failed to load library: ", a_strLibrary));
					}
					else
					{
						IntPtr hResInfo = FindResource(hResLib, a_strResourceName, (int)WinResourceType.RT_RCDATA);
						if (hResInfo == System.IntPtr.Zero)
						{
							Log.WriteDebugMessage(String.Concat("Failed to find resource ", a_strResourceName, " in library ", a_strLibrary));
						}
						else
						{
							int iSize = SizeofResource(hResLib, hResInfo);
							IntPtr hResData = LoadResource(hResLib, hResInfo);
							// Both a positive size and a non-zero data pointer are needed;
							// otherwise block stays null.
							if ((iSize > 0) && (hResData != System.IntPtr.Zero))
							{
								block = new byte[iSize];
								// The data is copied into a managed array here because the pointer
								// from LoadResource belongs to the module, which is released by
								// FreeLibrary below.
								Marshal.Copy(hResData, block, 0, iSize);
							}
							else
							{
								Log.WriteDebugMessage(String.Concat("Failed to load resource ", a_strResourceName, " from library ", a_strLibrary));
							}
						}
					}
				}
				catch (Exception ex)
				{
					Log.WriteDebugMessage(String.Concat("Failed to load resource ", a_strResourceName, " from library ", a_strLibrary));
					Log.WriteDebugMessage(ex.Message);
				}
				// This is reached after success and after a caught exception alike, so the module
				// is released on every path where it was loaded.
				if (hResLib != System.IntPtr.Zero)
				{
					FreeLibrary(hResLib);
				}
			}
			else
			{
				// Get the bitmap resources for IOPS
				OsResourceFooter[] rscFooter = new OsResourceFooter[OS_RESOURCE_MAX_FOOTER];

				// Read the resource magic footer
				try
				{
					// The footer is the last 64 records of the file, which is 64 × 56 = 3584 bytes
					// counted back from the end. In a shorter file the seek throws, and the outer
					// catch turns that into a null result.
					FileStream stream = new FileStream(a_strLibrary, FileMode.Open, FileAccess.Read, FileShare.Read);

					// Calculate the footer starting location; seek to status area
					Int64 iLoc = stream.Seek(-(Marshal.SizeOf(typeof(OsResourceFooter)) * OS_RESOURCE_MAX_FOOTER), SeekOrigin.End);

					if( iLoc != (stream.Length - (Marshal.SizeOf(typeof(OsResourceFooter)) * OS_RESOURCE_MAX_FOOTER)) )
					{
						Log.WriteDebugMessage("Failed to seek to stream location");
						stream.Close();
						return null;
					}
			
					// Read the resource footer record
					BinaryReader reader = new BinaryReader(stream);
					int iRsrcOffset = 0;
					for (; iRsrcOffset < OS_RESOURCE_MAX_FOOTER; iRsrcOffset++)
					{
						// ReadBytes returns fewer bytes at end of stream instead of throwing, so a
						// short array means the footer is truncated.
						byte[] bytes = reader.ReadBytes(Marshal.SizeOf(typeof(OsResourceFooter)));
						if( bytes.Length != Marshal.SizeOf(typeof(OsResourceFooter)) )
						{
							Log.WriteDebugMessage("Read Failed! Requested: " + Marshal.SizeOf(typeof(OsResourceFooter)) + " Received: " + bytes.Length);

							reader.Close();
							return null;
						}
						// The buffer is pinned so its address can be passed to PtrToStructure, and
						// the handle is freed on both the success and the exception path.
						GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
						try
						{
							rscFooter[iRsrcOffset] = (OsResourceFooter)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(OsResourceFooter));
						}
						catch (Exception ex)
						{
							gch.Free();
							throw ex;
						}
						gch.Free();
					}
					reader.Close();

					// Check that we got the magic resource signature
					String strName = new String(rscFooter[OS_RESOURCE_MAX_FOOTER-1].bName);
					String strMagic = strName.Trim(new char[] {'\0'});
					if (strMagic.Trim(new char[] {'\0'}) != "@!@gartedor@!@")
					{
						Log.WriteDebugMessage("Magic Resource Record Not Found!");
					}
					else
					{
						// Search for the resource in the footer
						for (iRsrcOffset = 0; iRsrcOffset < OS_RESOURCE_MAX_FOOTER; iRsrcOffset++)
						{
							strName = new String(rscFooter[iRsrcOffset].bName);
							strMagic = strName.Trim(new char[] {'\0'});
							// Names match exactly and case-sensitively, after nulls and
							// surrounding white space are removed.
							if (strMagic.Trim() == a_strResourceName)
							{
								stream = new FileStream(a_strLibrary, FileMode.Open, FileAccess.Read, FileShare.Read);
								iLoc = stream.Seek(rscFooter[iRsrcOffset].llOffset, SeekOrigin.Begin);

								if( iLoc != rscFooter[iRsrcOffset].llOffset )
								{
									Log.WriteDebugMessage("Failed to seek to stream location");
									stream.Close();
									return null;
								}

								reader = new BinaryReader(stream);
								// The 64-bit size is cast to int for the read, and a short read
								// returns null.
								block = reader.ReadBytes((int)rscFooter[iRsrcOffset].llSize);
								if( block.Length != rscFooter[iRsrcOffset].llSize )
								{
									Log.WriteDebugMessage("Read Failed! Requested: " + Marshal.SizeOf(typeof(OsResourceFooter)) + " Received: " + block.Length);

									reader.Close();
									return null;
								}
								reader.Close();
							}
						}
						if (block == null)
						{
							Log.WriteDebugMessage(String.Concat("Failed to load resource ", a_strResourceName, " from library ", a_strLibrary));
						}
					}
				}
				catch (Exception ex)
				{
					Log.WriteDebugMessage(String.Concat("Failed to load resource ", a_strResourceName, " from library ", a_strLibrary));
					Log.WriteDebugMessage(ex.Message);
					return null;
				}
			}
			// The result is null on the failure paths; otherwise it is a new array that the caller
			// owns.
			return block;
		}
		// -------------------------------------------------------------------------------------- //

	}
}
