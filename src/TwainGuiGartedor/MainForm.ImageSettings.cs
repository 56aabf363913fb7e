/*
 * Keeps the image settings page of MainForm in step with the driver's camera and image modes.
 * UpdateSideToConfigure builds the side-to-configure list from the images-per-side mode, the input
 * document and the icons of the front and back image-type trees. It then selects the entry and
 * pixel format that fit m_strCurrentSelectedCamera, and asks the driver to switch camera when
 * CameraFromSideToConfigure maps the chosen entry to another one. Smaller methods turn drop-list
 * values into preview icons, show or hide the image-adjustment tab and panels by pixel format, and
 * lay out the image-enhancement group boxes. The frame-angle handlers share m_blEndRotate and
 * m_blSkipFrameValueChanged: a value change begins a rotate of the selected preview frame, and
 * mouse-up, Return or losing focus ends it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : DriverFormMain
    {
        /// <summary>
        /// Returns the camera name that the selected side-to-configure entry stands for. It returns
        /// an empty string when nothing is selected, when the value matches no case, or when a
        /// plain front or back entry finds no selected tree node. UpdateSideToConfigure treats an
        /// empty result as "no camera switch", so entry IDs here must match the values it assigns.
        /// </summary>
        private string CameraFromSideToConfigure() {
            string strCamera = "";

            if( m_comboboxSideToConfigure.SelectedValue != null ) {
                string strSide = m_comboboxSideToConfigure.SelectedValue.ToString();
                switch( strSide ) {
                    case "images_both":
                        strCamera = m_strCurrentSelectedCamera; // Don't change the selected camera when sides are the same
                        break;
                    case "images_bothcolor":
                    case "images_bothgrayscale":
                    case "images_bothbitonal":
                        // The three "both" entries use only front cameras. For example,
                        // "images_bothgrayscale" gives STR_CAMERA_COLOR_FRONT, because only the
                        // bitonal value picks the bitonal camera.
                        strCamera = (strSide == "images_bothbitonal") ? STR_CAMERA_BITONAL_FRONT : STR_CAMERA_COLOR_FRONT;
                        break;
                    case "images_front":
                    case "images_frontcolor":
                    case "images_frontgrayscale":
                    case "images_frontbitonal":
                        // Type-specific front entries decide from their value alone. The plain
                        // "images_front" entry is offered when the side has a single image type,
                        // so that type is read from the icon of the node selected in the front
                        // tree.
                        if (strSide != "images_front")
                            strCamera = (strSide == "images_frontbitonal") ? STR_CAMERA_BITONAL_FRONT : STR_CAMERA_COLOR_FRONT;
                        else if (m_treeviewImageFront.SelectedNode != null)
                        {
                            // Any icon other than TreeViewIcon_Bitonal, grayscale included, gives
                            // the color front camera.
                            if (m_treeviewImageFront.SelectedNode.ImageIndex == TreeViewIcon_Bitonal)
                                strCamera = STR_CAMERA_BITONAL_FRONT;
                            else
                                strCamera = STR_CAMERA_COLOR_FRONT;
                        }
                        break;
                    case "images_back":
                    case "images_backcolor":
                    case "images_backgrayscale":
                    case "images_backbitonal":
                        // A rear-only document keeps its image types in the front tree, so the
                        // rear camera of the plain back entry is chosen from the front tree's selected node.
                        if (strSide != "images_back")
                            strCamera = (strSide == "images_backbitonal") ? STR_CAMERA_BITONAL_REAR : STR_CAMERA_COLOR_REAR;
                        else if (m_driverdroplistInputDocument.SelectedValue != null && m_driverdroplistInputDocument.SelectedValue.ToString() == STR_INPUT_ONESIDED_REAR)
                        {
                            // With no node selected in the front tree, the result stays empty.
                            if (m_treeviewImageFront.SelectedNode != null)
                            {
                                if (m_treeviewImageFront.SelectedNode.ImageIndex == TreeViewIcon_Bitonal)
                                    strCamera = STR_CAMERA_BITONAL_REAR;
                                else
                                    strCamera = STR_CAMERA_COLOR_REAR;
                            }
                        }
                        else
                        {
                            // Two-sided documents read the back tree for the rear camera. If it
                            // has no selected node, the result stays empty.
                            if (m_treeviewImageBack.SelectedNode != null)
                            {
                                if (m_treeviewImageBack.SelectedNode.ImageIndex == TreeViewIcon_Bitonal)
                                    strCamera = STR_CAMERA_BITONAL_REAR;
                                else
                                    strCamera = STR_CAMERA_COLOR_REAR;
                            }
                        }
                        break;
                }
            }
            // The value is an empty string unless a case above set it, including for a null
            // selection.
            return strCamera;
        }

        /// <summary>
        /// Rebuilds the side-to-configure list in two passes over the same mode and document
        /// switch: first the label items to offer, then the entry to select and, in multi-image
        /// modes, the format to show. It then either forces index 0 or asks the driver for another
        /// camera, and ends by refreshing the pixel-type icon, the adjustments and the blank-page
        /// controls. It returns without changing anything while the input document or the
        /// images-per-side list has no selection.
        /// </summary>
        private void UpdateSideToConfigure() {
            int i = 0;
			bool blFrontColor = false;
			// Set from m_arraylistGrayScale below. True means the color window's grayscale value
			// is "true" for that camera, which turns color entries into grayscale ones in the
			// second pass.
			bool blBackColor = false;
          
            if( m_driverdroplistInputDocument.SelectedValue == null )
                return;
            if( m_comboboxImagesPerSide.SelectedValue == null )
                return;

            // Labels are added in the order they will appear, so index 0 in the fallback below is
            // the first label added here.
            ArrayList sidelabel = new ArrayList();
            switch( m_comboboxImagesPerSide.SelectedValue.ToString() ) {
                // With one image per side the list is enabled only for two-sided documents with
                // different sides, because in every other case it holds a single label.
                case "enum_images_one":
                    m_comboboxSideToConfigure.Enabled = false;
                    switch( m_driverdroplistInputDocument.SelectedValue.ToString() ) {
                        case "twosided":
                            if( m_drivercheckboxSidesDifferent.Checked ) {
                                sidelabel.Add( m_labelitemImagesFront );
                                sidelabel.Add( m_labelitemImagesBack );
                                m_comboboxSideToConfigure.Enabled = true;
                            } else {
                                sidelabel.Add( m_labelitemImagesBoth );
                            }
                            break;
                        case "onesidedfront":
                            sidelabel.Add( m_labelitemImagesFront );
                            break;
                        case "onesidedrear":
                            sidelabel.Add( m_labelitemImagesBack );
                            break;
                    }
                    break;
                // In these modes the list is enabled, and a tree with several nodes adds one label
                // per node, by icon. Example: a front tree with a color and a bitonal node plus a
                // one-node back tree gives FrontColor, FrontBitonal, Back, in that order.
                case "enum_images_oneautocolor":
                case "enum_images_onetogglepatch":
                case "enum_images_multiple":
                case "enum_images_multipleautocolor":
                case "enum_images_multipletogglepatch":
                    m_comboboxSideToConfigure.Enabled = true;
                    switch( m_driverdroplistInputDocument.SelectedValue.ToString() ) {
                        case "twosided":
                            if( m_drivercheckboxSidesDifferent.Checked ) {
                                // A single-node tree gets the plain side label, which matches the
                                // plain "images_front" and "images_back" values chosen in the
                                // second pass.
                                if( m_treeviewImageFront.Nodes.Count == 1 ) {
                                    sidelabel.Add(m_labelitemImagesFront);
                                } else {
                                    for( i = 0; i < m_treeviewImageFront.Nodes.Count; i++ ) {
                                        // A node whose icon is none of the three type icons adds
                                        // no label.
                                        switch( m_treeviewImageFront.Nodes[i].ImageIndex ) {
                                            case TreeViewIcon_Color:
                                                sidelabel.Add(m_labelitemImagesFrontColor);
                                                break;
                                            case TreeViewIcon_Grayscale:
                                                sidelabel.Add(m_labelitemImagesFrontGray);
                                                break;
                                            case TreeViewIcon_Bitonal:
                                                sidelabel.Add(m_labelitemImagesFrontBitonal);
                                                break;
                                        }
                                    }
                                }

                                if(m_treeviewImageBack.Nodes.Count == 1) {
                                    sidelabel.Add(m_labelitemImagesBack);
                                } else {
                                    for( i = 0; i < m_treeviewImageBack.Nodes.Count; i++ ) {
                                        switch( m_treeviewImageBack.Nodes[i].ImageIndex ) {
                                            case TreeViewIcon_Color:
                                                sidelabel.Add(m_labelitemImagesBackColor);
                                                break;
                                            case TreeViewIcon_Grayscale:
                                                sidelabel.Add(m_labelitemImagesBackGray);
                                                break;
                                            case TreeViewIcon_Bitonal:
                                                sidelabel.Add(m_labelitemImagesBackBitonal);
                                                break;
                                        }
                                    }
                                }
                            } else {
                                // When the sides are the same, the front tree alone lists the
                                // types, using the "both" labels.
                                for( i = 0; i < m_treeviewImageFront.Nodes.Count; i++ ) {
                                    switch( m_treeviewImageFront.Nodes[i].ImageIndex ) {
                                        case TreeViewIcon_Color:
                                            sidelabel.Add(m_labelitemImagesBothColor);
                                            break;
                                        case TreeViewIcon_Grayscale:
                                            sidelabel.Add(m_labelitemImagesBothGray);
                                            break;
                                        case TreeViewIcon_Bitonal:
                                            sidelabel.Add(m_labelitemImagesBothBitonal);
                                            break;
                                    }
                                }
                            }
                            break;
                        case "onesidedfront":
                            for( i = 0; i < m_treeviewImageFront.Nodes.Count; i++ ) {
                                switch( m_treeviewImageFront.Nodes[i].ImageIndex ) {
                                    case TreeViewIcon_Color:
                                        sidelabel.Add(m_labelitemImagesFrontColor);
                                        break;
                                    case TreeViewIcon_Grayscale:
                                        sidelabel.Add(m_labelitemImagesFrontGray);
                                        break;
                                    case TreeViewIcon_Bitonal:
                                        sidelabel.Add(m_labelitemImagesFrontBitonal);
                                        break;
                                }
                            }
                            break;
                        case "onesidedrear":
                            // A rear-only document still reads its types from the front tree, as
                            // CameraFromSideToConfigure does; only the labels are the back ones.
                            for( i = 0; i < m_treeviewImageFront.Nodes.Count; i++ ) {
                                switch( m_treeviewImageFront.Nodes[i].ImageIndex ) {
                                    case TreeViewIcon_Color:
                                        sidelabel.Add(m_labelitemImagesBackColor);
                                        break;
                                    case TreeViewIcon_Grayscale:
                                        sidelabel.Add(m_labelitemImagesBackGray);
                                        break;
                                    case TreeViewIcon_Bitonal:
                                        sidelabel.Add(m_labelitemImagesBackBitonal);
                                        break;
                                }
                            }
                            break;
                    }
                    break;
            }

            m_comboboxSideToConfigure.DataSource = null;
            // DisplayMember and ValueMember are set before DataSource, so the SelectedValueChanged
            // of the binding already carries an ID (Mono raises none when ValueMember changes), and
            // every SelectedValue assigned below must match an ID of a label added above. A value with no match leaves
            // SelectedValue null, and the fallback after the switch then picks index 0.
            m_comboboxSideToConfigure.DisplayMember = "Text";
            // These names are looked up on each label item, so every object in sidelabel must
            // expose Text and ID.
            m_comboboxSideToConfigure.ValueMember = "ID";
            m_comboboxSideToConfigure.DataSource = sidelabel;

            // A "color" window entry whose value is "true" marks its camera as giving grayscale.
            // Any camera value other than "front" counts as the back.
            foreach( ValueItem vi in m_arraylistGrayScale ) {
                if( vi.Window == "color" && vi.Value == "true" ) {
					if( vi.Camera == "front" ) {
						blFrontColor = true;
					} else {
						blBackColor = true;
					}
                }
            }

            // The second pass keys on m_strCurrentSelectedCamera. In the one-image mode it sets
            // only the side entry and leaves m_comboboxFormat as it was.
            switch( m_comboboxImagesPerSide.SelectedValue.ToString() ) {
                case "enum_images_one":
                    switch( m_driverdroplistInputDocument.SelectedValue.ToString() ) {
                        case "twosided":
                            if( m_drivercheckboxSidesDifferent.Checked ) {
                                // A camera name outside the four constants selects nothing here,
                                // so the fallback after the switch picks index 0.
                                switch( m_strCurrentSelectedCamera ) {
                                    case STR_CAMERA_COLOR_FRONT:
                                    case STR_CAMERA_BITONAL_FRONT:
                                        m_comboboxSideToConfigure.SelectedValue = "images_front";
                                        break;
                                    case STR_CAMERA_COLOR_REAR:
                                    case STR_CAMERA_BITONAL_REAR:
                                        m_comboboxSideToConfigure.SelectedValue = "images_back";
                                        break;
                                }
                            } else {
                                m_comboboxSideToConfigure.SelectedValue = "images_both";
                            }
                            break;
                        case "onesidedfront":
                            m_comboboxSideToConfigure.SelectedValue = "images_front";
                            break;
                        case "onesidedrear":
                            m_comboboxSideToConfigure.SelectedValue = "images_back";
                            break;
                    }
                    break;
                case "enum_images_oneautocolor":
                case "enum_images_onetogglepatch":
                case "enum_images_multiple":
                case "enum_images_multipleautocolor":
                case "enum_images_multipletogglepatch":
                    switch( m_driverdroplistInputDocument.SelectedValue.ToString() ) {
                        case "twosided":
                            if( m_drivercheckboxSidesDifferent.Checked ) {
                                switch( m_strCurrentSelectedCamera ) {
                                    case STR_CAMERA_COLOR_FRONT:
									    // With the color front camera, grayscale on picks the
									    // grayscale entry and "gray"; otherwise it picks the color
									    // entry and "rgb". A one-node front tree uses the plain
									    // front entry either way, but the format still follows
									    // blFrontColor.
									    if( blFrontColor ) {
										    if( m_treeviewImageFront.Nodes.Count == 1 ) {
											    m_comboboxSideToConfigure.SelectedValue = "images_front";
                                            } else {
                                                m_comboboxSideToConfigure.SelectedValue = "images_frontgrayscale";
                                            }
                                            m_comboboxFormat.SelectedValue = "gray";
                                        } else {
                                            if( m_treeviewImageFront.Nodes.Count == 1 )
                                                m_comboboxSideToConfigure.SelectedValue = "images_front";
                                            else
                                                m_comboboxSideToConfigure.SelectedValue = "images_frontcolor";
                                            m_comboboxFormat.SelectedValue = "rgb";
                                        }
                                        break;
                                    case STR_CAMERA_BITONAL_FRONT:
                                        if( m_treeviewImageFront.Nodes.Count == 1 ) {
                                            m_comboboxSideToConfigure.SelectedValue = "images_front";
                                        } else {
                                            m_comboboxSideToConfigure.SelectedValue = "images_frontbitonal";
                                        }
                                        m_comboboxFormat.SelectedValue = "bw";
                                        break;
                                    case STR_CAMERA_COLOR_REAR:
									    // The same choice for the rear camera, driven by
									    // blBackColor and the back tree's node count.
									    if( blBackColor ) {
										    if( m_treeviewImageBack.Nodes.Count == 1 ) {
											    m_comboboxSideToConfigure.SelectedValue = "images_back";
                                            } else {
                                                m_comboboxSideToConfigure.SelectedValue = "images_backgrayscale";
                                            }
                                            m_comboboxFormat.SelectedValue = "gray";
                                        } else {
                                            if( m_treeviewImageBack.Nodes.Count == 1 )
                                                m_comboboxSideToConfigure.SelectedValue = "images_back";
                                            else
                                                m_comboboxSideToConfigure.SelectedValue = "images_backcolor";
                                            m_comboboxFormat.SelectedValue = "rgb";
                                        }
									    break;
                                    case STR_CAMERA_BITONAL_REAR:
                                        if( m_treeviewImageBack.Nodes.Count == 1 ) {
                                            m_comboboxSideToConfigure.SelectedValue = "images_back";
                                        } else {
                                            m_comboboxSideToConfigure.SelectedValue = "images_backbitonal";
                                        }
                                        m_comboboxFormat.SelectedValue = "bw";
                                        break;
                                }
                            } else {
                                // When the sides are the same, any camera other than color front,
                                // the rear cameras included, picks the bitonal "both" entry and
                                // "bw".
                                switch( m_strCurrentSelectedCamera ) {
                                    case STR_CAMERA_COLOR_FRONT:
									    if( blFrontColor ) {
  										    // Example: color front camera with grayscale on gives
  										    // "images_bothgrayscale" and "gray".
  										    // CameraFromSideToConfigure maps that entry back to
  										    // STR_CAMERA_COLOR_FRONT, so no camera switch follows.
  										    m_comboboxSideToConfigure.SelectedValue = "images_bothgrayscale";
                                            m_comboboxFormat.SelectedValue = "gray";
									    } else {
  										    m_comboboxSideToConfigure.SelectedValue = "images_bothcolor";
                                            m_comboboxFormat.SelectedValue = "rgb";
									    }
									    break;
                                    default:
                                        m_comboboxSideToConfigure.SelectedValue = "images_bothbitonal";
                                        m_comboboxFormat.SelectedValue = "bw";
                                        break;
                                }
                            }
                            break;
                        case "onesidedfront":
                            switch( m_strCurrentSelectedCamera ) {
                                case STR_CAMERA_COLOR_FRONT:
									if( blFrontColor ) {
  										m_comboboxSideToConfigure.SelectedValue = "images_frontgrayscale";
                                        m_comboboxFormat.SelectedValue = "gray";
									} else {
  										m_comboboxSideToConfigure.SelectedValue = "images_frontcolor";
                                        m_comboboxFormat.SelectedValue = "rgb";
									}
									break;
                                default:
                                    // Bitonal or rear cameras fall through to the front bitonal
                                    // entry for a front-only document.
                                    m_comboboxSideToConfigure.SelectedValue = "images_frontbitonal";
                                    m_comboboxFormat.SelectedValue = "bw";
                                    break;
                            }
                            break;
                        case "onesidedrear":
                            switch( m_strCurrentSelectedCamera ) {
                                case STR_CAMERA_COLOR_REAR:
									if( blBackColor ) {
  										m_comboboxSideToConfigure.SelectedValue = "images_backgrayscale";
                                        m_comboboxFormat.SelectedValue = "gray";
									} else {
  										m_comboboxSideToConfigure.SelectedValue = "images_backcolor";
                                        m_comboboxFormat.SelectedValue = "rgb";
									}
									break;
                                default:
                                    // Bitonal or front cameras fall through to the back bitonal
                                    // entry for a rear-only document.
                                    m_comboboxSideToConfigure.SelectedValue = "images_backbitonal";
                                    m_comboboxFormat.SelectedValue = "bw";
                                    break;
                            }
                            break;
                    }
                    break;
            }

            // Force an update if we don't have a selected index
            if( m_comboboxSideToConfigure.SelectedValue == null && m_comboboxSideToConfigure.Items.Count > 0 ) {
                // m_blForceUpdate is true only while SelectedIndex is being set, which covers the
                // selection-change handlers that this assignment raises, and it is lowered right
                // after.
                m_blForceUpdate = true;
                m_comboboxSideToConfigure.SelectedIndex = 0;
                m_blForceUpdate = false;
            } else {
                // see if we need to switch cameras
                string camera = CameraFromSideToConfigure();
                // An empty list leaves SelectedValue null with no items, so this branch runs.
                // CameraFromSideToConfigure then returns "" and no request is sent.
                if( camera != m_strCurrentSelectedCamera && !String.IsNullOrEmpty(camera) ) {
                    // The skip flag is raised before the driver request, and the handle SetValue
                    // returns is kept in m_lTaskUpdateImages; this method resets neither.
                    m_blSkipUpdateImages = true;
                    m_lTaskUpdateImages = SetValue( "camera", camera );
                }
            }

            // These refreshes run on every path past the two guards, the forced selection
            // included. UpdateImageAdjustments needs m_comboboxFormat to have a selected value by
            // this point.
            UpdatePictureBoxPixelType();
            UpdateImageAdjustments();
            UpdateBlankPage();
        }

        /// <summary>
        /// Maps "bw", "rgb" and "gray" to their icons. A null selection or any other value leaves
        /// the current image.
        /// </summary>
        private void UpdatePictureBoxPixelType() {
            if( m_comboboxFormat.SelectedValue == null )
                return;
            switch( m_comboboxFormat.SelectedValue.ToString() ) {
                case "bw":
                    m_pictureboxPixelType.Image = Properties.Resources.Bitonal;
                    break;
                case "rgb":
                    m_pictureboxPixelType.Image = Properties.Resources.Color;
                    break;
                case "gray":
                    m_pictureboxPixelType.Image = Properties.Resources.Grayscale;
                    break;
            }
        }

        private void UpdatePictureBoxDocumentType() {
            if( m_driverdroplistDocumentType.SelectedValue == null )
                return;
            // Unlike the pixel-type icon, an unknown document type clears the picture instead of
            // keeping the old one.
            switch( m_driverdroplistDocumentType.SelectedValue.ToString() ) {
                case "photo":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_Photo;
                    break;
                case "text":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_Text;
                    break;
                case "textwithgraphics":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_TextGraphics;
                    break;
                case "textwithphoto":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_TextPhotos;
                    break;
                default:
                    m_pictureboxDocumentType.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Shows the color table's icon in m_pictureboxDocumentType, the same box
        /// UpdatePictureBoxDocumentType fills, so whichever of the two runs later decides the
        /// picture. A value outside the three files clears it.
        /// </summary>
        private void UpdatePictureBoxColorTable() {
            if(m_driverdroplistColorTable.SelectedValue == null)
                return;
            switch(m_driverdroplistColorTable.SelectedValue.ToString()) {
                case "file01":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_Photo;
                    break;
                case "file02":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_Text;
                    break;
                case "file03":
                    m_pictureboxDocumentType.Image = Properties.Resources.DocumentType_TextGraphics;
                    break;
                default:
                    m_pictureboxDocumentType.Image = null;
                    break;
            }
        }

        private void UpdatePictureBoxMediaType() {
            if( m_driverdroplistMediaType.SelectedValue == null )
                return;
            // A media type not listed keeps the previous icon.
            switch( m_driverdroplistMediaType.SelectedValue.ToString() ) {
                case "cardstock":
                    m_pictureboxMediaType.Image = Properties.Resources.MediaType_CardStock;
                    break;
                case "glossypaper":
                    m_pictureboxMediaType.Image = Properties.Resources.MediaType_GlossyPaper;
                    break;
                case "magazine":
                    m_pictureboxMediaType.Image = Properties.Resources.MediaType_Magazine;
                    break;
                case "plainpaper":
                    m_pictureboxMediaType.Image = Properties.Resources.MediaType_PlainPaper;
                    break;
                case "thinpaper":
                    m_pictureboxMediaType.Image = Properties.Resources.MediaType_ThinPaper;
                    break;
            }
        }

        private void UpdatePictureBoxResolution() {
            if( m_driverdroplistResolution.SelectedValue == null )
                return;
            // Only the eight listed DPI values have icons; any other resolution keeps the previous
            // one.
            switch ( m_driverdroplistResolution.SelectedValue.ToString() ) {
                case "75_dpi" :
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_75_DPI;
                    break;
                case "100_dpi" :
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_100_DPI;
                    break;
                case "150_dpi" :
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_150_DPI;
                    break;
                case "200_dpi":
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_200_DPI;
                    break;
                case "240_dpi" :
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_240_DPI;
                    break;
                case "300_dpi":
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_300_DPI;
                    break;
                case "400_dpi" :
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_400_DPI;
                    break;
                case "600_dpi":
                    m_pictureboxResolution.Image = Properties.Resources.Resolution_600_DPI;
                    break;
            }
        }

        private void UpdatePictureBoxCompression() {
            if( m_comboboxCompression.SelectedValue == null )
                return;
            // "none" and the force-compression mode share the no-compression icon; other values
            // keep the current image.
            switch( m_comboboxCompression.SelectedValue.ToString() ) {
                case "group4":
                    m_pictureboxCompression.Image = Properties.Resources.Compression_Group4;
                    break;
                case "jpeg":
                    m_pictureboxCompression.Image = Properties.Resources.Compression_Jpeg;
                    break;
                case "none":
                case "enum_compressionmode_forcecompression":
                    m_pictureboxCompression.Image = Properties.Resources.Compression_None;
                    break;
            }
        }

        private void UpdatePictureBoxCompressionJpegQuality() {
            // A disabled quality list hides its icon and stops here, whatever value it holds.
            if(m_driverdroplistCompressionJpegQuality.Enabled == false) {
                m_pictureboxCompressionJpegQuality.Visible = false;
                return;
            }
			
			// A null selection returns after the enabled check, so the icon keeps whatever
			// visibility it had before.
			if(m_driverdroplistCompressionJpegQuality.SelectedValue == null)
                return;
			
            m_pictureboxCompressionJpegQuality.Visible = true;
			switch(m_driverdroplistCompressionJpegQuality.SelectedValue.ToString()) {
                case "draft":
                    m_pictureboxCompressionJpegQuality.Image = Properties.Resources.CompressionJpegQuality_Draft;
                    break;
                case "good":
                    m_pictureboxCompressionJpegQuality.Image = Properties.Resources.CompressionJpegQuality_Good;
                    break;
                case "better":
                    m_pictureboxCompressionJpegQuality.Image = Properties.Resources.CompressionJpegQuality_Better;
                    break;
                case "best":
                    m_pictureboxCompressionJpegQuality.Image = Properties.Resources.CompressionJpegQuality_Best;
                    break;
                case "superior":
                    m_pictureboxCompressionJpegQuality.Image = Properties.Resources.CompressionJpegQuality_Superior;
                    break;
            }
		}
		
        /// <summary>
        /// Derives the pixel format from the current camera: bitonal cameras always get "bw", and
        /// color cameras get "gray" or "rgb" by the grayscale checkbox. An unknown camera is logged
        /// and returns before the refreshes, leaving the format and the controls that depend on it
        /// unchanged.
        /// </summary>
        private void UpdateFormat() {
            switch (m_strCurrentSelectedCamera)
            {
                case STR_CAMERA_BITONAL_FRONT:
                case STR_CAMERA_BITONAL_REAR:
                    m_comboboxFormat.SelectedValue = "bw";
                    break;
                case STR_CAMERA_COLOR_FRONT:
                case STR_CAMERA_COLOR_REAR:
                    if (m_drivercheckboxGrayscale.Checked)
                        m_comboboxFormat.SelectedValue = "gray";
                    else
                        m_comboboxFormat.SelectedValue = "rgb";
                    break;
                default:
                    Log.WriteMessage("Unexpected camera: " + m_strCurrentSelectedCamera);
                    return;
            }

            UpdateImageAdjustments();
            UpdatePictureBoxPixelType();
            UpdateBlankPage();
        }

        private void UpdateImageAdjustments() {
            // Requires a selected format: with a null SelectedValue the ToString call throws
            // NullReferenceException.
            if (m_comboboxFormat.SelectedValue.ToString() == "bw")
            {
                if (!m_tabcontrolImage.TabPages.Contains(m_drivertabpageImageAdjustments))
                {
                    // The Contains check keeps the page from being added twice, and index 2 puts
                    // it back as the third tab. Within this method the tab is restored only on
                    // this bitonal path.
                    m_tabcontrolImage.TabPages.Insert(2, m_drivertabpageImageAdjustments);
                }

                m_panelImageAdjustmentsBitonal.Visible = true;
                m_panelImageAdjustmentsColor.Visible = false;
            }
            else
            {
                // in color and grayscale mode, color options are show, so is the panel that has them.
                m_panelImageAdjustmentsColor.Visible = true;
                // Both panels share one tab, so exactly one is visible after either branch.
                m_panelImageAdjustmentsBitonal.Visible = false;

                // we need to hide the whole tab if we don't have bitonal (visible or not) and no contrast.
                if (!HasVisibleDriverControls(m_panelImageAdjustmentsColor))
                {
                    // The tab is dropped when the color panel has no visible driver controls, so
                    // an empty tab is not shown in color or grayscale mode.
                    m_tabcontrolImage.TabPages.Remove(m_drivertabpageImageAdjustments);
                }
            }
        }

        /// <summary>
        /// Show/Hide the image edge fill groupbox based if exists or not the tags <ImageEdgeFill> and <ImageEdgeFillColor>
        /// </summary>
        private void UpdateImageEnhancements() {
            // An Access of "undefined" hides edge fill and moves blank-image detection up to its
            // Top; otherwise detection sits 10 pixels below it. Color dropout is placed only after
            // that move, so it always ends up 10 pixels below the new Bottom of blank-image
            // detection.
            bool blImageEnhancementsExist = m_drivergroupboxImageEdgeFill.Access != "undefined";

            if (!blImageEnhancementsExist) {
                m_drivergroupboxImageEdgeFill.Visible = false;

                m_drivergroupboxBlankImageDetection.Top = m_drivergroupboxImageEdgeFill.Top;
            } else {
                m_drivergroupboxImageEdgeFill.Visible = true;

                m_drivergroupboxBlankImageDetection.Top = m_drivergroupboxImageEdgeFill.Bottom + 10;
            }

            m_drivergroupboxColorDropout.Top = m_drivergroupboxBlankImageDetection.Bottom + 10;
        }

        private void m_drivernumericupdownFrameAngle_MouseUp( object a_objectSender, MouseEventArgs a_mouseeventargs )
        {
            // Mouse-up ends a rotate only when ValueChanged has begun one, so clicks that changed
            // nothing are ignored.
            if( m_blEndRotate )
            {
                UserDoneChangingAngle();
            }
        }

        private void m_drivernumericupdownFrameAngle_KeyDown( object a_objectSender, KeyEventArgs a_keyeventargs )
        {
            // Only Return finishes the edit; other keys change nothing here. UserDoneChangingAngle
            // checks m_blEndRotate itself before ending any rotate.
            if(a_keyeventargs.KeyCode == Keys.Return)
                UserDoneChangingAngle();
        }
    

        private void m_drivernumericupdownFrameAngle_LostFocus(object a_objectSender, EventArgs a_eventargs)
        {
            // Leaving the box always finishes the edit, so a typed angle is applied even without
            // Return.
            UserDoneChangingAngle();
        }

        /// <summary>
        /// Ends the rotate of the selected preview frame that ValueChanged began. It does nothing
        /// without a current frame.
        /// </summary>
        private void UserDoneChangingAngle()
        {
            if( m_driverpreviewcontrol.CurrentSelectionFrame != null )
            {
                // Reading Value takes a typed angle (Mono), which the ValueChanged handler then
                // applies to the frame first; an angle the frame and the box still differ on is
                // pushed through the handler once before the rotate ends.
                if( m_drivernumericupdownFrameAngle.Value != (decimal)m_driverpreviewcontrol.CurrentSelectionFrame.Angle )
                {
                    // The skip flag is cleared so the direct handler call is not ignored. The
                    // handler reads neither argument, so fresh objects serve as sender and args.
                    m_blSkipFrameValueChanged = false;
                    m_drivernumericupdownFrameAngle_ValueChanged( new object(), new EventArgs() );
                }

                m_blSkipFrameValueChanged = false;
                if( m_blEndRotate )
                {
                    // The chained assignment lowers both the preview control's flag and the form's
                    // own copy in one step.
                    m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
                    m_driverpreviewcontrol.CurrentSelectionFrame.EndRotate();
                    m_blEndRotate = false;

                    // The skip flag is raised around the write-back, so the ValueChanged it can
                    // raise returns at once instead of beginning another rotate.
                    m_blSkipFrameValueChanged = true;
                    m_drivernumericupdownFrameAngle.Value = (decimal)m_driverpreviewcontrol.CurrentSelectionFrame.Angle;
                    m_blSkipFrameValueChanged = false;
                }
            }
        }

        /// <summary>
        /// Starts or continues a rotate of the selected frame to the box's angle. It returns early
        /// while SkipSendToDriver or m_blSkipFrameValueChanged is set, and does nothing without a
        /// current frame.
        /// </summary>
        private void m_drivernumericupdownFrameAngle_ValueChanged( object a_objectSender, EventArgs a_eventargs )
        {
            if( SkipSendToDriver || m_blSkipFrameValueChanged)
                return;

            if( m_driverpreviewcontrol.CurrentSelectionFrame != null )
            {
                // Both updating flags are true only while BeginRotate and RotateTo run, and are
                // lowered again before returning.
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = true;
                m_driverpreviewcontrol.CurrentSelectionFrame.BeginRotate();
                // Every accepted change calls BeginRotate, but only UserDoneChangingAngle calls
                // EndRotate, once, when m_blEndRotate is still true.
                m_blEndRotate = true;

                // The angle RotateTo returns is written back, so the box shows the angle the frame
                // reports.
                m_drivernumericupdownFrameAngle.Value = (decimal)m_driverpreviewcontrol.CurrentSelectionFrame.RotateTo( (float)m_drivernumericupdownFrameAngle.Value );

                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
            }
        }

    }
}
