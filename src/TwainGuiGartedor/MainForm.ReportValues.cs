/*
 * Applies a batch of reported configuration values to the main driver form. It makes two passes
 * over the same value items with base.ReportValues between them. The first pass settles profile
 * selection, camera, batch count, units and auto color content, and can rewrite an item before the
 * base class reads it. The second pass sets the m_blUpdate* flags, adjusts controls, stores values
 * into m_profilesettingsUnknown and passes every item to m_printer.SetValue. UpdateDeviceValues
 * runs last, and nothing is applied while logs are being saved or when the call comes from a
 * non-UI thread.
 */
using Velneto.LorsaTix.OS.Logging;
using Unit = Velneto.LorsaTix.OS.Units.Unit;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor {
  /// <summary>
  ///  Driver form that is the main user interface presented to the user
  ///    when the user selects "Select Source..." from the TWAIN selection
  ///    dialog or "User Interface..." from the TWAIN acquisition dialog.
  /// </summary>
  /// <remarks>
  ///  If necessary, the following methods should be modified, keeping the
  ///    previous return and arguments to override this DriverFormMain-based,
  ///    common implementation with device-specific behavior.
  /// </remarks>
  public partial class MainForm : DriverFormMain {
    /// <summary>
    ///  Reports current configuration values to the form.
    /// </summary>
    /// <param name="a_reportvaluesargs">Report values argument</param>
    /// <returns>None</returns>
    protected override void
      ReportValues(ReportValuesArgs a_reportvaluesargs) {
      // Check argument
      if (a_reportvaluesargs == null) {
        // A null argument is logged, then rejected with an ArgumentNullException that carries no
        // parameter name.
        Log.WriteMessage("Null argument: a_reportvaluesargs");
        throw new System.ArgumentNullException();
      }

      // If we are saving logs, allow no updates of the screen
      if (m_savelogsform.SavingLogs) {
        // While m_savelogsform reports that logs are being saved, the whole report is skipped,
        // including base.ReportValues and UpdateDeviceValues.
        return;
      }

      // Check for invoke requirement
      if (InvokeRequired) {
        // A call from another thread is only logged and the method returns; the values are not
        // marshalled through Invoke and are not applied.
        Log.WriteMessage("Updating UI (" + Name +
          ") from non-UI thread (" +
          System.Threading.Thread.CurrentThread.Name + ")");
        return;
      }

      // Update controls based on value items
      if (a_reportvaluesargs.ValueItems == null) {
        // The null check on ValueItems comes before both passes, so neither loop can run on a null
        // list.
        Log.WriteMessage("a_reportvaluesargs.ValueItems is null");
        throw new System.ArgumentException();
      }
      // This first pass runs before base.ReportValues, so any value it rewrites on an item, such
      // as a normalized unit, is what the base class and the second pass see.
      foreach (ValueItem valueitem in a_reportvaluesargs.ValueItems) {
        switch (valueitem.ID) {
          case "profile":
            // Save As stays enabled only while the list holds fewer than 60 profiles; with 59 it
            // is enabled, with 60 it is disabled.
            m_driverbuttonSaveAs.Enabled = m_arraylistProfiles.Count <
              60;

            // Update buttons
            if (valueitem.Value == "unknown") {
              // The "unknown" branch disables Delete and Rename and enables Reset, and it reads
              // m_profileLastKnown.ReadOnly, so it relies on a last known profile having already
              // been set.
              m_driverbuttonDelete.Enabled = false;
              m_driverbuttonRename.Enabled = false;
              m_driverbuttonProfileReset.Enabled = true;
              m_driverbuttonSave.Enabled = !m_profileLastKnown.ReadOnly;
            } else {
              // Update tree view with new name to last known profile
              if (m_profileLastKnown != null) {
                // Tree nodes are indexed in the same order as m_profileorder.Profiles, so the
                // order index is used directly on Nodes; an index of -1 skips restoring the
                // regular font and stored text.
                int iIndex = m_profileorder.Profiles.IndexOf(
                  m_profileLastKnown.Id);
                if (iIndex != -1) {
                  m_treeviewProfiles.Nodes[iIndex].NodeFont = m_fontRegular;
                  m_treeviewProfiles.Nodes[iIndex].Text =
                    m_profileLastKnown.Text;
                }
              }

              // A reported profile name that is not "unknown" turns off Reset and Save before the
              // matching profile is searched for.
              m_driverbuttonProfileReset.Enabled = false;
              m_driverbuttonSave.Enabled = false;

              // Find the value of this profile
              foreach (Profile profileCurrent in m_arraylistProfiles) {
                // Profiles are matched by their Value against the reported value; a match that
                // leaves the loop with break ends the search.
                if (profileCurrent.Value == valueitem.Value) {
                  // Update current profile index
                  m_iCurrentProfileIndex = m_profileorder.Profiles.
                    IndexOf(profileCurrent.Id);

                  // Select the current profile text in the treeview
                  m_treeviewProfiles.SelectedNode =
                    m_treeviewProfiles.Nodes[m_iCurrentProfileIndex];

                  // The selected node shows the item's display Text rather than the profile's own
                  // Text.
                  m_treeviewProfiles.SelectedNode.Text = valueitem.Text;

                  // Enable save as command for user defined profiles
                  m_driverbuttonDelete.Enabled = (profileCurrent.ReadOnly
                    == false);
                  // Delete and Rename are offered only for profiles that are not read-only.
                  m_driverbuttonRename.Enabled = (profileCurrent.ReadOnly
                    == false);

                  // Move Up is disabled on the first node and Move Down on the last, so with a
                  // single node both are disabled.
                  m_driverbuttonProfileMoveUp.Enabled =
                    (m_treeviewProfiles.SelectedNode != 
                    m_treeviewProfiles.Nodes[0]);

                  m_driverbuttonProfileMoveDown.Enabled =
                    (m_treeviewProfiles.SelectedNode !=
                      m_treeviewProfiles.Nodes[m_treeviewProfiles.Nodes.
                      Count - 1]);

                  // If this is the previously known profile,
                  // do not update it
                  if (m_profileLastKnown == profileCurrent) {
                    // Re-reporting the current profile stops here, so m_profilesettingsUnknown is
                    // not overwritten with the stored settings again.
                    break;
                  }

                  // Assign profile settings for this profile to unknown and
                  //   update based on these settings
                  if (m_iCurrentProfileIndex >= m_arraylistProfileSettings.
                    Count) {
                    // When the order index has no settings entry, the mismatch is only logged;
                    // there is no break, so later profiles with the same Value are still checked
                    // and m_profileLastKnown stays unchanged.
                    Log.WriteMessage("The desired profilesettings does " +
                      "not exist.");
                  }
                  else {
                    // The settings list shares the order index with the tree; the "as" cast yields
                    // null when the entry is not a ProfileSettings.
                    ProfileSettings profileSettingsTarget = m_arraylistProfileSettings
                      [m_iCurrentProfileIndex] as ProfileSettings;
                    // The stored settings are copied into the working "unknown" settings first,
                    // and then the form is refreshed from the stored target.
                    m_profilesettingsUnknown.Copy(profileSettingsTarget);
                    UpdateProfileSettings(profileSettingsTarget);
                    
                    // Remember the new profile as the last known
                    m_profileLastKnown = profileCurrent;
                    break;
                  }
                }
              }
            }
            // This ends the profile case whether or not a matching profile was found.
            break;
          case "camera":
            // We need to refresh the format group box
            m_strCurrentSelectedCamera = valueitem.Value;
            // The camera is also handled in the second pass, which additionally flags the images
            // for refresh.
            m_blUpdateFormat = true;
            break;
          case "batchcount":
            // Int32.Parse throws on a non-numeric value, and nothing catches it here; the
            // m_lDisableBatchCount value disables both group boxes and leaves the stored count
            // unchanged.
            int batchcount = System.Int32.Parse(valueitem.Value);
            if (batchcount == m_lDisableBatchCount) {
              m_drivergroupboxBatchCount.Enabled = false;
              m_drivergroupboxBatchFunction.Enabled = false;
            }
            else {
              m_profilesettingsUnknown.BatchCount = batchcount;
              m_drivergroupboxBatchCount.Enabled = true;
              m_drivergroupboxBatchFunction.Enabled = true;
            }
            break;
          case "units":
            switch (valueitem.Value) {
              case "inches":
              case "centimeters":
              case "pixels":
                break;
              default:
                // Any units value other than inches, centimeters or pixels is replaced by the
                // region default: centimeters in a metric region, otherwise inches. The
                // replacement is written both into the item and through SetValue.
                if(System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                {
                  valueitem.Value = "centimeters";
                  SetValue("units", "centimeters");
                }
                else
                {
                  valueitem.Value = "inches";
                  SetValue("units", "inches");
                }
                break;
            }
            break;
          case "autocolorcontent":
            // The raw value is kept here; the second pass selects it in the combo box.
            m_strAutoColorContent = valueitem.Value;
            break;
        }
      }

      // Make Image Adjustments visible
      if (!m_tabcontrolImage.TabPages.Contains(
        m_drivertabpageImageAdjustments)) {
        // Insert at index 2 requires the tab control to already hold at least two pages; the
        // Contains check keeps the page from being added twice.
        m_tabcontrolImage.TabPages.Insert(2,
          m_drivertabpageImageAdjustments);
        m_blUpdateImageAdjustments = true;
      }

      // Update the driver form (allow driver base to update values based
      //   on driver configuration)
      base.ReportValues(a_reportvaluesargs);

      // Get printer string updates from new values
      foreach (ValueItem valueitem in a_reportvaluesargs.ValueItems) {
        // The second pass runs after the base class has applied the values, and every item reaches
        // m_printer.SetValue below whether or not a case matches.
        switch (valueitem.ID) {
          case "ialeveltofollow1":
          case "ialeveltofollow2":
          case "ialeveltofollow3":
            // All three level-to-follow slots share a single refresh flag.
            m_blUpdateIALevelToFollow = true;
            break;
          case "iatemplate":
            // A "custom" template is not stored and enables Reset; any other template is stored
            // and disables Reset. Either way the template, batch and level views are flagged.
            if (valueitem.Value != "custom") {
              m_profilesettingsUnknown.IATemplate = valueitem.Value;
              m_drivertoolstripbuttonIATemplateReset.Enabled = false;
            } else {
              m_drivertoolstripbuttonIATemplateReset.Enabled = true;
            }
            m_blUpdateIATemplate = true;
            m_blUpdateBatch = true;
            m_blUpdateIALevelToFollow = true;
            break;
          case "iatemplatea":
          case "iatemplateb":
          case "iatemplatec":
          case "iatemplated":
          case "printerwritesequencestring":
            // Changing any template slot or the write sequence flags the same three refreshes.
            m_blUpdateWriteSequence = true;
            m_blUpdateBatch = true;
            m_blUpdateIALevelToFollow = true;
            break;
          case "printerimageaddresslevel":
            switch (valueitem.Value) {
              case "alllevels":
                // "alllevels" only checks the All box and leaves the combo box as it was; any
                // other level is selected in the combo box and unchecks All.
                m_drivercheckboxPrinterIALevelAll.Checked = true;
                break;
              default:
                m_comboboxPrinterIALevel.SelectedValue = valueitem.Value;
                m_drivercheckboxPrinterIALevelAll.Checked = false;
                break;
            }
            m_blUpdateWriteSequence = true;
            break;
          case "batchlevel":
            m_blUpdateBatch = true;
            break;
          case "compressionmode":
          case "forcecompression":
            m_blUpdateCompression = true;
            break;
          case "imagecroppingmode":
            switch (valueitem.Value) {
              case "fixed":
              case "relative":
              case "longpaper":
              case "photoinroi":
                // Only these four cropping modes allow user selection;
                // UpdateUserSelectionInteraction runs at once, while the cropping view is only
                // flagged.
                m_blCroppingAllowsSelection = true;
                break;
              default:
                m_blCroppingAllowsSelection = false;
                break;
            }
            UpdateUserSelectionInteraction();
            m_blUpdateCropping = true;
            break;
          case "imagedeskew":
          case "addborder":
            m_blUpdateCropping = true;
            break;
          case "printerfont":
            m_blUpdatePrinterFont = true;
            break;
          case "imageresolutionx":
            m_blUpdateDisplayFactors = true;
            m_dResolution = System.Convert.ToDouble(valueitem.Text);
            UpdatePictureBoxResolution();
            break;
          case "units":
            int iUnitIndex;
            // The index selects the abbreviation in m_astrUnitsAbbreviated: inches is 0,
            // centimeters 1 and pixels 2. An unexpected value is logged and treated as inches,
            // although the first pass normally has normalized it already.
            switch (valueitem.Value) {
              case "inches":
                m_unitCurrent = Unit.Inches;
                iUnitIndex = 0;
                break;
              case "centimeters":
                m_unitCurrent = Unit.Centimeters;
                iUnitIndex = 1;
                break;
              case "pixels":
                m_unitCurrent = Unit.Pixels;
                iUnitIndex = 2;
                break;
              default:
                Log.WriteMessage("Unexpected unit: " + valueitem.Value);
                m_unitCurrent = Unit.Inches;
                iUnitIndex = 0;
                break;
            }
            m_driverlabelImageEdgeFillUnits.Text =
              m_astrUnitsAbbreviated[iUnitIndex];
            m_driverlabelFrameUnits.Text = m_astrUnitsAbbreviated[iUnitIndex];
            m_driverlabelFrameUnits2.Text = m_astrUnitsAbbreviated[iUnitIndex];
            m_labelMulitfeedlLengthUnit.Text =
              m_astrUnitsAbbreviated[iUnitIndex];
            m_labelPrinterPositionUnit.Text =
              m_astrUnitsAbbreviated[iUnitIndex];
            // The Ecdo labels and outlines are refreshed only in the Ecdo stage, and that path
            // reads SelectedNode.Index, so it requires a selected outline node.
            if (m_stageCurrent == Stage.Ecdo) {
              m_labelEcdoCustomSingleOutlineUnitsOrigin.Text =
                m_astrUnitsAbbreviated[iUnitIndex];
              m_labelEcdoCustomSingleOutlineUnitsSize.Text =
                m_astrUnitsAbbreviated[iUnitIndex];
              UpdatePredefinedOutline();
              UpdateEcdoCustomSingleOutline(m_ecdocustomsingleCurrent,
                m_treeviewEcdoCustomSingleOutline.SelectedNode.Index);
            }
            m_blUpdateDisplayFactors = true;
            break;
          case "modelname":
            switch (valueitem.Value) {
              case "i1310":
              case "i1320":
              case "i1220":
              case "i1210":
              case "20":
              case "i1120":
                // Fitting runs only while m_dZoomLevel is still 0.0, so once a zoom level has been
                // stored later reports leave the zoom alone. The two model groups pass different
                // second arguments to ZoomToFit.
                if(m_dZoomLevel == 0.0)
                {
                  m_driverpreviewcontrol.ZoomToFit(
                    m_driverpreviewcontrol.PhysicalWidth, 17700.0);
                  m_driverpreviewcontrolEcdo.ZoomToFit(
                    m_driverpreviewcontrolEcdo.PhysicalWidth, 17700.0);
                }
                break;
              case "i1405":
              case "i1410":
              case "i1420":
              case "i1440":
              case "30":
              case "i1860":
              case "i1840":
              case "i610":
              case "i620":
              case "i640":
              case "i660":
              case "i720":
              case "i730":
              case "i750":
              case "i780":
                if(m_dZoomLevel == 0.0)
                {
                  m_driverpreviewcontrol.ZoomToFit(
                    m_driverpreviewcontrol.PhysicalWidth, 21300.0);
                  m_driverpreviewcontrolEcdo.ZoomToFit(
                    m_driverpreviewcontrolEcdo.PhysicalWidth, 21300.0);
                }
                break;
              default:
                Log.WriteMessage("Unexpected modelname: " + valueitem.Value);
                break;
            }
            // The level is taken from the preview control of the current stage; for an unlisted
            // model no fit is done, but the current zoom is still stored.
            if(m_dZoomLevel == 0.0)
            {
              if (m_stageCurrent == Stage.Ecdo) {
                m_dZoomLevel =
                  m_driverpreviewcontrolEcdo.ZoomLevel;
              }
              else {
                m_dZoomLevel =
                  m_driverpreviewcontrol.ZoomLevel;
              }
            }
            break;
          case "diagresulttext":
            // Diagnostic text goes to the input box in "eolmode2" or when the component tab is
            // selected, and to the EOL box otherwise.
            if ((m_strEOLMode == "eolmode2") ||
              (m_tabcontrolDiagnostics.SelectedTab ==
              m_drivertabpageDiagnosticsComponent)) {
              m_textboxInput.Text = valueitem.Text;
            }
            else {
              m_textboxEOL.Text = valueitem.Text;
            }
            break;
          case "license":
            // The stored license is read by the "logtype" case, so when both arrive in one report,
            // the item order decides which license that case sees.
            m_strLicense = valueitem.Value;
            m_blUpdateLogs = true;
            // These switches use m_strModelName, which this method never sets, rather than the
            // "modelname" item.
            switch(m_strModelName)
            {
              case "i1860":
              case "i1840":
              case "i610":
              case "i620":
              case "i640":
              case "i660":
              case "i720":
              case "i730":
              case "i750":
              case "i780":
                // Clear Flash and Firmware Download are shown only for level3 or level999 on these
                // models and are hidden for every other model.
                switch(valueitem.Value)
                {
                  case "level3":
                  case "level999":
                    m_driverbuttonClearFlash.Visible = true;
                    m_driverbuttonFWDownload.Visible = true;
                    break;
                  default:
                    m_driverbuttonClearFlash.Visible = false;
                    m_driverbuttonFWDownload.Visible = false;
                    break;
                }
                break;
              default :
                m_driverbuttonClearFlash.Visible = false;
                m_driverbuttonFWDownload.Visible = false;                
                break;
            }
            
            switch(m_strModelName)
            {
              case "i1120":
                // For i1120, component support and Image Test are removed, and the count-only
                // checkbox, the test group height and the scanner time group are moved up to close
                // the gap.
                m_blSupportComponent = false;
                m_driverbuttonImageTest.Visible = false;
                m_drivercheckboxCountOnlyMode.Location =
                  new System.Drawing.Point(
                    m_drivercheckboxCountOnlyMode.Location.X, 20);
                m_drivergroupboxTest.Size =
                  new System.Drawing.Size(
                    m_drivergroupboxTest.Size.Width, 44);
                m_drivergroupboxScannerTime.Location =
                  new System.Drawing.Point(
                    m_drivergroupboxScannerTime.Location.X, 64);
                break;
              case "i1310":
              case "i1320":
              case "i1220":
              case "i1210":
              case "20":
                m_blSupportComponent = true;
                break;
              case "i1405":
              case "i1410":
              case "i1420":
              case "i1440":
              case "30":
              case "i610":
              case "i620":
              case "i640":
              case "i660":
              case "i720":
              case "i730":
              case "i750":
              case "i780":
              case "i1860":
              case "i1840":
                // On these models, component support is turned off only for a level0 license.
                switch (valueitem.Value) {
                  case "level0":
                    m_blSupportComponent = false;
                    break;
                  default:
                    m_blSupportComponent = true;
                    break;
                }
                break;
              default:
                Log.WriteMessage("Unexpected modelname: " + m_strModelName);
                break;
            }
            break;
          case "logtype":
            switch (valueitem.Value) {
              case "service":
              case "trace":
              case "activity":
              case "operator":
                // Service, trace, activity and operator logs can be cleared only with level3 or
                // level999, while the debug logs can always be cleared.
                switch (m_strLicense) {
                  case "level3":
                  case "level999":
                    m_drivertoolstripbuttonLogsClear.Enabled = true;
                    break;
                  default:
                    m_drivertoolstripbuttonLogsClear.Enabled = false;
                    break;
                }
                break;
              case "driverdebug":
              case "imagingdebug":
              case "scannerdebug":
                m_drivertoolstripbuttonLogsClear.Enabled = true;
                break;
              default:
                m_drivertoolstripbuttonLogsClear.Enabled = false;
                break;
            }
            break;
          case "lowpowermodetimeout":
            int lowpowermodetimeout = System.Int32.Parse(valueitem.Value);
            // The disable value is ignored, so the stored timeout keeps its last real value.
            if (lowpowermodetimeout == m_lDisableLowPowerModeTimeout) {
            }
            else {
              m_profilesettingsUnknown.LowPowerModeTimeout =
                lowpowermodetimeout;
            }
            break;
            case "multifeedsound":
             // An empty sound only unchecks the box; the stored sound and the text box keep their
             // last value.
             if (valueitem.Value != "") {
              m_profilesettingsUnknown.MultifeedSound = valueitem.Value;
              DriverTextBox.SetText(m_textboxMultifeedSound, valueitem.Value);
              m_drivercheckboxMultifeedSound.Checked = true;
            } else {
              m_drivercheckboxMultifeedSound.Checked = false;
            }
            break;
          case "adftimeout":
            int adftimeout = System.Int32.Parse(valueitem.Value);
            if (adftimeout == m_lDisableAdfTimeout) {
            }
            else {
              m_profilesettingsUnknown.AdfTimeout = adftimeout;
            }
            break;
          case "multifeedlength":
            int multifeedlength = System.Int32.Parse(valueitem.Value);
            if (multifeedlength == m_lDisableMultifeedLength) {
            }
            else {
              m_profilesettingsUnknown.MultifeedLength = multifeedlength;
            }
            break;
          case "inputdocument":
            // Both updates read the current input-document state; the item's value is not passed
            // to them.
            UpdateInputDocumentSettings();
            UpdateSidesDifferentAccess();
            break;
          case "grayscale":
            m_blUpdateFormat = true;
            break;
          case "camera":
            m_blUpdateImages = true;
            m_blUpdateFormat = true;
            break;
          case "sidesdifferent":
            m_strSidesDifferent = valueitem.Value;
            // The sides-different value is stored before UpdateAutoColorContent runs.
            UpdateAutoColorContent();
            m_blUpdateImages = true;
            break;
          case "cameraorder":
          case "patchtogglemode":
            m_blUpdateImages = true;
            break;
          case "autocolorcontent":
            // The learn group is visible only for the "custom" auto color content.
            m_comboboxAutoColorContent.SelectedValue = valueitem.Value;
            if (valueitem.Value == "custom") {
              m_groupboxAutoColorLearn.Visible = true;
            } else {
              m_groupboxAutoColorLearn.Visible = false;
            }
            m_blUpdateImages = true;
            break;
          case "documenttype":
            UpdatePictureBoxDocumentType();
            break;
          case "colortable":
            UpdatePictureBoxColorTable();
            break;
          case "mediatype":
            UpdatePictureBoxMediaType();
            break;
          case "compressionjpegquality":
            UpdatePictureBoxCompressionJpegQuality();
            break;
          case "firmware":
            // Ship Scanner and Home Camera are shown only for flatbed firmware.
            if (valueitem.Value == "flatbed") {
              m_driverbuttonShipScanner.Visible = true;
              m_driverbuttonHomeCamera.Visible = true;
            } else {
              m_driverbuttonShipScanner.Visible = false;
              m_driverbuttonHomeCamera.Visible = false;
            }
            if ((valueitem.Value == "flatbed") &&
              m_panelMeterLampRear.Visible) {
              // The rear lamp panel is disabled only for flatbed firmware while the panel is
              // visible; otherwise it is enabled.
              m_panelMeterLampRear.Enabled = false;
            } else {
              m_panelMeterLampRear.Enabled = true;
            }

            // Update Ecdo since Demo Correction is different for
            // Flatbed in 3.10 FW
            if (m_blUpdateEcdo) {
              // Cleanup
              CleanUp();

              // No Setup Ecdo, since it is being reset

              // Reset
              EcdoCustomReset("(none)");

              // Get Ecdo
              GetEcdo("default");
              // The Ecdo reset runs CleanUp, then resets the custom Ecdo to "(none)", loads the
              // "default" Ecdo and requests the custom one. This happens only while m_blUpdateEcdo
              // is set, and clearing that flag keeps it to a single run.
              m_lTaskGetEcdoCustom = GetEcdoCustom(null);

              SetAccessEcdoCustomSingleColor();
              SetAccessEcdoCustomSingleOutline();

              m_blUpdateEcdo = false;
            }

            // EOL calibration is refreshed on every firmware report, whether or not the Ecdo was
            // reset.
            UpdatedEolCalibration();
            break;
          case "timedate":
            System.DateTime datetimeTimedate =
              DriverDateTimePicker.DateTimeFromDriverDateTime(valueitem.Value);
            // The fixed pattern pairs US-style ordering with the current culture's AM/PM
            // designator.
            m_drivertextboxTimeDate.Text =
              datetimeTimedate.ToString("M/d/yyyy h:mm:ss tt");
            break;
          case "timedateutc":
            System.DateTime datetimeTimedateUtc =
              DriverDateTimePicker.DateTimeFromDriverDateTime(
                valueitem.Value);
            m_drivertextboxTimeDateUtc.Text =
              datetimeTimedateUtc.ToString("M/d/yyyy h:mm:ss tt");
            break;
          case "printerdate":
            if (valueitem.Value != "") {
              string[] astrDate;
              // The three parts are passed to DateTime as year, month and day. Too few parts,
              // non-numbers or an invalid date are caught, clear both the item and the driver
              // setting, and so leave the checkbox unchecked.
              astrDate = valueitem.Value.Split('/');
              try {
                System.DateTime datetimeprinterdate = new
                  System.DateTime(
                  int.Parse(astrDate[0]),
                  int.Parse(astrDate[1]),
                  int.Parse(astrDate[2]));
                m_datetimepickerPrinterDate.Value = datetimeprinterdate;
              } catch (System.Exception except) {
                Log.WriteMessage("Failed to set printerdate, clearing setting");
                Log.WriteMessage(except.Message);
                valueitem.Value = "";
                SetValue("printerdate", "");
              }
            }
            m_drivercheckboxPrinterDate.Checked = (valueitem.Value != "");
            break;
          case "printertime":
            if (valueitem.Value != "") {
              string[] astrTime;
              // The value is read as hour:minute on today's date with seconds set to 0; a parse
              // failure clears the setting the same way as for printerdate.
              astrTime = valueitem.Value.Split(':');
              try {
                System.DateTime datetimeprintertime = new
                  System.DateTime(
                  System.DateTime.Now.Year,
                  System.DateTime.Now.Month,
                  System.DateTime.Now.Day,
                  int.Parse(astrTime[0]),
                  int.Parse(astrTime[1]),
                  0);
                m_datetimepickerPrinterTime.Value = datetimeprintertime;
              } catch (System.Exception except) {
                Log.WriteMessage("Failed to set printertime, clearing setting");
                Log.WriteMessage(except.Message);
                valueitem.Value = "";
                SetValue("printertime", "");
              }
            }
            m_drivercheckboxPrinterTime.Checked = (valueitem.Value != "");
            break;
          case "serialnumber":
            // The button depends on the text box holding at least 7 characters, not on the
            // reported value.
            if (m_drivertextboxSerialNumber.TextLength >= 7) {
              m_driverbuttonSerialNumber.Enabled = true;
            } else {
              m_driverbuttonSerialNumber.Enabled = false;
            }
            break;
            case "alarmvolume":
              // A volume of 0 means off: the box is unchecked and the combo box is disabled but
              // still shows the last nonzero volume kept in the unknown settings.
              int alarmvolume = System.Int32.Parse(valueitem.Value);
              m_checkboxAlarmVolumeOn.Checked = (alarmvolume != 0);
              m_comboboxAlarmVolume.Enabled =
                m_checkboxAlarmVolumeOn.Checked;
              if (alarmvolume != 0) {
                m_profilesettingsUnknown.AlarmVolume = alarmvolume;
                SetAlarmVolumeCombobox(alarmvolume);
              } else {
                // Keep last known value
                SetAlarmVolumeCombobox(m_profilesettingsUnknown.AlarmVolume);
              }
              break;
            case "previewupdate":
              // Only the raw preview update value is stored here.
              m_strPreviewUpdateValue = valueitem.Value;
              break;
            case "blankimagemode":
              // Update blank page remove UI on seperate function since
              // Actual confirguration is both the mode and the threshold
              UpdateBlankPageValue();
              break;
            case "imagemerge":
              m_blUpdateImages = true;

              // Update picturebox here since the mode and no update
              // image are both used
              UpdatePictureBoxImageMerge();
              break;
        }

        // The OR keeps the flag set once any item needs a printer string update; this loop never
        // clears it.
        m_blUpdatePrinterString |= m_printer.SetValue(valueitem.ID,
          valueitem.Value);
      }

      // Device values are refreshed once, after both passes and the base update have run.
      UpdateDeviceValues();
      
    }

    
  }

}
