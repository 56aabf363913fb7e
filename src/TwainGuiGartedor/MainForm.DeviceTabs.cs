/*
 * Drives the device tab pages of the main driver form and keeps a set of plain WinForms combos,
 * text boxes and numeric controls in step with the driver controls they stand for. The Update
 * methods read state from the driver controls (droplists, text boxes, checkboxes) and write it
 * into the visible controls. The event handlers send the user's changes back, either through
 * SetValue or by setting the matching driver droplist or checkbox. Handlers that send through
 * SetValue first check SkipSendToDriver, so values the Update methods write while loading driver
 * data are not sent straight back. The Image Address settings are split over four fields, A to D.
 * Each field has a template made of one field-code character repeated to the field's width, and
 * the dot-joined starting value is split across these fields and rebuilt from them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : DriverFormMain
    {
        /// <summary>
        /// Rebuilds the printer font style and orientation combos from the fonts the driver offers.
        /// Each driver font is decoded by PrinterFontMap.FromDriverSettings into our style and
        /// orientation, and any style or orientation that no driver font uses is dropped. The
        /// combos are then set to the currently selected driver font, and the preview image is
        /// picked to match. When the driver droplist has no ArrayList data source, the combos are
        /// left as they were and only the layout at the end runs.
        /// </summary>
        private void UpdatePrinterFontFromDriver()
        {
            // determine fonts which are available
            ArrayList arrayListPossibleStyles = new ArrayList(m_arraylistPrinterFontStyles);
            // Both lists are new ArrayList copies of the full master lists, so removing items
            // below never shrinks m_arraylistPrinterFontStyles or
            // m_arraylistPrinterFontOrientations, and the next call starts again from every
            // option.
            ArrayList arrayListPossibleOrientations = new ArrayList(m_arraylistPrinterFontOrientations);
            bool blStyleBoldAvailable = false, blStyleNormalAvailable = false;
            bool blOrientation270Available = false, blOrientation180Available = false,
                blOrientation90Available = false, blOrientation0Available = false;

            // figure out which styles and orientations are supported
            ArrayList arrayListDriverFonts = m_driverdroplistPrinterFont.DataSource as ArrayList;
            if (arrayListDriverFonts != null)
            {
                foreach (ValueItem value in arrayListDriverFonts)
                {
                    // Each entry's Value is the driver's font setting; only the style and
                    // orientation decoded from it matter here.
                    PrinterFontMap printerfontmap = PrinterFontMap.FromDriverSettings(value.Value);

                    switch (printerfontmap.OurStyle)
                    {
                        case "enum_printerfontstyle_normal":
                            blStyleNormalAvailable = true;
                            break;
                        case "enum_printerfontstyle_bold":
                            blStyleBoldAvailable = true;
                            break;
                    }

                    switch (printerfontmap.OurOrientation)
                    {
                        case "enum_printerfontorientation_270":
                            blOrientation270Available = true;
                            break;
                        case "enum_printerfontorientation_180":
                            blOrientation180Available = true;
                            break;
                        case "enum_printerfontorientation_90":
                            blOrientation90Available = true;
                            break;
                        case "enum_printerfontorientation_0":
                            blOrientation0Available = true;
                            break;
                    }
                }

                // remove un-available styles and orientations
                if (!blStyleNormalAvailable)
                {
                    // ArrayList.Remove does nothing when the item is not in the list, so these
                    // removals are harmless if an item is already missing.
                    arrayListPossibleStyles.Remove(m_valueitemPrinterFontStyleNormal);
                }

                if (!blStyleBoldAvailable)
                {
                    arrayListPossibleStyles.Remove(m_valueitemPrinterFontStyleBold);
                }

                if (!blOrientation0Available)
                {
                    arrayListPossibleOrientations.Remove(m_valueitemPrinterFontOrientation0);
                }

                if (!blOrientation90Available)
                {
                    arrayListPossibleOrientations.Remove(m_valueitemPrinterFontOrientation90);
                }

                if (!blOrientation180Available)
                {
                    arrayListPossibleOrientations.Remove(m_valueitemPrinterFontOrientation180);
                }

                if (!blOrientation270Available)
                {
                    arrayListPossibleOrientations.Remove(m_valueitemPrinterFontOrientation270);
                }

                // The reduced lists become the data sources; the Value member is matched against
                // PrinterFontMap's OurStyle and OurOrientation strings when the selection is set
                // below.
                m_comboboxPrinterFontStyle.DataSource = arrayListPossibleStyles;
                m_comboboxPrinterFontStyle.ValueMember = "Value";
                m_comboboxPrinterFontStyle.DisplayMember = "Text";

                m_comboboxPrinterFontOrientation.DataSource = arrayListPossibleOrientations;
                m_comboboxPrinterFontOrientation.ValueMember = "Value";
                m_comboboxPrinterFontOrientation.DisplayMember = "Text";

                if (m_driverdroplistPrinterFont.SelectedValue != null)
                {
                    // The selection is decoded again from the droplist's current value, not from
                    // the loop, so the combos show the font actually in effect and not the last
                    // one listed.
                    PrinterFontMap printerfontmap = PrinterFontMap.FromDriverSettings(m_driverdroplistPrinterFont.SelectedValue.ToString());

                    m_comboboxPrinterFontStyle.SelectedValue = printerfontmap.OurStyle;
                    m_comboboxPrinterFontOrientation.SelectedValue = printerfontmap.OurOrientation;

                    switch (printerfontmap.OurOrientation)
                    {
                        case "enum_printerfontorientation_90":
                            m_pictureboxPrinterFont.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Printer_90;
                            break;
                        case "enum_printerfontorientation_180":
                            m_pictureboxPrinterFont.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Printer_180;
                            break;
                        case "enum_printerfontorientation_270":
                            m_pictureboxPrinterFont.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Printer_270;
                            break;
                        // Orientation 0 and any orientation string not listed above both fall back
                        // to the upright printer image.
                        default:
                            m_pictureboxPrinterFont.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Printer_0;
                            break;
                    }
                }
            }

            // hide printer high res. settings for a non-high-res printer
            if (m_driverdroplistPrinterFontFormat.Access != "undefined")
            {
                // When the format droplist's access is anything but "undefined", the non-high-res
                // panel sits 7 pixels below it. Otherwise the panel moves up into the droplist's
                // place. The group box is then sized to end 6 pixels below the panel in either
                // case.
                m_panelPrinterFontNonHighRes.Top = m_driverdroplistPrinterFontFormat.Bottom + 7;
            }
            else
            {
                m_panelPrinterFontNonHighRes.Top = m_driverdroplistPrinterFontFormat.Top;
            }
            m_drivergroupboxPrinterFont.Height = m_panelPrinterFontNonHighRes.Bottom + 6;
        }

        /// <summary>
        /// Turns the user's style and orientation picks back into one driver font name and sends it
        /// as the "printerfont" setting. The SkipSendToDriver guard keeps selections made by
        /// UpdatePrinterFontFromDriver from being sent back.
        /// </summary>
        private void UpdatePrinterFontFromUser()
        {
            if (SkipSendToDriver)
            {
                return;
            }

            // determine font name and type from settings
            PrinterFontMap printerfontmap = PrinterFontMap.FromOurSettings(m_comboboxPrinterFontStyle.SelectedValue.ToString(), m_comboboxPrinterFontOrientation.SelectedValue.ToString());

            // FromOurSettings returns null when no driver font matches the style and orientation
            // pair; the pick is then logged and nothing is sent.
            if (printerfontmap == null)
            {
                Log.WriteMessage("Unable to determine proper printer font map");
                return;
            }

            SetValue("printerfont", printerfontmap.DriverFont);
        }

        /// <summary>
        /// Rebuilds the device tab control from scratch on each call, so tabs appear in the order
        /// they are added here: general, printer, multifeed, image address, batch, patch, OCP.
        /// Which tabs are added depends on UIMode, the printer and IA support flags, and whether a
        /// page has any visible driver controls.
        /// </summary>
        private void ResetDeviceTabs()
        {
            m_tabcontrolDevice.TabPages.Clear();

            // general device settings
            if (UIMode != "setupiaprinter")
            {
                // General and multifeed are left out only in the "setupiaprinter" mode.
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDeviceGeneral);
            }

            // printer settings
            if (m_blSupportPrinter && UIMode != "setupnoiaprinter" && UIMode != "setupnoiaprinterocp")
            {
                // The printer tab needs printer support and is left out in both "setupnoiaprinter"
                // modes.
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDevicePrinter);

                // move all non-IAPrinter controls to the bottom if IA printer supported
                if (m_blSupportIA)
                {
                    // With IA support, the non-IA printer panel moves to 8 pixels below the
                    // level-to-configure group box, and the hidden printer group box takes that
                    // group box's top. Without it, the non-IA panel moves up to that top and the
                    // hidden group box goes 8 pixels below the panel.
                    m_panelPrinterNonIA.Top = m_drivergroupboxPrinterLevelToConfigure.Bottom + 8;
                    m_groupboxHiddenDevicePrinter.Top = m_drivergroupboxPrinterLevelToConfigure.Top;
                }
                else
                {
                    m_panelPrinterNonIA.Top = m_drivergroupboxPrinterLevelToConfigure.Top;
                    m_groupboxHiddenDevicePrinter.Top = m_panelPrinterNonIA.Bottom + 8;
                }
            }

            // multifeed settings
            if (UIMode != "setupiaprinter")
            {
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDeviceMultifeed);
            }

            // image address tab
            if (m_blSupportIA && UIMode != "setupnoiaprinter" && UIMode != "setupnoiaprinterocp")
            {
                // The image address tab needs IA support and, like batch and patch, is left out in
                // both "setupnoiaprinter" modes.
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDeviceImageAddress);
            }

            // batch tab
            if (HasVisibleDriverControls(m_drivertabpageDeviceBatch) && UIMode != "setupnoiaprinter" && UIMode != "setupnoiaprinterocp")
            {
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDeviceBatch);
            }

            // patch code settings
            if (HasVisibleDriverControls(m_drivertabpageDevicePatch) && UIMode != "setupnoiaprinter" && UIMode != "setupnoiaprinterocp")
            {
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDevicePatch);
            }

            // ocp settings
            if (HasVisibleDriverControls(m_drivertabpageDeviceOcp) && UIMode != "setupiaprinter" && UIMode != "setupnoiaprinterocp")
            {
                // OCP is left out in "setupiaprinter" and "setupnoiaprinterocp" but kept in
                // "setupnoiaprinter", unlike the tabs above.
                m_tabcontrolDevice.TabPages.Add(m_drivertabpageDeviceOcp);

                // autobow options (alarm volume) goes up next to ocp options when softres is disabled
                // as the function keys are moved to the bottom of the screen
                if (!DriverControlManager.GetVisible(m_drivergroupboxOCPFunctionKeys.Access))
                {
                    // The alarm volume group box takes the function keys group box's top position
                    // only when the function keys group box is not visible; otherwise its position
                    // is left as is.
                    m_drivergroupboxAlarmVolume.Top = m_drivergroupboxOCPFunctionKeys.Top;
                }
            }
        }

        /// <summary>
        /// Builds the list shown in the IA template combo from the driver's template list. It also
        /// records, in m_valueitemIATemplateLastKnown, the driver entry whose value equals the
        /// profile's IA template. When the driver reports "custom", that last-known entry is shown
        /// in its own place, marked as modified.
        /// </summary>
        private void UpdateIATemplate()
        {
            if (m_driverdroplistIATemplate.SelectedValue == null)
            {
                Log.WriteMessage("No IA template selected");
                return;
            }

            String strSelectedValue = m_driverdroplistIATemplate.SelectedValue.ToString();

            ArrayList arraylistTemplates = m_driverdroplistIATemplate.DataSource as ArrayList;

            if (arraylistTemplates == null)
            {
                Log.WriteMessage("No IA templates from driver");
                return;
            }

            // The last-known entry is found again on every call, so the reset button always refers
            // to the template of the current profile. It stays null when no driver entry matches.
            m_valueitemIATemplateLastKnown = null;
            foreach (ValueItem valueitem in arraylistTemplates)
            {
                if (valueitem.Value == m_profilesettingsUnknown.IATemplate)
                {
                    m_valueitemIATemplateLastKnown = valueitem;
                    break;
                }
            }

            ValueItem valueitemCustom = null;

            // The custom display item keeps the driver's custom ID and the value "custom", but its
            // text is "*", the last-known template's text, a space and the modified text. For
            // example, with a last-known text of Std the shown text starts "*Std ". This item is
            // only made when a last-known entry exists.
            if (strSelectedValue == "custom" && m_valueitemIATemplateLastKnown != null)
            {
                foreach (ValueItem valueitem in arraylistTemplates)
                {
                    switch (valueitem.Value)
                    {
                        case "custom":
                            valueitemCustom = new ValueItem(valueitem.ID, valueitem.Value, "*" + m_valueitemIATemplateLastKnown.Text + " " + m_strModifiedText);
                            break;
                    }
                }
            }

            // updatate Image Address template combo box
            ArrayList arraylistComboBox = new ArrayList();
            // Custom selected with a custom display item: the driver's own "custom" entry is
            // dropped and the last-known entry is replaced by the display item. Custom selected
            // without a display item: every driver entry is kept as is. Any other selection: the
            // "custom" entry is dropped. For example, with entries [A, Std, custom], custom
            // selected and Std last known, the list becomes [A, *Std modified].
            foreach (ValueItem valueitem in arraylistTemplates)
            {
                if (strSelectedValue == "custom")
                {
                    if (valueitem.Value == "custom" && valueitemCustom != null)
                    {
                        // ignore previously generated custom value
                        continue;
                    }
                    else if (m_valueitemIATemplateLastKnown != null && valueitem.Value == m_valueitemIATemplateLastKnown.Value && valueitemCustom != null)
                    {
                        // replace last known with custom - but modified
                        arraylistComboBox.Add(valueitemCustom);
                        continue;
                    }
                }
                else
                {
                    if (valueitem.Value == "custom")
                    {
                        // ignore previously generated custom value
                        continue;
                    }
                }
                arraylistComboBox.Add(valueitem);
            }
            m_comboboxIATemplate.DataSource = arraylistComboBox;

            m_comboboxIATemplate.DisplayMember = "Text";
            m_comboboxIATemplate.ValueMember = "Value";

            // The display item carries the value "custom", so selecting "custom" here lands on it
            // in the last-known template's position.
            m_comboboxIATemplate.SelectedValue = strSelectedValue;
        }
        
        /// <summary>
        /// Refreshes the enabled state of the image address and patch controls.
        /// </summary>
        private void UpdateDeviceAccesses()
        {
            UpdateIAAccesses();
            UpdatePatchAccesses();
        }

        private void UpdateDeviceLabels()
        {
            UpdateIALabels();
        }

        /// <summary>
        /// Refreshes the values shown in the image address and patch controls from their driver
        /// controls.
        /// </summary>
        private void UpdateDeviceValues()
        {
            UpdateIAValues();
            UpdatePatchValues();
        }

        /// <summary>
        /// Each visible batch combo is passed to LimitComboToAvailableIA together with the driver
        /// droplist its handler below writes to.
        /// </summary>
        private void UpdateBatch()
        {
            LimitComboToAvailableIA(m_comboboxBatchLevel, m_driverdroplistBatchLevel);
            LimitComboToAvailableIA(m_comboboxBatchFunctionStart, m_driverdroplistBatchFunctionStart);
        }

        /// <summary>
        /// Each of the three level-to-follow combos is passed to LimitComboToAvailableIA together
        /// with the driver droplist its handler writes to.
        /// </summary>
        private void UpdateIALevelToFollow()
        {
            LimitComboToAvailableIA(m_comboboxIALevelToFollow1, m_driverdroplistIALevelToFollow1);
            LimitComboToAvailableIA(m_comboboxIALevelToFollow2, m_driverdroplistIALevelToFollow2);
            LimitComboToAvailableIA(m_comboboxIALevelToFollow3, m_driverdroplistIALevelToFollow3);
        }

        /// <summary>
        /// Copies the picked batch level into the driver droplist and rewrites the batch label,
        /// using m_strBatchCountSheets as the format and the chosen level's text as its argument.
        /// </summary>
        private void m_comboboxBatchLevel_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // A null selected value means nothing is picked, so nothing is copied.
            if (m_comboboxBatchLevel.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistBatchLevel.SelectedValue = m_comboboxBatchLevel.SelectedValue.ToString();
            // When the droplist's selected value is itself a ValueItem, that item's Text goes into
            // the label; otherwise the droplist's Text does.
            ValueItem valueitemSpecial = m_driverdroplistBatchLevel.SelectedValue as ValueItem;
            if (valueitemSpecial == null)
            {
                m_labelBatch.Text = String.Format(m_strBatchCountSheets, m_driverdroplistBatchLevel.Text);
            }
            else
            {
                m_labelBatch.Text = String.Format(m_strBatchCountSheets, valueitemSpecial.Text);
            }
        }

        /// <summary>
        /// Copies the picked batch start function into its driver droplist; nothing is copied while
        /// no value is selected.
        /// </summary>
        private void m_comboboxBatchFunctionStart_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_comboboxBatchFunctionStart.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistBatchFunctionStart.SelectedValue = m_comboboxBatchFunctionStart.SelectedValue.ToString();
        }

        /// <summary>
        /// Copies the picked IA template value, "custom" included, into the driver droplist;
        /// nothing is copied while no value is selected.
        /// </summary>
        private void m_comboboxIATemplate_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_comboboxIATemplate.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistIATemplate.SelectedValue = m_comboboxIATemplate.SelectedValue.ToString();
        }

        private void m_driverbuttonDiagnostics_Click(object a_objectSender, EventArgs a_eventargs)
        {
            ShowPanel(Panel.Diagnostics);
        }

        /// <summary>
        /// Lets the user browse for a .wav file to play on a multifeed. The dialog opens in the
        /// directory given by the driver text box's current text. RestoreDirectory puts the process
        /// working directory back after the dialog closes. Only an OK result writes the chosen
        /// path, and it goes into the visible text box, not the driver one.
        /// </summary>
        private void m_driverbuttonMultifeedSound_Click(object a_objectSender, EventArgs a_eventargs)
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();

            openfiledialog.InitialDirectory = m_drivertextboxMultifeedSound.Text;
            openfiledialog.Filter = "wav files (*.wav)|*.wav";
            openfiledialog.FilterIndex = 1;
            openfiledialog.RestoreDirectory = true;
            if (openfiledialog.ShowDialog(this) == DialogResult.OK)
            {
                m_textboxMultifeedSound.Text = openfiledialog.FileName;
            }
        }

        // image address
        private void UpdateIAAccesses()
        {
            // Both controls are enabled on every call, with no condition.
            m_driverlabelIAPrinterFormat.Enabled = true;
            m_driverdroplistIAPrinterFormat.Enabled = true;
        }

        /// <summary>
        /// For each field A to D, an empty template disables the field's name label, width control,
        /// value label and starting-value box, and blanks both labels. A non-empty template enables
        /// them, and both labels show the name for the template's first character. For example, a
        /// template of "333" shows the level 3 name.
        /// </summary>
        private void UpdateIALabels()
        {
            if (String.IsNullOrEmpty(m_drivertextboxIATemplateA.Text))
            {
                m_labelIAFieldA.Enabled = false;
                m_numericupdownIAWidthA.Enabled = false;
                m_labelIAValueA.Enabled = false;
                m_textboxIAStartingA.Enabled = false;
                m_labelIAValueA.Text = m_labelIAFieldA.Text = null;
            }
            else
            {
                m_labelIAFieldA.Enabled = true;
                m_numericupdownIAWidthA.Enabled = true;
                m_labelIAValueA.Enabled = true;
                m_textboxIAStartingA.Enabled = true;
                m_labelIAFieldA.Text = GetFieldName(m_drivertextboxIATemplateA.Text[0]);
                m_labelIAValueA.Text = m_labelIAFieldA.Text;
            }

            if (String.IsNullOrEmpty(m_drivertextboxIATemplateB.Text))
            {
                m_labelIAFieldB.Enabled = false;
                m_numericupdownIAWidthB.Enabled = false;
                m_labelIAValueB.Enabled = false;
                m_textboxIAStartingB.Enabled = false;
                m_labelIAValueB.Text = m_labelIAFieldB.Text = null;
            }
            else
            {
                m_labelIAFieldB.Enabled = true;
                m_numericupdownIAWidthB.Enabled = true;
                m_labelIAValueB.Enabled = true;
                m_textboxIAStartingB.Enabled = true;
                m_labelIAFieldB.Text = GetFieldName(m_drivertextboxIATemplateB.Text[0]);
                m_labelIAValueB.Text = m_labelIAFieldB.Text;
            }

            if (String.IsNullOrEmpty(m_drivertextboxIATemplateC.Text))
            {
                m_labelIAFieldC.Enabled = false;
                m_numericupdownIAWidthC.Enabled = false;
                m_labelIAValueC.Enabled = false;
                m_textboxIAStartingC.Enabled = false;
                m_labelIAValueC.Text = m_labelIAFieldC.Text = null;
            }
            else
            {
                m_labelIAFieldC.Enabled = true;
                m_numericupdownIAWidthC.Enabled = true;
                m_labelIAValueC.Enabled = true;
                m_textboxIAStartingC.Enabled = true;
                m_labelIAFieldC.Text = GetFieldName(m_drivertextboxIATemplateC.Text[0]);
                m_labelIAValueC.Text = m_labelIAFieldC.Text;
            }

            if (String.IsNullOrEmpty(m_drivertextboxIATemplateD.Text))
            {
                m_labelIAFieldD.Enabled = false;
                m_numericupdownIAWidthD.Enabled = false;
                m_labelIAValueD.Enabled = false;
                m_textboxIAStartingD.Enabled = false;
                m_labelIAValueD.Text = m_labelIAFieldD.Text = null;
            }
            else
            {
                m_labelIAFieldD.Enabled = true;
                m_numericupdownIAWidthD.Enabled = true;
                m_textboxIAStartingD.Enabled = true;
                m_labelIAValueD.Enabled = true;
                m_labelIAFieldD.Text = GetFieldName(m_drivertextboxIATemplateD.Text[0]);
                m_labelIAValueD.Text = m_labelIAFieldD.Text;
            }
        }

        /// <summary>
        /// Fills the visible IA controls from the driver text boxes. Each width is its template's
        /// length, so a template of "1111" gives 4. The starting value is split on dots, and the
        /// parts go in order only to fields whose template is not empty.
        /// </summary>
        private void UpdateIAValues()
        {
            m_numericupdownIAWidthA.Value = m_drivertextboxIATemplateA.Text.Length;
            m_numericupdownIAWidthB.Value = m_drivertextboxIATemplateB.Text.Length;
            m_numericupdownIAWidthC.Value = m_drivertextboxIATemplateC.Text.Length;
            m_numericupdownIAWidthD.Value = m_drivertextboxIATemplateD.Text.Length;

            // Four slots, one per field, each defaulting to "", so fields beyond the number of
            // dot-separated parts get an empty starting value.
            String[] strIAParts = new String[] { "", "", "", "" };
            string[] strValuesFromIATemplate = m_drivertextboxIAStarting.Text.Split('.');
            if (strValuesFromIATemplate != null)
            {
                for (int iIndex = 0; iIndex < strValuesFromIATemplate.Length; ++iIndex)
                {
                    strIAParts[iIndex] = strValuesFromIATemplate[iIndex];
                }
            }

            // The part index moves only when a field is present, so skipped fields do not use up a
            // part. For example, with templates A="FF", B="", C="11", D="" and a starting value of
            // "07.3", A gets "07", C gets "3", and B and D are cleared.
            int iValuesFromIATemplateIndex = 0;

            if (!String.IsNullOrEmpty(m_drivertextboxIATemplateA.Text))
            {
                DriverTextBox.SetText(m_textboxIAStartingA, strIAParts[iValuesFromIATemplateIndex++]);
            }
            else
            {
                m_textboxIAStartingA.Text = "";
            }

            if (!String.IsNullOrEmpty(m_drivertextboxIATemplateB.Text))
            {
                DriverTextBox.SetText(m_textboxIAStartingB, strIAParts[iValuesFromIATemplateIndex++]);
            }
            else
            {
                m_textboxIAStartingB.Text = "";
            }

            if (!String.IsNullOrEmpty(m_drivertextboxIATemplateC.Text))
            {
                DriverTextBox.SetText(m_textboxIAStartingC, strIAParts[iValuesFromIATemplateIndex++]);
            }
            else
            {
                m_textboxIAStartingC.Text = "";
            }

            if (!String.IsNullOrEmpty(m_drivertextboxIATemplateD.Text))
            {
                DriverTextBox.SetText(m_textboxIAStartingD, strIAParts[iValuesFromIATemplateIndex++]);
            }
            else
            {
                m_textboxIAStartingD.Text = "";
            }

            m_labelIACurrent.Text = m_drivertextboxIACurrent.Text;
            // Labels are refreshed last, once the widths and values are in place.
            UpdateIALabels();
        }

        /// <summary>
        /// m_textboxIAStarting_TextChanged - Can be called by user or on updates - so must use SkipSendToDriver
        /// </summary>
        private void m_textboxIAStarting_TextChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver)
            {
                // do not send labels to driver
                return;
            }

            // Rebuilds the whole dot-joined starting value from all four boxes, so editing one
            // field resends all of them.
            SetValue(m_drivertextboxIAStarting.SettingName, ConstructStartingIA());
        }

        /// <summary>
        /// Joins the starting values of fields with a non-empty template, in order A to D. A dot
        /// goes before a value only when an earlier field is present. For example, with A and C
        /// present holding "07" and "3", the result is "07.3". A present field with an empty box
        /// still takes its place, so "" and "3" give ".3". This is the reverse of the split in
        /// UpdateIAValues; with no fields present, the result is "".
        /// </summary>
        private String ConstructStartingIA()
        {
            String strNewValueForIATemplate = "";

            bool blA = !String.IsNullOrEmpty(m_drivertextboxIATemplateA.Text);
            bool blB = !String.IsNullOrEmpty(m_drivertextboxIATemplateB.Text);
            bool blC = !String.IsNullOrEmpty(m_drivertextboxIATemplateC.Text);
            bool blD = !String.IsNullOrEmpty(m_drivertextboxIATemplateD.Text);

            if (blA)
            {
                strNewValueForIATemplate += m_textboxIAStartingA.Text;
            }

            if (blB)
            {
                if (blA)
                {
                    strNewValueForIATemplate += ".";
                }
                strNewValueForIATemplate += m_textboxIAStartingB.Text;
            }

            if (blC)
            {
                if (blA || blB)
                {
                    strNewValueForIATemplate += ".";
                }
                strNewValueForIATemplate += m_textboxIAStartingC.Text;
            }
            if (blD)
            {
                if (blA || blB || blC)
                {
                    strNewValueForIATemplate += ".";
                }
                strNewValueForIATemplate += m_textboxIAStartingD.Text;
            }

            return strNewValueForIATemplate;
        }

        /// <summary>
        /// Handles a change to any of the four field widths. It works out which field changed from
        /// the sender, then rebuilds that field's template from its code character and the new
        /// width, and resends both the template and the joined starting value.
        /// </summary>
        private void m_numericupdownIAWidth_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver)
            {
                // driver gave us this data
                return;
            }

            DriverTextBox drivertextboxIATemplate;
            TextBox textboxIAStarting;
            if (a_objectSender == m_numericupdownIAWidthA)
            {
                drivertextboxIATemplate = m_drivertextboxIATemplateA;
                textboxIAStarting = m_textboxIAStartingA;
            }
            else if (a_objectSender == m_numericupdownIAWidthB)
            {
                drivertextboxIATemplate = m_drivertextboxIATemplateB;
                textboxIAStarting = m_textboxIAStartingB;
            }
            else if (a_objectSender == m_numericupdownIAWidthC)
            {
                drivertextboxIATemplate = m_drivertextboxIATemplateC;
                textboxIAStarting = m_textboxIAStartingC;
            }
            else if (a_objectSender == m_numericupdownIAWidthD)
            {
                drivertextboxIATemplate = m_drivertextboxIATemplateD;
                textboxIAStarting = m_textboxIAStartingD;
            }
            else
            {
                Log.WriteMessage("Unexpected m_numericupdownIAWidth changed: " + a_objectSender);
                return;
            }

            // retrieve the characters to work with
            char cFieldCode = drivertextboxIATemplate.Text[0];

            // retrieve the width for constructing new field/value
            int iFieldWidth = (int)((NumericUpDown)a_objectSender).Value;

            // setting to zero is special - construct the field/value specially: the field goes,
            // its template emptied, its starting value left out and its controls disabled
            if (iFieldWidth == 0)
            {
                // The local template is cleared before ConstructStartingIA runs, so the removed
                // field's value is left out of the resent starting value. The labels are then
                // refreshed to disable the field's controls.
                drivertextboxIATemplate.Text = "";
                SetValue(drivertextboxIATemplate.SettingName, "");
                SetValue(m_drivertextboxIAStarting.SettingName, ConstructStartingIA());
                UpdateIALabels();
                return;
            }

            // Shrinking the width cuts the starting value to fit, so "12345" at width 3 becomes
            // "123". Growing the width leaves the value as is.
            if (iFieldWidth < textboxIAStarting.Text.Length)
            {
                textboxIAStarting.Text = textboxIAStarting.Text.Substring(0, iFieldWidth);
            }

            // create the field
            String strIAField = "";
            // Repeats the field code once per unit of width, so code '2' at width 3 gives "222".
            while (iFieldWidth-- != 0)
            {
                strIAField += cFieldCode;
            }

            // get the starting assembled field/value
            String strNewValueForIATemplate = ConstructStartingIA();

            // record any change to the Image Address template
            SetValue(drivertextboxIATemplate.SettingName, strIAField);

            // record any change to Image Address starting values
            SetValue(m_drivertextboxIAStarting.SettingName, strNewValueForIATemplate);
        }

        /// <summary>
        /// Maps a template's field code to its display name: 'F' is fixed, and '1' to '3' are
        /// levels. Any other code is logged and gives null, which leaves the field's labels blank.
        /// </summary>
        private String GetFieldName(char a_cFieldCode)
        {
            switch (a_cFieldCode)
            {
                case 'F':
                    return m_strIATemplateFixed;
                case '3':
                    return m_strIATemplateLevel3;
                case '2':
                    return m_strIATemplateLevel2;
                case '1':
                    return m_strIATemplateLevel1;
                default:
                    Log.WriteMessage("Unexpected IA field: " + a_cFieldCode);
                    break;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the patch transfer combo from the driver controls that are enabled. Each item's
        /// ID is the control's setting name, its value is the control's label name and its text is
        /// the control's text. It then reselects the item that matches the checkboxes.
        /// </summary>
        private void UpdatePatchAccesses()
        {
            // The data source is detached before the new list is built, so the combo never shows
            // entries for controls that have since been disabled.
            m_comboboxPatchTransfer.DataSource = null;

            ArrayList arraylist = new ArrayList();

            ValueItem valueitem;

            if (m_driverlabelPatchTransferNone.Enabled)
            {
                valueitem = new ValueItem();
                valueitem.ID = m_driverlabelPatchTransferNone.SettingName;
                valueitem.Value = m_driverlabelPatchTransferNone.LabelName;
                valueitem.Text = m_driverlabelPatchTransferNone.Text;
                arraylist.Add(valueitem);
            }

            if (m_drivercheckboxPatchTransfer2.Enabled)
            {
                valueitem = new ValueItem();
                valueitem.ID = m_drivercheckboxPatchTransfer2.SettingName;
                valueitem.Value = m_drivercheckboxPatchTransfer2.LabelName;
                valueitem.Text = m_drivercheckboxPatchTransfer2.Text;
                arraylist.Add(valueitem);
            }

            if (m_drivercheckboxPatchTransfer3.Enabled)
            {
                valueitem = new ValueItem();
                valueitem.ID = m_drivercheckboxPatchTransfer3.SettingName;
                valueitem.Value = m_drivercheckboxPatchTransfer3.LabelName;
                valueitem.Text = m_drivercheckboxPatchTransfer3.Text;
                arraylist.Add(valueitem);
            }

            // When none of the three controls is enabled, the combo has no list at all, not an
            // empty one.
            if (arraylist.Count == 0)
            {
                m_comboboxPatchTransfer.DataSource = null;
            }
            else
            {
                m_comboboxPatchTransfer.DataSource = arraylist;
                m_comboboxPatchTransfer.DisplayMember = "Text";
                m_comboboxPatchTransfer.ValueMember = "Value";
            }

            UpdatePatchValues();
        }

        /// <summary>
        /// Shows the two driver checkboxes as one combo choice. Patch 2 wins if both are checked,
        /// and "none" is chosen when neither is.
        /// </summary>
        private void UpdatePatchValues()
        {
            if (m_drivercheckboxPatchTransfer2.Checked)
            {
                m_comboboxPatchTransfer.SelectedValue = m_drivercheckboxPatchTransfer2.LabelName;
            }
            else if (m_drivercheckboxPatchTransfer3.Checked)
            {
                m_comboboxPatchTransfer.SelectedValue = m_drivercheckboxPatchTransfer3.LabelName;
            }
            else
            {
                m_comboboxPatchTransfer.SelectedValue = m_driverlabelPatchTransferNone.LabelName;
            }
        }

        private void m_comboboxPatchTransfer_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver)
            {
                // do not send to driver information given by driver
                return;
            }

            // Picking 2 or 3 checks that box and clears the other. Picking anything else clears both.
            if (m_comboboxPatchTransfer.SelectedValue.ToString() == m_drivercheckboxPatchTransfer2.LabelName)
            {
                // The other box is always cleared before this one is checked, so both boxes are
                // never checked at the same moment.
                m_drivercheckboxPatchTransfer3.Checked = false;
                m_drivercheckboxPatchTransfer2.Checked = true;
            }
            else if (m_comboboxPatchTransfer.SelectedValue.ToString() == m_drivercheckboxPatchTransfer3.LabelName)
            {
                m_drivercheckboxPatchTransfer2.Checked = false;
                m_drivercheckboxPatchTransfer3.Checked = true;
            }
            else
            {
                m_drivercheckboxPatchTransfer2.Checked = false;
                m_drivercheckboxPatchTransfer3.Checked = false;
            }
        }

        /// <summary>
        /// The path box and browse button are enabled only while the driver checkbox is both
        /// enabled and checked. This runs before the SkipSendToDriver guard, so it also follows
        /// values loaded from the driver.
        /// </summary>
        private void m_drivercheckboxMultifeedSound_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
        {
            m_textboxMultifeedSound.Enabled = m_drivercheckboxMultifeedSound.Enabled && m_drivercheckboxMultifeedSound.Checked;
            m_driverbuttonMultifeedSound.Enabled = m_drivercheckboxMultifeedSound.Enabled && m_drivercheckboxMultifeedSound.Checked;

            if (SkipSendToDriver)
            {
                return;
            }

            // The path is sent as "multifeedsound" only when the box is checked and a path is
            // present; otherwise an empty string is sent, including when the box is checked but no
            // path has been chosen.
            if (m_drivercheckboxMultifeedSound.Checked && !String.IsNullOrEmpty(m_textboxMultifeedSound.Text))
            {
                SetValue("multifeedsound", m_textboxMultifeedSound.Text);
            }
            else
            {
                SetValue("multifeedsound", "");
            }
        }

        /// <summary>
        /// Sends the profile's IA template, as found by the last UpdateIATemplate call, back to the
        /// driver under that entry's own ID. This replaces any custom changes.
        /// </summary>
        private void m_drivertoolstripbuttonIATemplateReset_Click(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver)
            {
                return;
            }

            // no profile is known - nothing to reset
            if (m_valueitemIATemplateLastKnown == null)
            {
                return;
            }

            SetValue(m_valueitemIATemplateLastKnown.ID, m_valueitemIATemplateLastKnown.Value);
        }

        /// <summary>
        /// Draws the IA template combo items by hand so that the "custom" entry appears in
        /// m_fontItalic and all others in the combo's own font.
        /// </summary>
        private void m_comboboxIATemplate_DrawItem(object a_objectSender, DrawItemEventArgs a_drawitemeventargs)
        {
            // An index of -1 means there is no item to draw, and an index past the item count can
            // come while the list is being swapped; both are skipped.
            if (a_drawitemeventargs.Index == -1 || a_drawitemeventargs.Index >= m_comboboxIATemplate.Items.Count)
            {
                return;
            }

            Font font = m_comboboxIATemplate.Font;
            ValueItem valueitem = m_comboboxIATemplate.Items[a_drawitemeventargs.Index] as ValueItem;

            if (valueitem == null)
            {
                return;
            }

            a_drawitemeventargs.DrawBackground();
            if ((a_drawitemeventargs.State & DrawItemState.Focus) != 0)
            {
                a_drawitemeventargs.DrawFocusRectangle();
            }

            // The brush uses the state-dependent fore colour passed in the event, so selected
            // items keep the system's highlight text colour; the using block disposes it after
            // drawing.
            using (Brush brushForeground = new SolidBrush(a_drawitemeventargs.ForeColor))
            {
                switch (valueitem.Value)
                {
                    case "custom":
                        font = m_fontItalic;
                        break;
                    default:
                        break;
                }
                a_drawitemeventargs.Graphics.DrawString(valueitem.Text, font, brushForeground, a_drawitemeventargs.Bounds);
            }
        }

        /// <summary>
        /// Copies the picked level-to-follow 3 into its driver droplist; nothing is copied while no
        /// value is selected. The handlers for levels 2 and 1 below do the same for their own
        /// pairs.
        /// </summary>
        private void m_comboboxIALevelToFollow3_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_comboboxIALevelToFollow3.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistIALevelToFollow3.SelectedValue = m_comboboxIALevelToFollow3.SelectedValue.ToString();
        }

        private void m_comboboxIALevelToFollow2_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_comboboxIALevelToFollow2.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistIALevelToFollow2.SelectedValue = m_comboboxIALevelToFollow2.SelectedValue.ToString();
        }

        private void m_comboboxIALevelToFollow1_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_comboboxIALevelToFollow1.SelectedValue == null)
            {
                return;
            }

            m_driverdroplistIALevelToFollow1.SelectedValue = m_comboboxIALevelToFollow1.SelectedValue.ToString();
        }
    }
}
