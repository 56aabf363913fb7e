using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace DriverStandIn
{
	/// <summary>
	/// The custom colour dropout (ECDO) requests: the default colours are the options of the
	/// ecdocolor setting; the custom colours are kept in memory, saved ones apart from those being
	/// edited (new, or changed and not saved yet). A single colour is "learned" from its outlines
	/// on the preview page (the most frequent colour in them other than white); a dropped preview
	/// is the page with the learned colours (of a multiple: of its singles) painted white. The saved
	/// colours are options of ecdocolor as well. Import and export read and write a plain text file
	/// the UI names.
	/// </summary>
	internal class Ecdo
	{
		#region public methods

		public Ecdo(SettingsTable a_settingstable) { m_table = a_settingstable; }

		/// <summary>The status of the reply to the request handled last, or null for the usual one</summary>
		public string Status;

		/// <summary>Handles an ECDO request, adding what it reports to a_list; false for other requests</summary>
		public bool Handle(Command a_command, List<Command> a_list)
		{
			Colour colour;
			switch (a_command.Name)
			{
			case "setvalue":
				if (Arg(a_command, "id") != "ecdocustomlearn") return false;
				m_strLearn = Arg(a_command, "value");
				break;
			case "getecdo":
				a_list.Add(Make("reportecdo", Defaults().SelectMany(astr => new[] { "ecdo", astr[0], "text", astr[1] })));
				break;
			case "getecdocustom":
				ReportCustom(a_list, null);
				break;
			case "ecdocustombegin":
			case "ecdocustomend":
				m_dictionaryWork.Clear();
				break;
			case "ecdocustomnew":
				int iNext = m_listSaved.Concat(m_dictionaryWork.Values).Select(c => int.Parse(c.Id.Substring(6))).DefaultIfEmpty(0).Max() + 1;
				colour = new Colour { Id = "custom" + iNext, Multiple = Arg(a_command, "ecdotype") == "multiple" };
				m_dictionaryWork[colour.Id] = colour;
				a_list.Add(Make("reportecdocustomnew", new[] { "ecdo", colour.Id }));
				break;
			case "ecdocustomsettingssingle":
			case "ecdocustomsettingsmultiple":
				colour = Find(Arg(a_command, "ecdo"));
				List<int> listOutline = new[] { "imageoffsetx", "imageoffsety", "imagewidth", "imageheight" }.SelectMany(str => Args(a_command, str)).Select(int.Parse).ToList();
				int iCount = listOutline.Count / 4;
				m_dictionaryWork[colour.Id] = new Colour { Id = colour.Id, Text = Arg(a_command, "text"), Multiple = colour.Multiple, Learned = colour.Learned, Tolerance = colour.Tolerance,
					Background = Arg(a_command, "containsbackground") ?? "false", Singles = Args(a_command, "ecdosingle"),
					Outlines = Enumerable.Range(0, iCount).Select(ii => new[] { listOutline[ii], listOutline[iCount + ii], listOutline[2 * iCount + ii], listOutline[3 * iCount + ii] }).ToList() };
				break;
			case "ecdocustomsave":
				colour = Find(Arg(a_command, "ecdo"));
				colour.Text = Arg(a_command, "text");
				m_dictionaryWork.Remove(colour.Id);
				m_listSaved.RemoveAll(c => c.Id == colour.Id);
				m_listSaved.Add(colour);
				break;
			case "ecdocustomrename":
				Find(Arg(a_command, "ecdo")).Text = Arg(a_command, "text");
				m_listSaved.ForEach(c => c.Text = (c.Id == Arg(a_command, "ecdo")) ? Arg(a_command, "text") : c.Text);
				break;
			case "ecdocustomdelete":
				colour = Find(Arg(a_command, "ecdo"));
				m_dictionaryWork.Remove(colour.Id);
				m_listSaved.RemoveAll(c => c.Id == colour.Id);
				break;
			case "ecdocustomreset":
				string strEcdo = Arg(a_command, "ecdo");
				if (strEcdo == "(none)") m_dictionaryWork.Clear();
				else if (m_dictionaryWork.Remove(strEcdo) && Find(strEcdo).Multiple) ReportCustom(a_list, strEcdo);
				break;
			case "ecdocustomexport":
				Export(Arg(a_command, "filename"));
				break;
			case "ecdocustomimport":
				Import(Arg(a_command, "filename"));
				break;
			default:
				return false;
			}
			if (new[] { "ecdocustomsave", "ecdocustomrename", "ecdocustomdelete", "ecdocustomimport" }.Contains(a_command.Name) && m_table.IsDefined("ecdocolor"))
			{
				// The saved colours changed: so did the ecdocolor options; a colour gone is no longer the one dropped.
				a_list.Add(Reports.Enum("ecdocolor", ColorOptions()));
				if (!ColorOptions().Any(astr => astr[0] == m_table.Get("ecdocolor"))) m_table.Set("ecdocolor", "none");
				a_list.Add(Reports.Values("reportvalues", new[] { m_table.ItemOf("ecdocolor") }));
			}
			return true;
		}

		/// <summary>The ecdocolor options: the table's (none and the default colours) and the saved custom colours</summary>
		public List<string[]> ColorOptions() { return m_table["ecdocolor"].Options.Concat(m_listSaved.Select(c => new[] { c.Id, c.Text })).ToList(); }

		/// <summary>
		/// Learns the variability of the colour being learned (ecdocustomlearn): its learned colour
		/// is matched more loosely from now on
		/// </summary>
		public void LearnVariability()
		{
			Colour colour = m_listSaved.FirstOrDefault(c => c.Id == m_strLearn && !c.Multiple && c.Learned != null);
			if (colour == null) Status = "fail";
			else colour.Tolerance += 40;
		}

		/// <summary>
		/// The preview page a_abPng drawn at a_iDpi, with the colours of a_strEcdo dropped; while
		/// ecdocustomlearn names a single colour, it is learned from the page first (status fail
		/// when its outlines hold nothing but white)
		/// </summary>
		public byte[] Drop(byte[] a_abPng, string a_strEcdo, int a_iDpi)
		{
			Colour colourLearn = Find(m_strLearn);
			if ((a_strEcdo == null || a_strEcdo == "(none)") && colourLearn == null) return a_abPng;
			using (Bitmap bitmap = new Bitmap(new MemoryStream(a_abPng)))
			{
				Rectangle rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				BitmapData bitmapdata = bitmap.LockBits(rectangle, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
				byte[] ab = new byte[bitmapdata.Stride * bitmap.Height];
				Marshal.Copy(bitmapdata.Scan0, ab, 0, ab.Length);
				if (colourLearn != null && !colourLearn.Multiple)
				{
					colourLearn.Learned = colourLearn.Outlines.SelectMany(ai => Pixels(ai, a_iDpi, bitmapdata, rectangle)).Select(ii => Color.FromArgb(ab[ii + 2], ab[ii + 1], ab[ii]).ToArgb())
						.Where(i => i != Color.White.ToArgb()).GroupBy(i => i).OrderByDescending(group => group.Count()).Select(group => (int?)group.Key).FirstOrDefault();
					Status = (colourLearn.Learned == null) ? "fail" : null;
				}
				List<int[]> listDrop = Dropped(a_strEcdo).ToList();
				foreach (int[] ai in listDrop)
				{
					for (int ii = 0; ii + 2 < ab.Length; ii += 3)
					{
						if (Math.Abs(ab[ii + 2] - ai[0]) + Math.Abs(ab[ii + 1] - ai[1]) + Math.Abs(ab[ii] - ai[2]) <= ai[3]) ab[ii] = ab[ii + 1] = ab[ii + 2] = 255;
					}
				}
				Marshal.Copy(ab, 0, bitmapdata.Scan0, ab.Length);
				bitmap.UnlockBits(bitmapdata);
				if (listDrop.Count == 0) return a_abPng;
				using (MemoryStream memorystream = new MemoryStream())
				{
					bitmap.Save(memorystream, ImageFormat.Png);
					return memorystream.ToArray();
				}
			}
		}
		#endregion public methods

		#region private methods

		/// <summary>The default colours (id, text): the ecdocolor options but "none"</summary>
		private IEnumerable<string[]> Defaults() { return m_table.IsDefined("ecdocolor") ? m_table["ecdocolor"].Options.Where(astr => astr[0] != "none") : new string[0][]; }

		/// <summary>
		/// reportecdocustomsingle (only when a saved single colour exists) and
		/// reportecdocustommultiple of the saved colours; a_strFirst, if given, is reported first
		/// </summary>
		private void ReportCustom(List<Command> a_list, string a_strFirst)
		{
			List<Colour> list = m_listSaved.OrderBy(c => c.Id != a_strFirst).ToList();
			if (a_strFirst == null && list.Any(c => !c.Multiple && c.Outlines.Count > 0))
			{
				a_list.Add(Make("reportecdocustomsingle", list.Where(c => !c.Multiple && c.Outlines.Count > 0).SelectMany(c => new[] { "ecdo", c.Id, "text", c.Text, "containsbackground", c.Background }
					.Concat(c.Outlines.SelectMany(ai => new[] { "imageoffsetx", ai[0].ToString(), "imageoffsety", ai[1].ToString(), "imagewidth", ai[2].ToString(), "imageheight", ai[3].ToString() })))));
			}
			a_list.Add(Make("reportecdocustommultiple", list.Where(c => c.Multiple).SelectMany(c => new[] { "ecdo", c.Id, "text", c.Text }.Concat(c.Singles.SelectMany(str => new[] { "ecdosingle", str })))));
		}

		/// <summary>The colours (r, g, b, tolerance) a_strEcdo drops: a default colour by its name, a single's learned one, a multiple's of its singles</summary>
		private IEnumerable<int[]> Dropped(string a_strEcdo)
		{
			Colour colour = Find(a_strEcdo);
			Color color = (colour == null) ? Color.FromName(a_strEcdo) : Color.FromArgb(colour.Learned ?? 0);
			if (colour != null && colour.Multiple) return colour.Singles.Where(str => str != a_strEcdo).SelectMany(Dropped);
			if ((colour == null && !color.IsKnownColor) || (colour != null && colour.Learned == null)) return new int[0][];
			return new[] { new int[] { color.R, color.G, color.B, (colour == null) ? 60 : colour.Tolerance } };
		}

		/// <summary>The byte offsets of the pixels of an outline (1/1200 inch) on the page</summary>
		private static IEnumerable<int> Pixels(int[] a_aiOutline, int a_iDpi, BitmapData a_bitmapdata, Rectangle a_rectangle)
		{
			Func<int, int> px = (i1200) => (int)((long)i1200 * a_iDpi / 1200);
			Rectangle rectangle = Rectangle.Intersect(a_rectangle, new Rectangle(px(a_aiOutline[0]), px(a_aiOutline[1]), px(a_aiOutline[2]), px(a_aiOutline[3])));
			return Enumerable.Range(rectangle.Top, rectangle.Height).SelectMany(iY => Enumerable.Range(rectangle.Left, rectangle.Width).Select(iX => iY * a_bitmapdata.Stride + 3 * iX));
		}

		/// <summary>The colour being edited, else the saved one, else null</summary>
		private Colour Find(string a_strEcdo)
		{
			Colour colour;
			return m_dictionaryWork.TryGetValue(a_strEcdo ?? "", out colour) ? colour : m_listSaved.FirstOrDefault(c => c.Id == a_strEcdo);
		}

		/// <summary>Writes the saved colours, one a line: "hipecdopg" first (status filecreatefailed when the file can't be written)</summary>
		private void Export(string a_strFilename)
		{
			IEnumerable<string> lines = new[] { "hipecdopg" }.Concat(m_listSaved.Select(c => string.Join("\t", c.Id, c.Multiple ? "multiple" : "single", c.Text, c.Background,
				string.Join(";", c.Outlines.Select(ai => string.Join(",", ai))), string.Join(",", c.Singles), c.Learned.HasValue ? c.Learned.ToString() : "", c.Tolerance)));
			try { File.WriteAllLines(a_strFilename, lines); }
			catch (Exception) { Status = "filecreatefailed"; }
		}

		/// <summary>Replaces all custom colours by those of an exported file (status fileinvalid when it can't be read)</summary>
		private void Import(string a_strFilename)
		{
			try
			{
				string[] astrLines = File.ReadAllLines(a_strFilename);
				if (astrLines.Length == 0 || astrLines[0] != "hipecdopg") throw new InvalidDataException();
				List<Colour> list = astrLines.Skip(1).Select(str => str.Split('\t')).Select(astr => new Colour { Id = astr[0], Multiple = astr[1] == "multiple", Text = astr[2], Background = astr[3],
					Outlines = astr[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(strOutline => strOutline.Split(',').Select(int.Parse).ToArray()).ToList(),
					Singles = astr[5].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(), Learned = (astr[6] == "") ? (int?)null : int.Parse(astr[6]), Tolerance = int.Parse(astr[7]) }).ToList();
				m_listSaved.Clear();
				m_listSaved.AddRange(list);
				m_dictionaryWork.Clear();
			}
			catch (Exception) { Status = "fileinvalid"; }
		}

		private static Command Make(string a_strName, IEnumerable<string> a_nameValues)
		{
			string[] astr = a_nameValues.ToArray();
			ArrayList arraylist = new ArrayList();
			for (int ii = 0; ii < astr.Length; ii += 2) arraylist.Add(new Argument(astr[ii], astr[ii + 1]));
			return new Command(a_strName, arraylist);
		}

		private static string Arg(Command a_command, string a_strName) { return Args(a_command, a_strName).FirstOrDefault(); }
		private static List<string> Args(Command a_command, string a_strName) { return a_command.Arguments.Cast<Argument>().Where(argument => argument.Name == a_strName).Select(argument => argument.Value).ToList(); }
		#endregion private methods

		#region private data

		/// <summary>A custom colour; Learned is an ARGB value</summary>
		private class Colour { public string Id, Text, Background = "false"; public bool Multiple; public List<int[]> Outlines = new List<int[]>(); public List<string> Singles = new List<string>(); public int? Learned; public int Tolerance = 60; }

		private readonly SettingsTable m_table;
		private readonly List<Colour> m_listSaved = new List<Colour>();
		private readonly Dictionary<string, Colour> m_dictionaryWork = new Dictionary<string, Colour>();
		private string m_strLearn = "(none)";
		#endregion private data
	}
}
