/*
 * Handles editing of single custom colour entries and their outline rectangles. The form keeps
 * each outline in 1200ths of an inch and shows it three ways: as numbered tree nodes, as four
 * numeric boxes in the current unit, and as frames in the preview control. Edits arrive from the
 * numeric boxes, from the user dragging a preview frame, and from per-setting change events. The
 * skip flags stop each programmatic write from feeding back as if the user had made it. After an
 * outline changes, the preview frames are rebuilt and a relearn preview is requested through
 * SetValue and RequestPreview, while the access methods enable controls from list counts, the save
 * mode and whether a preview exists.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    /// <summary>
    ///   Driver user interface main form.
    /// </summary>
    public partial class MainForm : DriverFormMain
    {
        #region event handlers

        /// <summary>
        /// Clamps a typed width so that the selected outline's ImageOffsetX plus the width stays
        /// inside the preview image and the width is not below the minimum, comparing everything in
        /// 1200ths. The clamped value is written back into the box, and
        /// UpdateEcdoCustomSingleOutlineFromOrigin then reads the box. For example, with an image
        /// 10200 wide and an offset of 9000, a typed 2400 becomes 1200.
        /// </summary>
        private void m_numericupdownEcdoCustomSingleOutlineWidth_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // The clamping writes below, SelectionChanged and
            // UpdateEcdoCustomSingleOutlineFromPreviewFrame all set this flag while they assign
            // the box, so those assignments end here instead of clamping again.
            if (m_blSkipUpdateEcdoCustomSingleOutlineOrigin)
            {
                // update caused by application and not by the user
                return;
            }

            // The selected node's Index picks the outline item, so nothing can be checked or
            // stored without a selection.
            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            int iWidth;
            int iMaxWidth;

            // Clamping runs only while the preview has a selection frame; otherwise the typed
            // value goes to the outline unchecked.
            if (m_driverpreviewcontrolEcdo.CurrentSelectionFrame != null)
            {
                // convert orimary unit to 1200th
                iWidth = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch,
                    (double)m_numericupdownEcdoCustomSingleOutlineWidth.Value, m_dResolution);

                // image width is in pixels so convert from pixels to 1200th
                iMaxWidth = (int)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch,
                    m_driverpreviewcontrolEcdo.Image.Width, m_dResolution);

                // The offset is read from the stored outline item in 1200ths, not from the offset
                // box, so both sides of the comparison share one unit.
                int iOffsetX = ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[m_treeviewEcdoCustomSingleOutline.SelectedNode.Index]).ImageOffsetX;
                if (iOffsetX + iWidth > iMaxWidth)
                {
                    // ensure width does not exceed available image width
                    iWidth = iMaxWidth - iOffsetX;
                    // The flag makes the ValueChanged raised by this assignment return at once,
                    // and it is cleared again so the call at the end of this method is not
                    // skipped, since that method tests the same flag.
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    m_numericupdownEcdoCustomSingleOutlineWidth.Value = (decimal)
                        Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, iWidth, m_dResolution);
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
                else if (iWidth < m_iEcdoCustomOutlineMinWidthHeight)
                {
                    // ensure mininmal size
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    // This branch is reached only when the upper bound holds, so a width that is
                    // both too large and too small is cut to fit the image rather than raised to
                    // the minimum.
                    m_numericupdownEcdoCustomSingleOutlineWidth.Value = (decimal)
                        Units.Convert(Units.Unit.TwelveHundredthsOfAnInch,
                        m_unitCurrent, m_iEcdoCustomOutlineMinWidthHeight, m_dResolution);
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
            }

            UpdateEcdoCustomSingleOutlineFromOrigin();
        }

        /// <summary>
        /// Mirror of the width handler for the vertical axis: it uses ImageOffsetY, the image
        /// Height and the same minimum m_iEcdoCustomOutlineMinWidthHeight.
        /// </summary>
        private void m_numericupdownEcdoCustomSingleOutlineHeight_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_blSkipUpdateEcdoCustomSingleOutlineOrigin)
            {
                // update caused by application and not by the user
                return;
            }

            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            int iHeight;
            int iMaxHeight;

            if (m_driverpreviewcontrolEcdo.CurrentSelectionFrame != null)
            {
                // convert orimary unit to 1200th
                iHeight = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch,
                    (double)m_numericupdownEcdoCustomSingleOutlineHeight.Value, m_dResolution);

                // image height is in pixels so convert from pixels to 1200th
                iMaxHeight = (int)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch,
                    m_driverpreviewcontrolEcdo.Image.Height, m_dResolution);

                int iOffsetY = ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[m_treeviewEcdoCustomSingleOutline.SelectedNode.Index]).ImageOffsetY;
                if (iOffsetY + iHeight > iMaxHeight)
                {
                    // ensure height does not exceed available image height
                    iHeight = iMaxHeight - iOffsetY;
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    m_numericupdownEcdoCustomSingleOutlineHeight.Value = (decimal)
                        Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, iHeight, m_dResolution);
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
                else if (iHeight < m_iEcdoCustomOutlineMinWidthHeight)
                {
                    // ensure mininmal height
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    m_numericupdownEcdoCustomSingleOutlineHeight.Value = (decimal)
                        Units.Convert(Units.Unit.TwelveHundredthsOfAnInch,
                        m_unitCurrent, m_iEcdoCustomOutlineMinWidthHeight, m_dResolution);
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
            }

            UpdateEcdoCustomSingleOutlineFromOrigin();
        }

        /// <summary>
        /// When the user drags or resizes the current preview frame, copies the frame's
        /// screen-pixel geometry into the four numeric boxes in the current unit. The skip flag is
        /// held for the whole update, so the ValueChanged handlers neither clamp these values nor
        /// write them into the outline item.
        /// </summary>
        private void m_driverpreviewcontrolEcdo_SelectionChanged(object a_objectSender, SelectionChangedEventArgs a_selectionchangedeventargs)
        {
            // The argument is logged before the exception is thrown, so the failure also appears
            // in the log.
            if (a_selectionchangedeventargs == null)
            {
                Log.WriteMessage("Null argument: a_selectionchangedeventargs");
                throw new ArgumentNullException();
            }

            // Events for frames other than the current selection are ignored, so only the selected
            // outline's boxes follow the mouse.
            if (m_driverpreviewcontrolEcdo.CurrentSelection != a_selectionchangedeventargs.SelectionID)
            {
                // only handle current selection
                return;
            }

            // The frame's geometry is copied only while the frame reports IsUserChanging.
            if (m_driverpreviewcontrolEcdo.CurrentSelectionFrame.IsUserChanging)
            {
                m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                
                // The control's Graphics supplies DpiX and DpiY, the screen resolution the frame
                // is measured in, and the using block disposes it.
                using (Graphics graphicsPreview = m_driverpreviewcontrolEcdo.CreateGraphics())
                {
                    double dConvertedToCurrentUnit;

                    // For pixels there are two conversions: screen pixels to 1200ths at the screen
                    // DPI, then 1200ths to pixels at m_dResolution. The box therefore shows image
                    // pixels, not screen pixels. A frame one screen-inch from the left shows
                    // m_dResolution pixels.
                    if (m_unitCurrent == Units.Unit.Pixels)
                    {
                        // Pixels

                        // Outline frame is in pixels.  Convert to 1200th.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels,
                            Units.Unit.TwelveHundredthsOfAnInch,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.X, graphicsPreview.DpiX);
                        // Convert from 1200th to current unit.
                        m_numericupdownEcdoCustomSingleOutlineOffsetX.Value = (decimal)
                            Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, dConvertedToCurrentUnit, m_dResolution);

                        // Outline frame is in pixels.  Convert to 1200th.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels,
                            Units.Unit.TwelveHundredthsOfAnInch,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Y, graphicsPreview.DpiY);
                        // Convert from 1200th to current unit.
                        m_numericupdownEcdoCustomSingleOutlineOffsetY.Value = (decimal)
                            Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, dConvertedToCurrentUnit, m_dResolution);

                        // Outline frame is in pixels.  Convert to 1200th.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels,
                            Units.Unit.TwelveHundredthsOfAnInch,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Width, graphicsPreview.DpiX);
                        // Convert from 1200th to current unit.
                        m_numericupdownEcdoCustomSingleOutlineWidth.Value = (decimal)
                            Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, dConvertedToCurrentUnit, m_dResolution);

                        // Outline frame is in pixels.  Convert to 1200th.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels,
                            Units.Unit.TwelveHundredthsOfAnInch,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Height, graphicsPreview.DpiY);
                        // Convert from 1200th to current unit.
                        m_numericupdownEcdoCustomSingleOutlineHeight.Value = (decimal)
                            Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, dConvertedToCurrentUnit, m_dResolution);
                    }
                    else
                    {
                        // Inches and Centimeters

                        // Outline frame is in pixels.  Convert to current unit.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels, m_unitCurrent,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.X, graphicsPreview.DpiX);
                        // Inch and centimetre values are rounded to two decimals before being
                        // assigned; the pixel branch assigns the converted value unrounded.
                        m_numericupdownEcdoCustomSingleOutlineOffsetX.Value = (decimal)Math.Round(dConvertedToCurrentUnit, 2);

                        // Outline frame is in pixels.  Convert to current unit.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels, m_unitCurrent,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Y, graphicsPreview.DpiY);
                        m_numericupdownEcdoCustomSingleOutlineOffsetY.Value = (decimal)Math.Round(dConvertedToCurrentUnit, 2);

                        // Outline frame is in pixels.  Convert to current unit.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels, m_unitCurrent,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Width, graphicsPreview.DpiX);
                        m_numericupdownEcdoCustomSingleOutlineWidth.Value = (decimal)Math.Round(dConvertedToCurrentUnit, 2);

                        // Outline frame is in pixels.  Convert to current unit.
                        dConvertedToCurrentUnit = Units.Convert(Units.Unit.Pixels, m_unitCurrent,
                            m_driverpreviewcontrolEcdo.CurrentSelectionFrame.Height, graphicsPreview.DpiY);
                        m_numericupdownEcdoCustomSingleOutlineHeight.Value = (decimal)Math.Round(dConvertedToCurrentUnit, 2);
                    }
                }

                // Cleared only after all four boxes are written, so none of their ValueChanged
                // events reaches the outline update.
                m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
            }
        }

        #endregion

        #region preview

        /// <summary>
        /// ContainsBackground is stored on every change. The relearn is skipped while
        /// UpdateEcdoCustomSingleOutline loads the checkbox, because that load sets the skip flag.
        /// A hidden Color button means the colour image is showing, so its negation keeps the
        /// current image kind.
        /// </summary>
        private void m_drivercheckboxEcdoCustomSingleOutlineBackground_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
        {
            m_ecdocustomsingleCurrent.ContainsBackground = m_drivercheckboxEcdoCustomSingleOutlineBackground.Checked;

            if (!m_blSkipUpdateEcdoCustomSingleOutlineBackground)
            {
                // relearn while preserving existing setting
                EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
            }
        }

        /// <summary>
        /// The returned task id is kept in m_lTaskEcdoCustomSingleSave; the save is keyed by the
        /// current entry's Ecdo value and its display text.
        /// </summary>
        private void m_driverbuttonEcdoCustomSingleSave_Click(object a_objectSender, EventArgs a_eventargs)
        {
            m_lTaskEcdoCustomSingleSave = EcdoCustomSave(m_ecdocustomsingleCurrent.Ecdo, m_ecdocustomsingleCurrent.Text);
        }

        /// <summary>
        /// The pressed marker is set to 1 before the fresh preview request.
        /// </summary>
        private void m_driverbuttonEcdoCustomSinglePreview_Click(object a_objectSender, EventArgs a_eventargs)
        {
            m_iEcdoCustomPreviewPressed = 1;
            EcdoCustomSingleGetPreviewImage();
        }

        /// <summary>
        /// After this click the Dropped button is the only one of the pair that is visible, so the
        /// visible button always offers the image that is not being shown.
        /// </summary>
        private void m_driverbuttonEcdoCustomSinglePreviewImageColor_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // turn off button
            EcdoCustomSingleUpdatePreviewImage(false, true);
            m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible = false;
            m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible = true;
        }

        /// <summary>
        /// Reverses the Color click: the dropped image is requested and the Color button becomes
        /// the visible one.
        /// </summary>
        private void m_driverbuttonEcdoCustomSinglePreviewImageDropped_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // turn off button
            EcdoCustomSingleUpdatePreviewImage(false, false);
            m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible = true;
            m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible = false;
        }

        /// <summary>
        /// Nothing happens until a first preview exists. A relearn first pushes the current entry's
        /// settings, names it in "ecdocustomlearn" and sets "ecdocustomcleardata"; a plain switch
        /// sets the learn value to "(none)". The image request is chosen in order: a pending
        /// restore, then the colour image, then the dropped image for the current Ecdo.
        /// </summary>
        private void EcdoCustomSingleUpdatePreviewImage(bool a_blRelearning, bool a_blColorImage)
        {
            if (!m_blEcdoCustomHasPreviewed)
            {
                return;
            }

            if (!a_blRelearning)
            {
                // we are not relearning the settings, we are going back to the
                // color or dropped image.
                SetValue("ecdocustomlearn", "(none)");
            }
            else
            {
                // we need to update the color setting the next time preview is done
                EcdoCustomSettingsSingle(m_ecdocustomsingleCurrent);
                SetValue("ecdocustomlearn", m_ecdocustomsingleCurrent.Ecdo);
                
                // allow the preview image to be updated based on the frames we
                // have changed if we get an image from the scanner.
                SetValue("ecdocustomcleardata", "true");

            }

            // The relearn flag is recorded even when none of the branches below sends a request,
            // which happens when the entry's Ecdo is null and the dropped image is wanted.
            m_blEcdoCustomRelearning = a_blRelearning;
            // A pending restore wins once: its flag is cleared and the image name last stored in
            // m_strEcdoCustomPreviewImage is requested again.
            if (m_blEcdoCustomPreviewImageRestore)
            {
                m_blEcdoCustomPreviewImageRestore = false;
                m_lTaskEcdoCustomSingleUpdatePreviewImage = RequestPreview(false, m_strEcdoCustomPreviewImage);
            }
            else if (a_blColorImage)
            {
                // The requested name is remembered so a later restore can ask for the same image.
                m_strEcdoCustomPreviewImage = "(none)";
                m_lTaskEcdoCustomSingleUpdatePreviewImage = RequestPreview(false, "(none)");
            }
            else if (m_ecdocustomsingleCurrent.Ecdo != null)
            {
                m_strEcdoCustomPreviewImage = m_ecdocustomsingleCurrent.Ecdo;
                m_lTaskEcdoCustomSingleUpdatePreviewImage = RequestPreview(false, m_ecdocustomsingleCurrent.Ecdo);
            }
        }

        /// <summary>
        /// A fresh preview clears the learn setting first and passes true to RequestPreview. Its
        /// task id goes to m_lTaskRequestPreview, kept apart from the update task id.
        /// </summary>
        private void EcdoCustomSingleGetPreviewImage()
        {
            SetValue("ecdocustomlearn", "(none)");
            m_lTaskRequestPreview = RequestPreview(true, "(none)");
        }

        #endregion

        #region access

        /// <summary>
        /// Enables the single-colour toolbar from counts and flags. Free slots equal
        /// m_iEcdoColorMaxCount minus the default, single and multiple counts; for example 10 − 4 −
        /// 3 − 2 = 1 still allows Add. While m_blEcdoCustomNotSave is set, Add, Rename and Reset
        /// are disabled, but Delete is not.
        /// </summary>
        private void SetAccessEcdoCustomSingleColor()
        {
            bool blFound = false;
            int iAvailableEcdo = m_iEcdoColorMaxCount - m_arraylistEcdo.Count - m_arraylistEcdoCustomSingle.Count - m_arraylistEcdoCustomMultiple.Count;
            // The tree node count stands for "any single custom colour exists" and drives the
            // remaining controls.
            bool blCustomSingleColors = (m_treeviewEcdoCustomSingleColor.Nodes.Count > 0) ? true : false;

            m_drivertoolstripbuttonEcdoCustomSingleAdd.Enabled = (!m_blEcdoCustomNotSave) && (iAvailableEcdo > 0) ? true : false;
            m_drivertoolstripbuttonEcdoCustomSingleRename.Enabled = (m_blEcdoCustomNotSave) ? false : blCustomSingleColors;

            // Exactly one of the message box and the tree is visible: the message box when there
            // are no single colours, the tree otherwise.
            m_textboxEcdoCustomSingleColorMessage.Visible = (!blCustomSingleColors) ? true : false;
            m_treeviewEcdoCustomSingleColor.Visible = (blCustomSingleColors) ? true : false;

            // The user should not be able to delete a single custom color that
            // is being used in a multiple custom color.
            foreach (EcdoCustomMultiple ecdocustommultiple in m_arraylistEcdoCustomMultiple)
            {
                // Entries are compared with the current single colour by their Ecdo string, and
                // the break here together with the one below stops both loops at the first
                // multiple that uses it.
                foreach (string strEcdo in ecdocustommultiple.EcdoSingleArray)
                {
                    if (m_ecdocustomsingleCurrent.Ecdo == strEcdo)
                    {
                        blFound = true;
                        break;
                    }
                }

                if (blFound)
                {
                    break;
                }
            }

            // Delete needs an existing single colour that no multiple colour uses.
            m_drivertoolstripbuttonEcdoCustomSingleDelete.Enabled = (blCustomSingleColors && !blFound) ? true : false;
            // Reset also needs a finished preview and must not be in the m_blEcdoCustomNotSave
            // mode.
            m_drivertoolstripbuttonEcdoCustomSingleReset.Enabled = (blCustomSingleColors && !m_blEcdoCustomNotSave && !blFound && m_blEcdoCustomHasPreviewed) ? true : false;

            m_driverbuttonEcdoCustomSinglePreview.Enabled = (blCustomSingleColors) ? true : false;
        }

        /// <summary>
        /// Enables the outline controls. The whole outline group is live only when
        /// m_blEcdoCustomNotSave is set and a preview exists, and the preview control takes mouse
        /// input only in that mode.
        /// </summary>
        private void SetAccessEcdoCustomSingleOutline()
        {
            bool blOutlines = (m_treeviewEcdoCustomSingleOutline.Nodes.Count > 0) ? true : false;

            // The colour and dropped image buttons need both a preview and at least one outline.
            m_driverbuttonEcdoCustomSinglePreviewImageColor.Enabled = (m_blEcdoCustomHasPreviewed) ? blOutlines : false;
            m_driverbuttonEcdoCustomSinglePreviewImageDropped.Enabled = (m_blEcdoCustomHasPreviewed) ? blOutlines : false;
            m_driverpreviewcontrolEcdo.AllowUserInput = (m_blEcdoCustomNotSave) ? true : false;

            // Outside that mode, or before a preview, the group and the Save button are disabled,
            // the tree stays visible and any selected frame is cleared.
            if (!m_blEcdoCustomNotSave || !m_blEcdoCustomHasPreviewed)
            {
                m_drivergroupboxEcdoCustomSingleOutline.Enabled = false;
                m_driverbuttonEcdoCustomSingleSave.Enabled = false;

                m_textboxEcdoCustomSingleOutlineMessage.Visible = false;
                m_treeviewEcdoCustomSingleOutline.Visible = true;

                // clear selected frame
                m_driverpreviewcontrolEcdo.SetSelectFrame(null);
            }
            else
            {
                m_drivergroupboxEcdoCustomSingleOutline.Enabled = true;

                // Add stays enabled until the tree holds m_iEcdoOutlineMaxCount outlines.
                m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Enabled = (m_treeviewEcdoCustomSingleOutline.Nodes.Count < m_iEcdoOutlineMaxCount) ? true : false;
                m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Enabled = blOutlines;

                m_numericupdownEcdoCustomSingleOutlineOffsetX.Enabled = blOutlines;
                m_numericupdownEcdoCustomSingleOutlineOffsetY.Enabled = blOutlines;
                m_numericupdownEcdoCustomSingleOutlineWidth.Enabled = blOutlines;
                m_numericupdownEcdoCustomSingleOutlineHeight.Enabled = blOutlines;
                m_drivercheckboxEcdoCustomSingleOutlineBackground.Enabled = blOutlines;
                // Save also needs the last learn to have succeeded, as tracked by
                // m_blEcdoCustomLearnSuccess.
                m_driverbuttonEcdoCustomSingleSave.Enabled = (blOutlines && m_blEcdoCustomLearnSuccess) ? true : false;

                // The "no outlines" message is shown only when single colours exist, and the
                // outline tree takes the opposite visibility.
                m_textboxEcdoCustomSingleOutlineMessage.Visible = (!blOutlines && (m_treeviewEcdoCustomSingleColor.Nodes.Count > 0)) ? true : false;
                m_treeviewEcdoCustomSingleOutline.Visible = !m_textboxEcdoCustomSingleOutlineMessage.Visible;
            }
        }

        #endregion

        #region update

        /// <summary>
        /// Rebuilds the single colour tree from m_arraylistEcdoCustomSingle in list order, so a
        /// node's Index is its list index. With an empty list only the access states are refreshed
        /// and the tree is left as it is.
        /// </summary>
        private void UpdateEcdoCustomSingleColor()
        {
            if (m_arraylistEcdoCustomSingle.Count == 0)
            {
                SetAccessEcdoCustomSingleColor();
                SetAccessEcdoCustomSingleOutline();
                return;
            }

            // The flag is set while the tree is cleared and refilled, so the colour tree's select
            // handler is skipped during the rebuild. UpdateEcdoCustomSingleColorSelected is then
            // called directly.
            m_blSkipUpdateEcdoCustomSingleColor = true;

            m_treeviewEcdoCustomSingleColor.Nodes.Clear();
            foreach (EcdoCustomSingle ecdocustominfo in m_arraylistEcdoCustomSingle)
            {
                m_treeviewEcdoCustomSingleColor.Nodes.Add(ecdocustominfo.Text);
            }
            // The first colour is selected after every rebuild, so an earlier selection is not
            // kept.
            m_treeviewEcdoCustomSingleColor.SelectedNode = m_treeviewEcdoCustomSingleColor.Nodes[0];
            UpdateEcdoCustomSingleColorSelected();

            m_blSkipUpdateEcdoCustomSingleColor = false;
        }

        /// <summary>
        /// Makes the selected tree node the current entry and loads its outlines. With no
        /// selection, the current entry is disposed and the outline tree and preview selections are
        /// cleared.
        /// </summary>
        private void UpdateEcdoCustomSingleColorSelected()
        {
            if (m_treeviewEcdoCustomSingleColor.SelectedNode == null)
            {
                m_ecdocustomsingleCurrent.Dispose();
                m_treeviewEcdoCustomSingleOutline.Nodes.Clear();
                m_driverpreviewcontrolEcdo.ClearSelections();

                SetAccessEcdoCustomSingleColor();
                SetAccessEcdoCustomSingleOutline();
            }
            else
            {
                // The cast relies on the tree order matching the list order, as
                // UpdateEcdoCustomSingleColor builds it.
                m_ecdocustomsingleCurrent = (EcdoCustomSingle)m_arraylistEcdoCustomSingle[m_treeviewEcdoCustomSingleColor.SelectedNode.Index];

                // select last outline item
                UpdateEcdoCustomSingleOutline(m_ecdocustomsingleCurrent,
                    m_ecdocustomsingleCurrent.OutlineItemArray.Count - 1);

                SetAccessEcdoCustomSingleColor();
                SetAccessEcdoCustomSingleOutline();
            }
        }

        /// <summary>
        /// Fills the outline tree with one node per outline, numbered from 1, and selects the node
        /// at a_SelectedIndex. The index must be valid whenever outlines exist.
        /// m_iEcdoCustomSingleOutlineItem ends as 1 for an empty entry and as count + 1 otherwise,
        /// for example 4 for three outlines.
        /// </summary>
        private void UpdateEcdoCustomSingleOutline(EcdoCustomSingle a_ecdocustomsingle, int a_SelectedIndex)
        {
            int iOutlineIndex = 1;

            m_treeviewEcdoCustomSingleOutline.Nodes.Clear();

            m_iEcdoCustomSingleOutlineItem = 1;
            foreach (OutlineItem outlineitem in a_ecdocustomsingle.OutlineItemArray)
            {
                string str = ConvertOutlineToString(outlineitem, iOutlineIndex);
                m_treeviewEcdoCustomSingleOutline.Nodes.Add(str);
                iOutlineIndex++;
            }

            if (iOutlineIndex > 1)
            {
                m_treeviewEcdoCustomSingleOutline.SelectedNode = m_treeviewEcdoCustomSingleOutline.Nodes[a_SelectedIndex];
                m_iEcdoCustomSingleOutlineItem = iOutlineIndex;
            }

            // CheckedChanged still stores ContainsBackground, but with this flag set it requests
            // no relearn while an entry is only being displayed.
            m_blSkipUpdateEcdoCustomSingleOutlineBackground = true;
            m_drivercheckboxEcdoCustomSingleOutlineBackground.Checked = a_ecdocustomsingle.ContainsBackground;
            m_blSkipUpdateEcdoCustomSingleOutlineBackground = false;

            UpdateEcdoCustomSingleOutlinePreviewFrame();
        }

        /// <summary>
        /// Rebuilds the preview frames from the current entry's outlines, one Window for each, with
        /// the zero-based index as Id. That Id matches the tree node Index passed to
        /// SetSelectFrame. The frame list is emptied even when there is no current entry.
        /// </summary>
        private void UpdateEcdoCustomSingleOutlinePreviewFrame()
        {
            int iFrameID = 0;
            m_arraylistEcdoCustomSingleOutlinePreviewFrame.Clear();
            if (m_ecdocustomsingleCurrent == null)
            {
                return;
            }

            // Each outline item should have a corresponding frame for each item
            // because these items are grown,moved and shrunk.
            foreach (OutlineItem outlineitem in this.m_ecdocustomsingleCurrent.OutlineItemArray)
            {
                Window window = new Window();
                window.Id = iFrameID.ToString();
                // Frame geometry is copied as stored, in 1200ths of an inch.
                window.OffsetX = outlineitem.ImageOffsetX;
                window.OffsetY = outlineitem.ImageOffsetY;
                window.Width = outlineitem.ImageWidth;
                window.Height = outlineitem.ImageHeight;
                m_arraylistEcdoCustomSingleOutlinePreviewFrame.Add(window);
                ++iFrameID;
            }

            if (iFrameID > 0)
            {
                // m_blUpdatingFromDriver is set around Init so that code checking it can tell
                // frames loaded by the form from a user change.
                m_blUpdatingFromDriver = true;
                m_driverpreviewcontrolEcdo.Init(m_arraylistEcdoCustomSingleOutlinePreviewFrame);
                m_blUpdatingFromDriver = false;

                // A frame is selected only in the m_blEcdoCustomNotSave mode: the one for the
                // selected node, or frame "0" when no node is selected.
                if (m_blEcdoCustomNotSave)
                {
                    if (m_treeviewEcdoCustomSingleOutline.SelectedNode != null)
                    {
                        m_driverpreviewcontrolEcdo.SetSelectFrame(m_treeviewEcdoCustomSingleOutline.SelectedNode.Index.ToString());
                    }
                    else
                    {
                        // Set default selected frame if none has been selected.
                        m_driverpreviewcontrolEcdo.SetSelectFrame("0");
                    }
                }
            }
            else
            {
                // With no outlines, Init is not called and only the preview selections are
                // cleared.
                m_driverpreviewcontrolEcdo.ClearSelections();
            }
        }

        /// <summary>
        /// Stores the four numeric box values, converted to 1200ths, in the selected outline. It
        /// then renames its node, rebuilds the preview frames and requests a relearn that keeps the
        /// current image kind. It does nothing while a programmatic update holds the skip flag.
        /// </summary>
        private void UpdateEcdoCustomSingleOutlineFromOrigin()
        {
            if (m_blSkipUpdateEcdoCustomSingleOutlineOrigin)
            {
                // update caused by application and not by the user
                return;
            }

            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            int iNodeIndex = m_treeviewEcdoCustomSingleOutline.SelectedNode.Index;

            // convert each value to 1200th of an inch
            ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]).ImageOffsetX = ConvertTo1200OfAnInch(m_numericupdownEcdoCustomSingleOutlineOffsetX.Value);

            ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]).ImageOffsetY = ConvertTo1200OfAnInch(m_numericupdownEcdoCustomSingleOutlineOffsetY.Value);

            ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]).ImageWidth = ConvertTo1200OfAnInch(m_numericupdownEcdoCustomSingleOutlineWidth.Value);

            ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]).ImageHeight = ConvertTo1200OfAnInch(m_numericupdownEcdoCustomSingleOutlineHeight.Value);

            // Node labels are numbered from 1, so the label uses the zero-based index plus one.
            string str = ConvertOutlineToString(((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]), (iNodeIndex + 1));

            m_treeviewEcdoCustomSingleOutline.Nodes[iNodeIndex].Text = str;

            UpdateEcdoCustomSingleOutlinePreviewFrame();

            // relearn while preserving existing setting
            EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
        }

        /// <summary>
        /// Applies one changed setting from the preview to the selected outline and mirrors the
        /// result into the tree label and the four boxes. A setting name not listed in the switch
        /// changes nothing in the outline, but the label, the boxes and the relearn request still
        /// run.
        /// </summary>
        private void UpdateEcdoCustomSingleOutlineFromPreviewFrame(SettingChangedEventArgs a_settingchangedeventargs)
        {
            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            // set flag so integer control updates do not indirectly update the preview frame
            m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;

            int iNodeIndex = m_treeviewEcdoCustomSingleOutline.SelectedNode.Index;

            OutlineItem outlineitem = ((OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[iNodeIndex]);
            switch (a_settingchangedeventargs.SettingName)
            {
                case "imageoffsetx":
                    // The new value is stored as an integer without unit conversion, in the same
                    // 1200ths that ConvertToCurrentUnit later reads.
                    outlineitem.ImageOffsetX = System.Convert.ToInt32(a_settingchangedeventargs.NewValue);
                    break;
                case "imageoffsety":
                    outlineitem.ImageOffsetY = System.Convert.ToInt32(a_settingchangedeventargs.NewValue);
                    break;
                case "imagewidth":
                    outlineitem.ImageWidth = System.Convert.ToInt32(a_settingchangedeventargs.NewValue);
                    break;
                case "imageheight":
                    outlineitem.ImageHeight = System.Convert.ToInt32(a_settingchangedeventargs.NewValue);
                    break;
            }

            string str = ConvertOutlineToString(outlineitem, (iNodeIndex + 1));
            m_treeviewEcdoCustomSingleOutline.Nodes[iNodeIndex].Text = str;

            // convert from 1200th of an inch to current unit
            m_numericupdownEcdoCustomSingleOutlineOffsetX.Value = System.Convert.ToDecimal(ConvertToCurrentUnit(outlineitem.ImageOffsetX));
            // The skip flag is still set here, so these assignments do not run the width and
            // height clamps or write back into the outline.
            m_numericupdownEcdoCustomSingleOutlineOffsetY.Value = System.Convert.ToDecimal(ConvertToCurrentUnit(outlineitem.ImageOffsetY));
            m_numericupdownEcdoCustomSingleOutlineWidth.Value = System.Convert.ToDecimal(ConvertToCurrentUnit(outlineitem.ImageWidth));
            m_numericupdownEcdoCustomSingleOutlineHeight.Value = System.Convert.ToDecimal(ConvertToCurrentUnit(outlineitem.ImageHeight));

            // Cleared before the relearn call. UpdateEcdoCustomSingleOutlineFromPreviewFrame does
            // not test this flag itself.
            m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;

            // relearn while preserving existing setting
            EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
        }

        /// <summary>
        /// Rebuilds the predefined outline list and the Add dropdown in the same order, so dropdown
        /// item i corresponds to list entry i.
        /// </summary>
        private void UpdatePredefinedOutline()
        {
            m_arraylistEcdoCustomSingleOutline.Clear();
            m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.DropDownItems.Clear();

            // different predefined outlines can be added or subtracted
            AddPredefinedOutline(300, 300);
            // Sizes are in 1200ths of an inch: this one is a quarter inch wide and six inches
            // tall, and 1200 × 2400 is one by two inches.
            AddPredefinedOutline(300, 7200);
            AddPredefinedOutline(1200, 2400);
            AddPredefinedOutline(2400, 1200);
            AddPredefinedOutline(7200, 300);
        }

        /// <summary>
        /// Stores a size-only outline with default offsets and adds a dropdown label in the current
        /// unit. For example 300 × 7200 in inches gives "0.25 x 6.0" followed by the units label
        /// text.
        /// </summary>
        private void AddPredefinedOutline(int a_iWidth, int a_iHeight)
        {
            OutlineItem outlineitem = new OutlineItem();
            outlineitem.ImageWidth = a_iWidth;
            outlineitem.ImageHeight = a_iHeight;
            m_arraylistEcdoCustomSingleOutline.Add(outlineitem);

            decimal dWidth = ConvertToCurrentUnit(outlineitem.ImageWidth);
            decimal dHeight = ConvertToCurrentUnit(outlineitem.ImageHeight);

            string str = string.Format("{0} x {1} {2}",
                dWidth.ToString("#0.0##"), dHeight.ToString("#0.0##"), m_labelEcdoCustomSingleOutlineUnitsSize.Text);

            m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.DropDownItems.Add(str);
        }

        /// <summary>
        /// Builds a tree label of the form "index: x , y   w x h" in the current unit, using
        /// "#0.0##" for one to three decimals. For example, outline 3 at 600, 1200 with a size of
        /// 2400 × 1200 in inches reads "3: 0.5 , 1.0   2.0 x 1.0".
        /// </summary>
        private string ConvertOutlineToString(OutlineItem a_outlineitem, int a_iIndex)
        {
            decimal dOffsetX = ConvertToCurrentUnit(a_outlineitem.ImageOffsetX);
            decimal dOffsetY = ConvertToCurrentUnit(a_outlineitem.ImageOffsetY);
            decimal dWidth = ConvertToCurrentUnit(a_outlineitem.ImageWidth);
            decimal dHeight = ConvertToCurrentUnit(a_outlineitem.ImageHeight);

            return string.Format("{0}: {1} , {2}   {3} x {4}", a_iIndex,
                dOffsetX.ToString("#0.0##"), dOffsetY.ToString("#0.0##"),
                dWidth.ToString("#0.0##"), dHeight.ToString("#0.0##"));
        }

        /// <summary>
        /// Convert.ToInt32 rounds a double to the nearest integer, and exact halves go to the even
        /// neighbour, so a stored value can differ by one 1200th from the displayed value.
        /// </summary>
        private int ConvertTo1200OfAnInch(decimal a_dValue)
        {
            return System.Convert.ToInt32(Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch, System.Convert.ToDouble(a_dValue), m_dResolution));
        }

        /// <summary>
        /// The result is not rounded here; callers either format it for display or assign it to a
        /// numeric box.
        /// </summary>
        private decimal ConvertToCurrentUnit(int a_iValue)
        {
            return System.Convert.ToDecimal(Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, System.Convert.ToDouble(a_iValue), m_dResolution));
        }

        #endregion

        #region clean up

        /// <summary>
        /// Returns the custom colour editor to its empty state. It clears the mode flags, empties
        /// the trees under skip flags, disposes and clears the entries, empties the helper lists,
        /// disposes the current entries and resets the preview control.
        /// </summary>
        private void CleanUp()
        {
            m_blEcdoCustomNotSave = false;
            m_blEcdoCustomHasPreviewed = false;
            m_blEcdoCustomPreviewImageRestore = false;

            // The trees are cleared while the lists still hold the colours, and the colour trees'
            // select handlers are skipped: Mono selects the next node as it removes the selected one.
            m_blSkipUpdateEcdoCustomSingleColor = true;
            m_blSkipUpdateEcdoCustomMultipleColor = true;
            m_treeviewEcdoCustomSingleColor.Nodes.Clear();
            m_treeviewEcdoCustomSingleOutline.Nodes.Clear();

            m_treeviewEcdoCustomMultipleColor.Nodes.Clear();
            m_treeviewEcdoCustomMultipleSingleColor.Nodes.Clear();
            m_blSkipUpdateEcdoCustomSingleColor = false;
            m_blSkipUpdateEcdoCustomMultipleColor = false;

            // Entries are disposed only after the trees are empty, so no select handler can touch
            // a disposed entry.
            foreach (EcdoCustomSingle ecdocustom in m_arraylistEcdoCustomSingle)
            {
                ecdocustom.Dispose();
            }
            m_arraylistEcdoCustomSingle.Clear();

            foreach (EcdoCustomMultiple ecdocustom in m_arraylistEcdoCustomMultiple)
            {
                ecdocustom.Dispose();
            }
            m_arraylistEcdoCustomMultiple.Clear();

            m_arraylistEcdo.Clear();
            m_arraylistEcdoCustomMultipleSingleColorAdd.Clear();
            m_arraylistEcdoCustomMultipleSave.Clear();
            m_arraylistEcdoCustomSingleOutlinePreviewFrame.Clear();

            // The current multiple and single entries are disposed as well, although they may
            // already have been disposed through the lists.
            m_ecdocustommultipleCurrent.Dispose();
            m_ecdocustomsingleCurrent.Dispose();

            m_driverpreviewcontrolEcdo.ClearImage();
            m_driverpreviewcontrolEcdo.ClearSelections();
            // The preview control is left showing selections but refusing user input, matching a
            // state with no m_blEcdoCustomNotSave mode.
            m_driverpreviewcontrolEcdo.ShowSelections = true;
            m_driverpreviewcontrolEcdo.AllowUserInput = false;
        }

        #endregion

        /// <summary>
        /// Gives the add dialog the default, single and multiple lists, so it can see every
        /// existing colour. On OK it marks a new multiple colour before EcdoCustomNew("multiple")
        /// runs.
        /// </summary>
        private void m_drivertoolstripbuttonEcdoCustomMultipleAdd_Click(object a_objectSender, EventArgs a_eventargs)
        {
            m_ecdoformmultipleadd.EcdoDefaultArray = m_arraylistEcdo;
            m_ecdoformmultipleadd.EcdoCustomSingleArray = m_arraylistEcdoCustomSingle;
            m_ecdoformmultipleadd.EcdoCustomMultipleArray = m_arraylistEcdoCustomMultiple;

            if (m_ecdoformmultipleadd.ShowDialog(this) == DialogResult.OK)
            {
                m_blEcdoCustomNewMultiple = true;
                EcdoCustomNew("multiple");
            }
        }
    }
}
