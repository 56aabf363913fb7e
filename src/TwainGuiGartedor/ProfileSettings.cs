/*
 * Holds one profile's scanner settings and keeps them in an XML file whose path is fixed at
 * construction. The constructor calls Load right away, so fields keep their defaults (0 or null)
 * when the file is missing or cannot be read. Save writes one root element with one child per
 * setting, and Load reads the same child names back. Copy moves every setting except the file path
 * from another instance. Load and Save log errors instead of throwing them.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>
	/// ProfileSettings is a representation of a specific profile loaded from file.
	/// </summary>
	public class ProfileSettings {
		private int    m_iAdfTimeout;          
		private int    m_iLowPowerModeTimeout;  
		private int    m_iMultifeedLength;
		private int    m_iAlarmVolume;

		private String m_strImageFile;
		private String m_strMultifeedSound;

		/// <summary>
		/// Set only by the constructor, so Save after Copy writes to this instance's own file.
		/// </summary>
		private String m_strFile; //file to load settings from on Load or to write to on Save
        private int m_iBatchCount; //# of images to batch
        private string m_strIATemplate;

		/// Constructor
		public ProfileSettings(string a_strFile) {
			m_strFile = a_strFile;

			Load();
		}

		public void Copy(ProfileSettings a_profilesettingsOther)
		{
			// The problem is logged first, then the exception goes to the caller.
			if (a_profilesettingsOther == null) {
				Log.WriteMessage("Null argument: a_profilesettingsOther");
				throw new ArgumentNullException();
			}			

			// The file path is not copied, so each instance keeps saving to its own file.
			AdfTimeout               = a_profilesettingsOther.AdfTimeout;
			ImageFile                = a_profilesettingsOther.ImageFile;
			LowPowerModeTimeout      = a_profilesettingsOther.LowPowerModeTimeout;
			MultifeedLength          = a_profilesettingsOther.MultifeedLength;
			MultifeedSound           = a_profilesettingsOther.MultifeedSound;
			BatchCount               = a_profilesettingsOther.BatchCount;
			IATemplate               = a_profilesettingsOther.IATemplate;
			AlarmVolume              = a_profilesettingsOther.AlarmVolume;
		}

		/// Save the Profile to a file
		public void Save() {
            // write the file out to an XML file
            try {
                // A bare file name gives an empty directory; CreateDirectory then throws, and the
                // catch below logs it without writing.
                String strDir = Path.GetDirectoryName(m_strFile);
                if (!System.IO.Directory.Exists(strDir)) {
                    System.IO.Directory.CreateDirectory(strDir);
                }

                // The file is overwritten each time, not appended to.
                StreamWriter streamwrite = new StreamWriter(m_strFile);

                streamwrite.WriteLine("<profileid>");

                // SecurityElement.Escape returns null for null, which writes an empty element;
                // Load skips empty elements, so a null string stays null after a round trip.
                streamwrite.WriteLine("\t<image>{0}</image>", System.Security.SecurityElement.Escape(m_strImageFile));
                streamwrite.WriteLine("\t<multifeedsound>{0}</multifeedsound>", System.Security.SecurityElement.Escape(m_strMultifeedSound));
                streamwrite.WriteLine("\t<lowpowermodetimeout>{0}</lowpowermodetimeout>", m_iLowPowerModeTimeout);
                streamwrite.WriteLine("\t<adftimeout>{0}</adftimeout>", m_iAdfTimeout);
                streamwrite.WriteLine("\t<multifeedlength>{0}</multifeedlength>", m_iMultifeedLength);
                streamwrite.WriteLine("\t<batchcount>{0}</batchcount>", m_iBatchCount);
                streamwrite.WriteLine("\t<iatemplate>{0}</iatemplate>", System.Security.SecurityElement.Escape(m_strIATemplate));
                streamwrite.WriteLine("\t<alarmvolume>{0}</alarmvolume>", m_iAlarmVolume);

                streamwrite.WriteLine("</profileid>");
                streamwrite.Close();
            } catch(Exception ex) {
                Log.WriteMessage("Fail to write to file: " + m_strFile);
                Log.WriteMessage(ex.Message);
            }
		}
		/// Load a Profile from a file
		public void Load() {
			// A missing file only writes a debug log, and all fields keep their current values.
			if (!System.IO.File.Exists(m_strFile)) {
				//no real error
				Log.WriteDebugMessage("Failed to load " + m_strFile);
				return;
			}

			String strXML = null;
			try {
				StreamReader sr = new StreamReader(m_strFile);
				strXML = sr.ReadToEnd();
				sr.Close();
			} catch (Exception ex) {
				Log.WriteMessage("Error reading file: " + m_strFile);
				Log.WriteDebugMessage(ex.Message);
				return;
			}

			// Parse reads the same text first, and its failures are logged on their own without
			// stopping the load below.
			Parse(strXML);

			try {
				// Load the XML document in memory
				XmlDocument xmldocument = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while parsing.
				xmldocument.XmlResolver = null;
				xmldocument.LoadXml(strXML);
				// FirstChild is the root element because Save writes no XML declaration or comment
				// before it.
				XmlNode xmlnodeCurrent = xmldocument.FirstChild;

 				for (XmlNode xmlnodeTemp = xmlnodeCurrent.FirstChild ;
					 xmlnodeTemp != null ;
					 xmlnodeTemp = xmlnodeTemp.NextSibling) {
					 
					if (xmlnodeTemp.InnerText == null) 
						continue;

					// Empty elements are skipped, so the matching field keeps its previous value
					// instead of becoming "" or failing to parse.
					if (xmlnodeTemp.InnerText == "")
						continue;

					String strInnerName = xmlnodeTemp.Name;
					switch(strInnerName) {
                        case "image":
                            m_strImageFile                 = xmlnodeTemp.InnerText;
                            break;
                        case "multifeedsound":
                            m_strMultifeedSound            = xmlnodeTemp.InnerText;
                            // If WINDIR is not set, String.Replace with a null replacement removes
                            // the token.
                            m_strMultifeedSound            = m_strMultifeedSound.Replace("%WINDIR%", Environment.GetEnvironmentVariable("WINDIR"));
                            break;
                        case "lowpowermodetimeout":
                            // A non-numeric value throws here, and the catch below ends the loop;
                            // for example, "abc" in adftimeout leaves every later element unread.
                            m_iLowPowerModeTimeout         = Int32.Parse(xmlnodeTemp.InnerText);
                            break;
                        case "adftimeout":
                            m_iAdfTimeout                  = Int32.Parse(xmlnodeTemp.InnerText);
                            break;
                        case "multifeedlength":
                            m_iMultifeedLength             = Int32.Parse(xmlnodeTemp.InnerText);
                            break;
                        case "batchcount":
                            m_iBatchCount                  = Int32.Parse(xmlnodeTemp.InnerText);
                            break;
                        case "iatemplate":
                            m_strIATemplate = xmlnodeTemp.InnerText;
                            break;
                        case "alarmvolume":
                            m_iAlarmVolume = Int32.Parse(xmlnodeTemp.InnerText);
                            break;
                    }
				}
			} catch (Exception ex) {
				Log.WriteMessage("Error parsing file: " + m_strFile);
				Log.WriteMessage(ex.Message);
			}
		}

		/// Parse the XML string into ValueItems
		private void Parse(string a_strXML) {
			// The flags record which parts of the current id/value/cameratype/windowtype group
			// have been seen.
			String strID = null;
			bool blID          = false;
			bool blValue       = false;
			bool blCamera      = false;
			bool blWindow      = false;
			ValueItem valueitem = new ValueItem();

			try {
				// Load the XML document in memory
				XmlDocument xmldocument = new XmlDocument();
				xmldocument.XmlResolver = null;
				xmldocument.LoadXml(a_strXML);
				
				XmlNode xmlnodeCurrent = xmldocument.FirstChild;

				for (XmlNode xmlnodeTemp = xmlnodeCurrent.FirstChild ;
					 xmlnodeTemp != null ;
					 xmlnodeTemp = xmlnodeTemp.NextSibling) {
					 
					 
					//Ignore nodes that have no value
					if (xmlnodeTemp.InnerText == null)
						continue;
					if (xmlnodeTemp.InnerText == "")
						continue;

					String strInnerName = xmlnodeTemp.Name;
					switch(strInnerName) {
						case "id":
							strID          = xmlnodeTemp.InnerText;
							blID           = true;
							break;
						case "value":
							valueitem.Value = xmlnodeTemp.InnerText;
							blValue         = true;
							break;
						case "cameratype":
							valueitem.Camera= xmlnodeTemp.InnerText;
							blCamera        = true;
							break;
						case "windowtype":
							valueitem.Window= xmlnodeTemp.InnerText;
							blWindow        = true;
							break;
					}
					
					// An item is complete only once all four parts have appeared in any order. The
					// value, camera and window flags are then reset but blID is not, so a
					// following group without its own id element reuses the last id.
					if (blID == true) { //only attempt to update valueitem once we've determined we've got an ID 
						if (blValue == true) {
							if (blCamera == true) {
								if (blWindow == true) {
									valueitem.ID = strID;
					
									blValue = false;
									blCamera = false;
									blWindow = false;
					
									// A fresh item starts so that the next group does not
									// overwrite the completed one.
									valueitem = new ValueItem();
								}
							}
						}
					}
				}
			} catch (Exception ex) {
				Log.WriteMessage("Error parsing file: " + m_strFile);
				Log.WriteMessage(ex.Message);
			}
		}

		//////////////////////////
		// Properties
		//////////////////////////

		/// value for adf "timeout" setting
		public int AdfTimeout {
			get {
				return m_iAdfTimeout;
			}
			set {
				m_iAdfTimeout = value;
			}
		}

		/// value for "Low Power Mode Timeout" setting
		public int LowPowerModeTimeout {
			get {
				return m_iLowPowerModeTimeout;
			}
			set {
				m_iLowPowerModeTimeout = value;
			}
	}
   
		/// value for "Multifeed Length" setting
		public int MultifeedLength {
			get {
				return m_iMultifeedLength;
			}
			set {
				m_iMultifeedLength = value;
			}
	}
   
		/// value for "Image" setting
		public String ImageFile {
			get {
				return m_strImageFile;
			}
			set {
				m_strImageFile = value;
			}
		}

		/// value for "Multifeed Sound" setting
        public String MultifeedSound
        {
			get {
				return m_strMultifeedSound;
			}
			set {
				m_strMultifeedSound = value;
			}
		}
    
        public string IATemplate {
            get {
                return m_strIATemplate;
            }
            set {
                m_strIATemplate = value;
            }
        }

        /// value for "BatchCount" setting
        public int BatchCount
        {
			get {
				return m_iBatchCount;
			}
			set {
				m_iBatchCount = value;
			}
	    }
   
	    /// value for "Alarm Volume" setting
        public int AlarmVolume
        {
			get {
				return m_iAlarmVolume;
			}
            set
            {
                // No range check is made; any int is stored and written as it is.
                m_iAlarmVolume = value;
            }
        }
    }//public class ProfileSettings
}//namespace Velneto.LorsaTix.TwainGuiGartedor
