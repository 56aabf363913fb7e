/*
 * Keeps the profile tree view, the saved profile order file and the per-profile settings files in
 * step with the profile list the driver reports. ReportProfilesDirectory supplies
 * m_strProfilesDirectory, which ReportProfiles uses to build profileorder.xml and every writable
 * settings path. ReportProfiles first compares the reported list with m_arraylistProfiles and
 * returns early when nothing changed and no save is pending. Otherwise it drops order entries and
 * files for vanished profiles, creates files for new ones from m_profilesettingsUnknown, saves the
 * order, and then rebuilds the settings list, tree nodes and image list in that order. ReportRange
 * records the Disable value of three range items.
 */
namespace Velneto.LorsaTix.TwainGuiGartedor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Reflection;

    using Velneto.LorsaTix.OS;
    using Velneto.LorsaTix.OS.Logging;
    using Velneto.LorsaTix.OS.XmlTaskInterface;

    using Velneto.LorsaTix.UI;
    using Velneto.LorsaTix.UI.DriverForms;

	public partial class MainForm : DriverFormMain
	{
		/// <summary>
		/// Throws ArgumentException when Profiles is null, but only after the base call has run.
		/// The "unknown" id is a placeholder throughout this method: it is skipped when copying,
		/// never given a file, never put in the order and never shown in the tree.
		/// </summary>
		protected override void ReportProfiles(ReportProfilesArgs a_reportprofilesargs)
		{
		    bool blNoChange = true;
			base.ReportProfiles(a_reportprofilesargs);

            if (a_reportprofilesargs.Profiles == null)
            {
                Log.WriteMessage("a_reportprofilesargs.Profiles is null");
                throw new ArgumentException();
            }

            // The order is loaded once, from profileorder.xml, on the first report. Any "unknown"
            // entry is stripped so it never takes a slot in the order.
            if (m_profileorder == null)
            {
                String strProfileOrderFilename = OsFile.PathAppend(m_strProfilesDirectory, "profileorder.xml");

                m_profileorder                 = new ProfileOrder(strProfileOrderFilename);

                if (m_profileorder.Profiles.Contains("unknown"))
                {
                    m_profileorder.Profiles.Remove("unknown");
                }
            }

            // The change test runs in both directions. This first pass flags any reported profile,
            // other than "unknown", that the current list lacks.
            blNoChange = true;
            foreach (Profile oProfile in a_reportprofilesargs.Profiles)
            {
                if (oProfile.Id != "unknown")
                {
                    if (!m_arraylistProfiles.Contains(oProfile))
                    {
                        // It doesn't exist in existing list
                        blNoChange = false;
                        break;
                    }
                }
            }

			// Test to see if it really changed
		    if (blNoChange)
		    {
                // This second pass catches removals. For example, with a current list of {A, B}
                // and a report of {A}, the first pass finds nothing but this pass finds B missing
                // and marks a change.
                foreach (Profile oProfile in m_arraylistProfiles)
				{
                    if (!a_reportprofilesargs.Profiles.Contains(oProfile))
					{
                        // new list doesn't exist in current list
                        blNoChange = false;
                        break;
					}
				}
			}

            // SC-674
            if (blNoChange && m_strProfileWeAreSaving == null)
            {
                // don't worry about order because that is kept in the XML file
                return;
            }


            // Copy the parameter profile list
            m_arraylistProfiles.Clear();

            foreach (Profile oProfile in a_reportprofilesargs.Profiles)
            {
                if (oProfile.Id == "unknown")
                {
                    // don't do anything with this
                    continue;
                }

                m_arraylistProfiles.Add(oProfile);
            }
            if (m_arraylistProfiles.Count == 0)
            {
                // No shortcut is left: nothing is known any more
                m_profileLastKnown = new Profile();
            }

            // This is reached with blNoChange still true only when a save is pending, so the saved
            // profile already existed. It is matched by display text, and its settings are
            // overwritten from m_profilesettingsUnknown and saved. The index is the id's position
            // in m_profileorder, used against m_arraylistProfileSettings as the previous rebuild
            // below left it.
            if (blNoChange && m_strProfileWeAreSaving != null)
            {
                // Must find the profile that we just saved
                foreach (Profile oProfile in a_reportprofilesargs.Profiles)
                {
                    if (m_strProfileWeAreSaving == oProfile.Text)
                    {
                        ProfileSettings oProfileSettings = m_arraylistProfileSettings[m_profileorder.Profiles.IndexOf(oProfile.Id)] as ProfileSettings;

                        oProfileSettings.Copy(m_profilesettingsUnknown);
                        oProfileSettings.Save();
                        break;
                    }
                }
            }
            // Cleared here so a pending save is handled once, whether or not a matching profile
            // was found.
            m_strProfileWeAreSaving = null;

            // Remove profiles that no longer exist and their associated file
            ArrayList arrayListProfiles = new ArrayList(m_profileorder.Profiles);
            // Walks a copy because entries are removed from m_profileorder.Profiles inside the
            // loop, so the removals don't alter the sequence being enumerated.
            foreach (String strProfile in arrayListProfiles)
            {
                bool blFound = false;
                foreach (Profile oProfile in a_reportprofilesargs.Profiles)
                {
                    if (strProfile == oProfile.Id)
                    {
                        blFound = true;
                        break;
                    }
                }

                if (!blFound)
                {
                    // Take it out of the list
                    m_profileorder.Profiles.Remove(strProfile);

                    // Remove the associated file
                    File.Delete(OsFile.PathAppend(m_strProfilesDirectory, strProfile + ".xml"));
                }
            }

            // Add new profiles - Do this second in case something that was removed got readded
            foreach (Profile oProfile in a_reportprofilesargs.Profiles)
            {
                if (oProfile.Id == "unknown")
                {
                    continue;
                }

                // New ids are appended at the end, so the existing order is kept and newcomers
                // show last. Read-only profiles get an order slot but no file in the profiles
                // directory, because their settings are read from the assembly directory during
                // the rebuild.
                if (!m_profileorder.Profiles.Contains(oProfile.Id))
                {
                    ProfileSettings oProfileSettings;
                    String strProfileSettingsFilename;

                    // Add it to the list
                    m_profileorder.Profiles.Add(oProfile.Id);

                    // Not on read-only location
                    if (!oProfile.ReadOnly)
                    {
                        // Create the file
                        strProfileSettingsFilename = OsFile.PathAppend(m_strProfilesDirectory, oProfile.Id + ".xml");
                        oProfileSettings = new ProfileSettings(strProfileSettingsFilename);
                        oProfileSettings.Copy(m_profilesettingsUnknown);
                        oProfileSettings.Save();
                    }
                }
            }

            // Save the new order
            m_profileorder.Save();

            // Update the UI
            m_arraylistProfileSettings = new ArrayList();
            // The settings list, the nodes and the image list are all replaced together, so each
            // node's image index lines up with the new image list.
            m_treeviewProfiles.Nodes.Clear();

            {
                // Dispose older ImageList
                ImageList imagelist = m_treeviewProfiles.ImageList;

                // The old list is swapped out before its images are disposed, so the tree never
                // refers to disposed images.
                m_treeviewProfiles.ImageList = new ImageList();
                m_treeviewProfiles.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                m_treeviewProfiles.ImageList.ImageSize = new Size(24, 24);

                if (imagelist != null && imagelist.Images != null)
                {
                    foreach (Image image in imagelist.Images)
                    {
                        if (image != null)
                        {
                            image.Dispose();
                        }
                    }
                }
            }


            // Counts only the images actually added, and it is the image index given to each new
            // node.
            int iImageIndex = 0;
            {
                string strAssemblyDirectory = Assembly.GetExecutingAssembly().Location;
                strAssemblyDirectory = Path.GetDirectoryName(strAssemblyDirectory);

                // The outer loop follows m_profileorder, so nodes appear in the saved order. Ids
                // with no reported profile produce no node.
                foreach (String strProfile in m_profileorder.Profiles)
                {
                    foreach (Profile oProfile in a_reportprofilesargs.Profiles)
                    {
                        if (oProfile.Id == "unknown")
                        {
                            continue;
                        }

                        if (strProfile == oProfile.Id)
                        {
                            ProfileSettings oProfileSettings;
                            if (oProfile.ReadOnly)
                            {
                                String strProfileSettingsFilename = OsFile.PathAppend(strAssemblyDirectory, "profiles");
                                strProfileSettingsFilename = OsFile.PathAppend(strProfileSettingsFilename, m_strModelName);
                                strProfileSettingsFilename = OsFile.PathAppend(strProfileSettingsFilename, oProfile.Id + ".xml");
                                oProfileSettings           = new ProfileSettings(strProfileSettingsFilename);

                                // We can't trust the directory that the profile thinks it's in because this is CAB
                                String strNoCab = OsFile.PathAppend(strAssemblyDirectory, "profiles");
                                strNoCab = OsFile.PathAppend(strNoCab, m_strModelName);
                                // The stored ImageFile is combined onto that same profiles\<model>
                                // directory rather than used as it stands.
                                oProfileSettings.ImageFile = OsFile.PathAppend(strNoCab, oProfileSettings.ImageFile);
                                Log.WriteDebugMessage("ImageFile: " + oProfileSettings.ImageFile);
                            }
                            else
                            {
                                String strProfileSettingsFilename = OsFile.PathAppend(m_strProfilesDirectory, oProfile.Id + ".xml");
                                oProfileSettings                  = new ProfileSettings(strProfileSettingsFilename);
                            }

                            m_arraylistProfileSettings.Add(oProfileSettings);

                            Image image = null;
                            // A missing file or a load exception is only logged and leaves image
                            // null, so one bad image does not stop the rebuild.
                            try
                            {
                                if (File.Exists(oProfileSettings.ImageFile))
                                {
                                    image = Image.FromFile(oProfileSettings.ImageFile);
                                }
                                else
                                {
                                    Log.WriteMessage("Profile image does not exist: " + oProfileSettings.ImageFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.WriteMessage("Failed to load profile image: " + oProfileSettings.ImageFile);
                                Log.WriteDebugMessage(ex.Message);
                            }

                            // The node is added before the image check, so a profile without an
                            // image still appears in the tree.
                            m_treeviewProfiles.Nodes.Add(oProfile.Value, oProfile.Text, iImageIndex, iImageIndex);
                            // Without an image, iImageIndex is not advanced, so the next image
                            // added takes the index this node was given.
                            if (image == null)
                            {
                                break;
                            }

                            // Now add an image
                            m_treeviewProfiles.ImageList.Images.Add(image);
                            iImageIndex++; 

                            // Ends the inner search once the id has matched, moving on to the next
                            // id in the order.
                            break;
                        }
                    }
                }


                // The move buttons are enabled only while the tree holds at least one node.
                m_driverbuttonProfileMoveUp.Enabled = (m_treeviewProfiles.Nodes.Count != 0);
                m_driverbuttonProfileMoveDown.Enabled = (m_treeviewProfiles.Nodes.Count != 0);
			}
		}


		/// <summary>
		/// Null arguments are logged and throw ArgumentNullException. Otherwise the method only
		/// stores the directory that later ReportProfiles calls use for every writable profile
		/// file.
		/// </summary>
		protected override void ReportProfilesDirectory(ReportProfilesDirectoryArgs a_reportprofilesdirectoryargs)
		{
            if (a_reportprofilesdirectoryargs == null)
			{
                Log.WriteMessage("Null argument: a_reportprofilesdirectoryargs");
				throw new ArgumentNullException();
			}

            m_strProfilesDirectory = a_reportprofilesdirectoryargs.Directory;
		}

		/// <summary>
		/// After the base handling, stores the Disable value for three known range ids. Any other
		/// id is ignored.
		/// </summary>
		protected override void ReportRange(ReportRangeArgs a_reportrangeargs)
		{
			base.ReportRange(a_reportrangeargs);

            switch ( a_reportrangeargs.RangeItem.ID )
			{
			case ("lowpowermodetimeout"):
                m_lDisableLowPowerModeTimeout = a_reportrangeargs.RangeItem.Disable;
				break;

			case ("adftimeout"):
                m_lDisableAdfTimeout = a_reportrangeargs.RangeItem.Disable;
				break;

			// The multifeed length range additionally sets m_blUpdateDisplayFactors, flagging the
			// display factors for an update.
			case ("multifeedlength"):
                m_lDisableMultifeedLength = a_reportrangeargs.RangeItem.Disable;
                m_blUpdateDisplayFactors = true;
				break;
			}

		}
	}
}
