/*
 * Manages the scan driver's profiles from the main window: prompting to save changed settings, and
 * saving, renaming, deleting, reordering and selecting profiles. It also keeps the input-document
 * pictures in step with the paper side. Three collections must stay parallel to the tree view's
 * nodes: m_profileorder.Profiles holds ids in display order, m_arraylistProfileSettings holds the
 * settings at the same positions, and m_arraylistProfiles is searched by id or text. Changes reach
 * the driver through SetValue or ProfileDelete, whose task id is kept in m_lTaskUpdateProfile and
 * m_lTaskUpdateImages. m_blReorderingProfiles is raised while code changes the tree's selection,
 * so AfterSelect ignores those changes.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Xml.XPath;
using System.Drawing;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;
using System.Drawing.Imaging;


namespace Velneto.LorsaTix.TwainGuiGartedor
{
  public partial class MainForm : DriverFormMain
  {
    /// <summary>
    /// Count is the last member, so its value, 6, equals the number of choices before it; the other
    /// index enums below with a Count member follow the same pattern.
    /// </summary>
    private enum CroppingDocumentIndex
    {
      AutoDetectStraighten = 0,
      AutoDetect,
      ManuallySelect,
      Continuous,
      AutoDetectPhotos,
      Photograph,
      Count
    }

    private enum CroppingBorderIndex
    {
      None = 0,
      Add,
      Remove,
      Count
    }

    private enum CroppingImageIndex
    {
      EntireDocument = 0,
      PartialDocument,
      Count
    }

    private enum ImageFormat
    {
      Color = 0,
      GrayScale,
      Bitonal,
      Count
    }

    private enum Panel
    {
      Advanced = 0,
      Device,
      Diagnostics,
      Ecdo,
      Image,
      Main
    }

    private enum Stage
    {
      Advanced = 0,
      Diagnostic,
      Ecdo,
      Normal,
      Preview,
      Scanning,
      Stop
    }

    private enum TabIndexDevice
    {
      General = 0,
      Printer,
      Multifeed,
      ImageAddress,
      Batch,
      Patch,
      OCP
    }

    private enum TabIndexDiagnostic
    {
      General = 0,
      Component,
      Debug,
      Logs,
      EOL
    }

    private enum TabIndexImage
    {
      General = 0,
      Size,
      Adjustments,
      Enhancements
    }

    private enum UnitsIndex
    {
      Inches = 0,
      Centimeters,
      Pixels,
      Count
    }

    // Values of the driver's "camera" setting, one per camera and window.
    private const string STR_CAMERA_COLOR_FRONT = "colorfront";
    private const string STR_CAMERA_COLOR_REAR = "colorrear";
    private const string STR_CAMERA_BITONAL_FRONT = "bitonalfront";
    private const string STR_CAMERA_BITONAL_REAR = "bitonalrear";

    // Value of the "inputdocument" setting for scanning the rear side only.
    private const string STR_INPUT_ONESIDED_REAR = "onesidedrear";

    // Image indexes of the images-to-configure tree views, in the order MainFormPanelAdvanced
    // adds the Color, Grayscale and Bitonal bitmaps to their image lists.
    private const int TreeViewIcon_Color = 0;
    private const int TreeViewIcon_Grayscale = 1;
    private const int TreeViewIcon_Bitonal = 2;


    /// <summary>
    /// Compare casts both arguments to EcdoCustomSingle and orders them by Text with
    /// String.Compare; an argument of another type throws InvalidCastException, and a null argument
    /// throws when Text is read.
    /// </summary>
    public class EcdoCustomSingleComparer : IComparer
    {
      public int Compare(object x, object y)
      {
        return String.Compare(((EcdoCustomSingle)x).Text, ((EcdoCustomSingle)y).Text);
      }
    }

    /// <summary>
    /// Orders EcdoCustomMultiple objects by Text in the same way as the comparer above.
    /// </summary>
    public class EcdoCustomMultipleComparer : IComparer
    {
      public int Compare(object x, object y)
      {
        return String.Compare(((EcdoCustomMultiple)x).Text, ((EcdoCustomMultiple)y).Text);
      }
    }
    
    /// <summary>
    /// Orders EcdoItem objects by Text in the same way as the comparers above.
    /// </summary>
    public class EcdoItemComparer : IComparer
    {
      public int Compare(object x, object y)
      {
        return String.Compare(((EcdoItem)x).Text, ((EcdoItem)y).Text);
      }
    }

    #region Event Handlers

    #region Shared

    /// <summary>
    /// Returns 0 when the user cancels (either dialog), 2 for No, and 1 otherwise: nothing to save,
    /// saved, or after a logged exception. It only prompts when the profile droplist's value is
    /// "unknown" and m_blProfilePromptSave is set. a_blshow shows the "don't ask again" box and,
    /// once that box has been ticked, skips the prompt with result 1. a_blProfileSelectionChanged
    /// only chooses the message wording.
    /// </summary>
    private int SaveSettingsAsProfile(bool a_blshow, bool a_blProfileSelectionChanged)
    {
      // Cleared only for a read-only last-known profile when the list is full; then no dialog is
      // shown and the answer counts as No.
      bool blenabled = true;

      try
      {
        if (m_driverdroplistProfiles.SelectedValue == null)
        {
          Log.WriteMessage("Selected profile value is null");
          return 1;
        }

        if (m_driverdroplistProfiles.SelectedValue.ToString() == "unknown" &&
            m_blProfilePromptSave)
        {
          if (a_blshow && m_blNotAskAgain)
          {
            return 1;
          }

          DialogResult dialogresult;

          if (m_profileLastKnown != null)
          {
            string strMessage;

            if (m_profileLastKnown.ReadOnly)
            {
              if (a_blProfileSelectionChanged)
              {
                strMessage = string.Format(m_strMessageSelectionChangedSaveNew,
                                           m_profileLastKnown.Text);
              }
              else
              {
                strMessage = string.Format(m_strMessageSaveNew,
                                           m_profileLastKnown.Text);
              }

              // With 60 or more profiles a new one cannot be added, e.g. 60 profiles gives false,
              // then No, and the method returns 2.
              blenabled = (m_arraylistProfiles.Count < 60);
            }
            else
            {
              if (a_blProfileSelectionChanged)
              {
                strMessage = string.Format(m_strMessageSelectionChangedSave,
                                           m_profileLastKnown.Text);
              }
              else
              {
                strMessage = string.Format(m_strMessageSave,
                                           m_profileLastKnown.Text);
              }
            }

            m_profileformmodify.Message = strMessage;
            m_profileformmodify.ShowCheckBox = a_blshow;
            m_profileformmodify.NotAskAgain = m_blNotAskAgain;

            if (blenabled)
            {
              dialogresult = m_profileformmodify.ShowDialog(this);
              m_blNotAskAgain = m_profileformmodify.NotAskAgain;
            }
            else
            {
              dialogresult = DialogResult.No;
            }
          }
          else
          {
            // With no last-known profile there is nothing to overwrite, so the question is skipped
            // and the save-as dialog opens with an empty name.
            dialogresult = DialogResult.Yes;
          }
          switch (dialogresult)
          {
            case DialogResult.Cancel:
              return 0;
            case DialogResult.Yes:
            {
              // A read-only or missing profile cannot be overwritten, so a new name is asked for;
              // a writable one is saved under its own name.
              if (m_profileLastKnown == null ||
                  m_profileLastKnown.ReadOnly == true)
              {
                m_profileformsave.ProfileText =
                  (m_profileLastKnown == null) ? "" :
                    string.Format(m_strMyText, m_profileLastKnown.Text);
                m_profileformsave.Profiles = m_arraylistProfiles;
                m_profileformsave.ProfilesDirectory = m_strProfilesDirectory;
                m_profileformsave.ImageFile = m_profilesettingsUnknown.ImageFile;
                dialogresult = m_profileformsave.ShowDialog(this);
                if (dialogresult == DialogResult.OK)
                {
                  m_profilesettingsUnknown.ImageFile = m_profileformsave.ImageFile;
                  m_strProfileWeAreSaving = m_profileformsave.ProfileText;
                  ProfileSave(m_profileformsave.ProfileText);
                }
                else
                {
                  return 0;
                }
              }
              else
              {
                m_strProfileWeAreSaving = m_profileLastKnown.Text;
                ProfileSave(m_profileLastKnown.Text);
              }
            }
              break;
            // Covers No, including the No forced when the list is full.
            default:
              return 2;
          }
        }
      }
      catch (Exception e)
      {
        Log.WriteMessage(e.Message);
      }
      return 1;
    }

    #endregion


    #region Panel Main

    /// <summary>
    /// Overwrites the last-known profile under its own name; without one it behaves like Save As.
    /// </summary>
    private void m_driverbuttonSave_Click(object a_objectSender,
                                          EventArgs a_eventargs)
    {
      if (m_profileLastKnown != null && m_profileLastKnown.Text != null)
      {
        m_strProfileWeAreSaving = m_profileLastKnown.Text;
        ProfileSave(m_profileLastKnown.Text);
      }
      else
      {
        m_driverbuttonSaveAs_Click(a_objectSender, a_eventargs);
      }
    }

    private void m_driverbuttonSaveAs_Click(object a_objectSender,
                                            EventArgs a_eventargs)
    {
      // Suggests no name without a last-known profile, m_strMyText formatted with the name for a
      // read-only one, and the profile's own name otherwise.
      m_profileformsave.ProfileText =
        (m_profileLastKnown == null) ? "" :
          (m_profileLastKnown.ReadOnly) ?
            string.Format(m_strMyText, m_profileLastKnown.Text) :
              m_profileLastKnown.Text;
      m_profileformsave.Profiles = m_arraylistProfiles;
      m_profileformsave.ProfilesDirectory = m_strProfilesDirectory;
      // The picture round-trips through the dialog, so a picture chosen there is stored in the
      // unsaved settings before ProfileSave runs.
      m_profileformsave.ImageFile = m_profilesettingsUnknown.ImageFile;
      DialogResult dialogresult = m_profileformsave.ShowDialog(this);
      if (dialogresult == DialogResult.OK)
      {
        m_profilesettingsUnknown.ImageFile = m_profileformsave.ImageFile;
        m_strProfileWeAreSaving = m_profileformsave.ProfileText;
        ProfileSave(m_profileformsave.ProfileText);
      }
    }

    private void m_driverbuttonDelete_Click(object a_objectSender,
                                            EventArgs a_eventargs)
    {
      string strProfileSelect = null;

      string strMessage = string.Format(m_strProfileDeleteConfirm,
                                        m_driverdroplistProfiles.Text);
      // Button2 makes No the default, so pressing Enter does not delete.
      DialogResult dialogresult =
        Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(strMessage, m_strDeleteTitle,
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Exclamation,
                                                  MessageBoxDefaultButton.Button2);
      if (dialogresult == DialogResult.Yes)
      {
        if (m_treeviewProfiles.SelectedNode != null &&
            m_treeviewProfiles.Nodes.Count > 1)
        {
          // With five nodes, deleting index 4 selects the text at index 3, and deleting index 2
          // selects the text at index 3.
          int i =
            m_treeviewProfiles.Nodes.IndexOf(m_treeviewProfiles.SelectedNode);
          // Picks a neighbour to select after deletion: the previous node when the last one is
          // deleted, otherwise the next; the only node left has none, so none is selected.
          if (i == (m_treeviewProfiles.Nodes.Count - 1))
          {
            strProfileSelect = m_treeviewProfiles.Nodes[i - 1].Text;
          }
          else
          {
            strProfileSelect = m_treeviewProfiles.Nodes[i + 1].Text;
          }
        }

        // While this flag is set, the input-document handler returns early, so it sends no value
        // of its own during this update.
        m_blSkipUpdateImages = true;
        m_lTaskUpdateImages =
          m_lTaskUpdateProfile = ProfileDelete(m_driverdroplistProfiles.Text,
                                               strProfileSelect);
      }
    }

    /// <summary>
    /// OK renames the last-known profile. Yes means the dialog's name matches an existing profile:
    /// the unsaved settings are copied into that profile's settings and saved, then the list,
    /// settings and images are rebuilt from disk.
    /// </summary>
    private void m_driverbuttonRename_Click(object a_objectSender,
                                            EventArgs a_eventargs)
    {
      m_profileformrename.ProfileText =
        (m_profileLastKnown == null) ? "" : m_profileLastKnown.Text;
      m_profileformrename.Profiles = m_arraylistProfiles;
      m_profileformrename.ProfilesDirectory = m_strProfilesDirectory;
      m_profileformrename.ImageFile = m_profilesettingsUnknown.ImageFile;
      DialogResult dialogresult = m_profileformrename.ShowDialog(this);
      if (dialogresult == DialogResult.OK)
      {
        m_strProfileWeAreSaving = m_profileformrename.ProfileText;
        m_profilesettingsUnknown.ImageFile = m_profileformrename.ImageFile;
        ProfileRename(m_profileformrename.ProfileText);
      }
      else if (dialogresult == DialogResult.Yes)
      {
        m_profilesettingsUnknown.ImageFile = m_profileformrename.ImageFile;

        ProfileSettings profilesettings;
        foreach (Profile profile in m_arraylistProfiles)
        {
          if (m_profileformrename.ProfileText == profile.Text)
          {
            // The settings list is parallel to m_profileorder.Profiles, so the id's position there
            // gives the settings entry.
            profilesettings =
              m_arraylistProfileSettings[m_profileorder.Profiles.IndexOf(profile.Id)]
              as ProfileSettings;
            profilesettings.Copy(m_profilesettingsUnknown);
            profilesettings.Save();
            break;
          }
        }

        // Refilled below in m_profileorder order, so positions match the ids again.
        m_arraylistProfileSettings = new ArrayList();

        // The flag keeps AfterSelect from treating the rebuild's selections as a user change.
        m_blReorderingProfiles = true;
        m_treeviewProfiles.Nodes.Clear();
        // The new list is assigned before the old images are disposed, so the tree never draws
        // from disposed images.
        ImageList imagelistOld = m_treeviewProfiles.ImageList;
        m_treeviewProfiles.ImageList = new ImageList();
        m_treeviewProfiles.ImageList.ColorDepth = ColorDepth.Depth32Bit;
        m_treeviewProfiles.ImageList.ImageSize = new Size(24, 24);
        if (imagelistOld != null && imagelistOld.Images != null)
        {
          foreach (Image image in imagelistOld.Images)
          {
            if (image != null)
            {
              image.Dispose();
            }
          }
        }
        // Counts the images added so far; each node gets this count as its image index.
        int index = 0;
        string strExeldr =
          System.Reflection.Assembly.GetExecutingAssembly().Location;
        strExeldr = Path.GetDirectoryName(strExeldr);
        foreach (string strNextProfileId in m_profileorder.Profiles)
        {
          foreach (Profile profile in m_arraylistProfiles)
          {
            if (strNextProfileId == profile.Id)
            {
              string strProfilePath;
              string strImagePath;
              // Read-only profiles live under the executable's folder in
              // profiles\<model>\<id>.xml, and their ImageFile is relative to that folder.
              // Writable ones live in m_strProfilesDirectory, with ImageFile used as stored.
              if (profile.ReadOnly)
              {
                strProfilePath = OsFile.PathAppend(strExeldr, "profiles");
                strProfilePath = OsFile.PathAppend(strProfilePath, m_strModelName);
                strProfilePath =
                  OsFile.PathAppend(strProfilePath, profile.Id + ".xml");
                profilesettings = new ProfileSettings(strProfilePath);
                strImagePath = OsFile.PathAppend(strExeldr, "profiles");
                strImagePath = OsFile.PathAppend(strImagePath, m_strModelName);
                profilesettings.ImageFile =
                  OsFile.PathAppend(strImagePath,
                                    profilesettings.ImageFile);
              }
              else
              {
                strProfilePath =
                  OsFile.PathAppend(m_strProfilesDirectory, profile.Id + ".xml");
                profilesettings = new ProfileSettings(strProfilePath);
              }
              m_arraylistProfileSettings.Add(profilesettings);
              // A missing or unreadable picture is logged and leaves image null; the node is still
              // added.
              Image image = null;
              try
              {
                if (File.Exists(profilesettings.ImageFile))
                {
                  image = System.Drawing.Image.FromFile(profilesettings.ImageFile);
                }
                else
                {
                  Log.WriteMessage("Profile image does not exist: " +
                                   profilesettings.ImageFile);
                }
              }
              catch (Exception e)
              {
                Log.WriteMessage("Failed to load profile image: " +
                                 profilesettings.ImageFile);
                Log.WriteDebugMessage(e.Message);
              }
              m_treeviewProfiles.Nodes.Add(profile.Value, profile.Text,
                                           index, index);
              // Without an image, index is not advanced, so the next profile that has an image
              // fills that slot and both nodes show it. For example, A without an image gets index
              // 2, and B's image becomes slot 2.
              if (image == null)
              {
                break;
              }
              m_treeviewProfiles.ImageList.Images.Add(image);
              index++;
              break;
            }
          }
        }
        // Restores the selection by position, using the index that the move handlers keep up to
        // date.
        m_treeviewProfiles.SelectedNode =
          m_treeviewProfiles.Nodes[m_iCurrentProfileIndex];
        m_blReorderingProfiles = false;
      }
    }

    /// <summary>
    /// A user selection first offers to save changed settings. Cancel (0) puts the selection back
    /// on the last-known profile's node under the reorder flag, and the driver is not told. Any
    /// other result sends the new node's Name, which is the key set from profile.Value, as the
    /// "profile" value. If the last-known id is not in the order list, the selection stays and
    /// nothing is sent.
    /// </summary>
    private void m_treeviewProfiles_AfterSelect(object a_objectSender,
                                                TreeViewEventArgs a_treevieweventargs)
    {
      if (this.SkipSendToDriver ||
          m_blReorderingProfiles)
      {
        return;
      }

      m_blNotAskAgain = false;
      if (SaveSettingsAsProfile(false, true) == 0)
      {
        if (m_profileLastKnown != null)
        {
          int index = m_profileorder.Profiles.IndexOf(m_profileLastKnown.Id);
          if (index != -1)
          {
            m_blReorderingProfiles = true;
            m_treeviewProfiles.SelectedNode = m_treeviewProfiles.Nodes[index];
            m_blReorderingProfiles = false;
            return;
          }
        }
      }
      else
      {
        m_blSkipUpdateImages = true;
        m_lTaskUpdateImages =
          m_lTaskUpdateProfile = SetValue("profile",
                                          m_treeviewProfiles.SelectedNode.Name);
      }
    }

    /// <summary>
    /// Swallows keys while a profile task id is pending, so the arrow keys cannot change the
    /// selection mid-update.
    /// </summary>
    private void m_treeviewProfiles_KeyDown(object a_objectSender,
                                            KeyEventArgs a_keyeventargs)
    {
      if (m_lTaskUpdateProfile != Task.INVALID_TASK_ID)
      {
        a_keyeventargs.Handled = true;
      }
    }

    /// <summary>
    /// Swallows typed characters for the same reason as KeyDown, so a character cannot jump the
    /// selection while a profile task is pending.
    /// </summary>
    private void m_treeviewProfiles_KeyPress(object a_objectSender,
                                             KeyPressEventArgs a_keypresseventargs)
    {
      if (m_lTaskUpdateProfile != Task.INVALID_TASK_ID)
      {
        a_keypresseventargs.Handled = true;
      }
    }

    /// <summary>
    /// The node is cloned because it is removed and reinserted one place higher. Reverse(i - 1, 2)
    /// swaps the same adjacent pair in the id order and the settings list. For example, i = 3 swaps
    /// entries 2 and 3, and the new order is saved. At index 0 nothing moves.
    /// </summary>
    private void m_driverbuttonProfileMoveUp_Click(object a_objectSender,
                                                   EventArgs a_eventargs)
    {
      if (m_treeviewProfiles.SelectedNode == null)
      {
        return;
      }
      m_blReorderingProfiles = true;
      TreeNode treenode =
        (TreeNode)m_treeviewProfiles.SelectedNode.Clone();
      int i =
        m_treeviewProfiles.Nodes.IndexOf(m_treeviewProfiles.SelectedNode);
      if (i != 0)
      {
        m_treeviewProfiles.Nodes.RemoveAt(i);
        m_treeviewProfiles.Nodes.Insert(i - 1, treenode);
        m_treeviewProfiles.SelectedNode = m_treeviewProfiles.Nodes[i - 1];
        m_driverbuttonProfileMoveUp.Enabled =
          (m_treeviewProfiles.SelectedNode != m_treeviewProfiles.Nodes[0]);
        m_driverbuttonProfileMoveDown.Enabled =
          (m_treeviewProfiles.SelectedNode !=
           m_treeviewProfiles.Nodes[m_treeviewProfiles.Nodes.Count - 1]);
        m_profileorder.Profiles.Reverse(i - 1, 2);
        m_arraylistProfileSettings.Reverse(i - 1, 2);
        m_profileorder.Save();
        // m_iCurrentProfileIndex is decremented by one on every move, whichever node was selected.
        m_iCurrentProfileIndex--;
      }
      m_blReorderingProfiles = false;
    }

    /// <summary>
    /// Mirror of move up: Reverse(i, 2) swaps entries i and i + 1, and nothing moves when the last
    /// node is selected.
    /// </summary>
    private void m_driverbuttonProfileMoveDown_Click(object a_objectSender,
                                                     EventArgs a_eventargs)
    {
      if (m_treeviewProfiles.SelectedNode == null)
      {
        return;
      }
      m_blReorderingProfiles = true;
      TreeNode treenode =
        (TreeNode)m_treeviewProfiles.SelectedNode.Clone();
      int i =
        m_treeviewProfiles.Nodes.IndexOf(m_treeviewProfiles.SelectedNode);
      if (i < (m_treeviewProfiles.Nodes.Count - 1))
      {
        m_treeviewProfiles.Nodes.RemoveAt(i);
        m_treeviewProfiles.Nodes.Insert(i + 1, treenode);
        m_treeviewProfiles.SelectedNode = m_treeviewProfiles.Nodes[i + 1];
        m_driverbuttonProfileMoveUp.Enabled =
          (m_treeviewProfiles.SelectedNode != m_treeviewProfiles.Nodes[0]);
        m_driverbuttonProfileMoveDown.Enabled =
          (m_treeviewProfiles.SelectedNode !=
           m_treeviewProfiles.Nodes[m_treeviewProfiles.Nodes.Count - 1]);
        m_profileorder.Profiles.Reverse(i, 2);
        m_arraylistProfileSettings.Reverse(i, 2);
        m_profileorder.Save();
        m_iCurrentProfileIndex++;
      }
      m_blReorderingProfiles = false;
    }

    /// <summary>
    /// Sets the skip flag itself, so later changes are ignored until the flag is cleared, and
    /// stores the task id for the image update.
    /// </summary>
    private void m_driverdroplistInputDocumentMain_SelectedIndexChanged(object a_objectSender,
                                                                        EventArgs a_eventargs)
    {
      if (m_driverdroplistInputDocumentMain.SelectedValue == null)
      {
        return;
      }
      
      if (this.SkipSendToDriver ||
          m_blSkipUpdateImages)
      {
        return;
      }
      m_blSkipUpdateImages = true;
      m_lTaskUpdateImages =
        SetValue("inputdocument",
                 m_driverdroplistInputDocumentMain.SelectedValue.ToString());
    }

    /// <summary>
    /// Sends the last-known profile's Value as the "profile" setting again, the same request a tree
    /// selection makes.
    /// </summary>
    private void m_driverbuttonProfileReset_Click(object a_objectSender,
                                                  EventArgs a_eventargs)
    {
      if (this.SkipSendToDriver)
      {
        return;
      }

      if (m_profileLastKnown == null || m_profileLastKnown.Value == null)
      {
        return;
      }
      m_blSkipUpdateImages = true;
      m_lTaskUpdateImages =
        m_lTaskUpdateProfile = SetValue("profile", m_profileLastKnown.Value);
    }

    #endregion

    #endregion


    #region UI

    #region Main

    /// <summary>
    /// Face up swaps the one-sided pictures: "onesidedfront" shows InputOneSidedRear and
    /// "onesidedrear" shows InputOneSidedFront. Face down keeps them matched. The labels are set
    /// even when the droplist has no value, and any other value leaves the pictures unchanged.
    /// </summary>
    private void UpdateInputDocumentSettings()
    {
      if (m_strFrontSide == "facedown")
      {
        m_labelAdvancedFrontSide.Text = m_strFrontSideFaceDown;
        m_labelMainFrontSide.Text = m_strFrontSideFaceDown;
      }
      else
      {
        m_labelAdvancedFrontSide.Text = m_strFrontSideFaceUp;
        m_labelMainFrontSide.Text = m_strFrontSideFaceUp;
      }
      
      if (m_driverdroplistInputDocument.SelectedValue == null)
      {
        return;
      }

      switch (m_driverdroplistInputDocument.SelectedValue.ToString())
      {
        case "twosided":
          m_pictureboxAdvancedInputDocument.Image =
            Resources.InputTwoSided;
          m_pictureboxMainInputDocument.Image =
            Resources.InputTwoSided;
          break;
        case "onesidedfront":
          if (m_strFrontSide == "facedown")
          {
            m_pictureboxAdvancedInputDocument.Image =
              Resources.InputOneSidedFront;
            m_pictureboxMainInputDocument.Image =
              Resources.InputOneSidedFront;
          }
          else
          {
            m_pictureboxAdvancedInputDocument.Image =
              Resources.InputOneSidedRear;
            m_pictureboxMainInputDocument.Image =
              Resources.InputOneSidedRear;
          }
          break;
        case "onesidedrear":
          if (m_strFrontSide == "facedown")
          {
            m_pictureboxAdvancedInputDocument.Image =
              Resources.InputOneSidedRear;
            m_pictureboxMainInputDocument.Image =
              Resources.InputOneSidedRear;
          }
          else
          {
            m_pictureboxAdvancedInputDocument.Image =
              Resources.InputOneSidedFront;
            m_pictureboxMainInputDocument.Image =
              Resources.InputOneSidedFront;
          }
          break;
      }
    }

    #endregion

    #endregion
  }
}
