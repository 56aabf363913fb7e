/*
 * Keeps an ordered list of profile ID strings and stores it as a small XML file with one id
 * element per entry. The constructor records the path and loads at once. Profiles returns the live
 * list, so callers reorder it in place and then call Save to write it back.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>
	/// Stores profile ordering information.
	/// </summary>
	public class ProfileOrder
	{
		private ArrayList m_arraylistProfilesOrderId;
		private string m_strFile;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="a_strFile">File name including path.</param>
		public ProfileOrder(string a_strFile)
		{
			m_strFile = a_strFile;
			Load();
		}

		/// <summary>
		/// Load the file.
		/// </summary>
		public void Load()
		{
			// The list is replaced before any check, so a missing, unreadable or malformed file
			// leaves an empty list rather than a stale one.
			m_arraylistProfilesOrderId = new ArrayList();

			if (!File.Exists(m_strFile))
			{
				Log.WriteDebugMessage("Failed to load " + m_strFile);
				return;
			}

			string strText = null;
			try
			{
				StreamReader streamreader = new StreamReader(m_strFile);
				strText = streamreader.ReadToEnd();
				streamreader.Close();
			}
			catch (Exception e)
			{
				Log.WriteMessage("Error reading file: " + m_strFile);
				Log.WriteDebugMessage(e.Message);
				return;
			}

			try
			{
				XmlDocument xmldocument = new XmlDocument();
				xmldocument.XmlResolver = null;
				xmldocument.LoadXml(strText);

				// The root is taken as the document's first child; Save writes no XML declaration,
				// so in its files this is the profileorder element. An empty document throws on
				// the next line and is caught below.
				XmlNode xmlnode = xmldocument.FirstChild;
				XmlNode xmlnodeChild = xmlnode.FirstChild;
				while (null != xmlnodeChild)
				{
					m_arraylistProfilesOrderId.Add(xmlnodeChild.InnerText);

					xmlnodeChild = xmlnodeChild.NextSibling;
				}
			}
			catch (Exception e)
			{
				Log.WriteMessage("Error parsing file: " + m_strFile);
				Log.WriteMessage(e.Message);
			}
		}

		/// <summary>
		/// Save the file.
		/// </summary>
		public void Save()
		{
			try
			{
				// The folder is created if needed, so the first save works on a fresh install
				// path.
				string strDirectory = Path.GetDirectoryName(m_strFile);
				if (!Directory.Exists(strDirectory))
				{
					Directory.CreateDirectory(strDirectory);
				}

				StreamWriter streamwriter = new StreamWriter(m_strFile);
				streamwriter.WriteLine("<profileorder>");

				foreach (string strID in m_arraylistProfilesOrderId)
				{
					// Escaping keeps IDs with markup characters well-formed, and Load's InnerText
					// turns them back: "A&B" is written as "A&amp;B" and read back as "A&B".
					streamwriter.WriteLine("\t<id>{0}</id>", System.Security.SecurityElement.Escape(strID));
				}

				streamwriter.WriteLine("</profileorder>");

				streamwriter.Close();
			}
			catch (Exception e)
			{
				Log.WriteMessage("Fail to write profile order to file: " + m_strFile);
				Log.WriteMessage(e.Message);
			}
		}

		/// <summary>Array list of profile IDs.</summary>
		public System.Collections.ArrayList Profiles
		{
			get { return (m_arraylistProfilesOrderId); }
		}
	}
}
