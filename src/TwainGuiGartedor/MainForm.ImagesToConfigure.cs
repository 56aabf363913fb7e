/*
 * Keeps the front and back image lists of the images-to-configure panel in step with the driver
 * settings, and turns edits in those lists back into settings. UpdateImagesToConfigureTreeViews
 * rebuilds both TreeViews from the pixel-type, grayscale and window-enabled lists. It then adds a
 * paired node for toggle patch or ACD, orders the nodes by camera order, restores the remembered
 * selection and calls UpdateImagesToConfigureButtonsAccess to set the toolbar buttons for the
 * current images-per-side mode. Every node gets a fixed image index from TreeViewAddNode (2
 * bitonal, 1 gray, 0 color) and is keyed by its pixel-type value; the methods here test that
 * index, not the node text. The move handlers never reorder nodes directly: they write camera,
 * cameraorder or windowenabled values through SetValue between UpdateSuspend and UpdateResume, and
 * keep the returned task in m_lTaskUpdateImages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;
using Velneto.LorsaTix.UI.DriverForms;
namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public partial class MainForm : DriverFormMain
	{
		#region member functions: methods
		#region ImagesToConfigure Control Managers

		/// <summary>
		/// This function controls the move up/down/add/modify/delete for the TreeView
		/// </summary>
		private void UpdateImagesToConfigureButtonsAccess()
		{
			// Both selections are read below as strings, so nothing changes until the
			// images-per-side and input-document lists each have a value; until then the buttons
			// keep whatever state they had.
			if (m_comboboxImagesPerSide.SelectedValue == null ||
				m_driverdroplistInputDocument.SelectedValue == null)
			{
				return;
			}

			// Each case sets Enabled on the front and back toolbar buttons, and a mode string not
			// listed here leaves every button as it was. Move and Modify states are only
			// recomputed for a tree that has a selected node, so a tree without a selection keeps
			// its old move and modify states.
			switch (m_comboboxImagesPerSide.SelectedValue.ToString())
			{
				// A single image per side: nothing can be added or deleted, so only moving and
				// modifying depend on the selection.
				case "enum_images_one":
				{
					m_drivertoolstripdropdownbuttonAddFront.Enabled = false;
					m_drivertoolstripbuttonDeleteFront.Enabled = false;
					m_drivertoolstripdropdownbuttonAddBack.Enabled = false;
					m_drivertoolstripbuttonDeleteBack.Enabled = false;

					if (m_treeviewImageFront.SelectedNode != null)
					{
						// Move up is allowed for any node but the first and move down for any node
						// but the last; with a single node both become false.
						m_drivertoolstripbuttonMoveUpFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[0]);
						m_drivertoolstripbuttonMoveDownFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[m_treeviewImageFront.Nodes.Count - 1]);

						// Index 2 marks a bitonal node, which cannot be modified in this mode.
						m_drivertoolstripdropdownbuttonModifyFront.Enabled =
							(m_treeviewImageFront.SelectedNode.ImageIndex != 2);
					}

					if (m_treeviewImageBack.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpBack.Enabled = (m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[0]);
						m_drivertoolstripbuttonMoveDownBack.Enabled =
							(m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[m_treeviewImageBack.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonModifyBack.Enabled =
							(m_treeviewImageBack.SelectedNode.ImageIndex != 2);
					}
				}	// enum_images_one
				break;

				// Auto-color modes: adding, deleting and moving depend on whether ACD is on for
				// the side in use.
				case "enum_images_oneautocolor":
				case "enum_images_multipleautocolor":
				{
					// Only the multiple auto-color mode allows moving while ACD is on.
					bool blAutoColorIndicator = (m_comboboxImagesPerSide.SelectedValue.ToString() ==
						"enum_images_multipleautocolor");

					// For the front tree, the ACD flag is the front flag for two-sided and
					// front-only documents and the rear flag for rear-only documents, because the
					// front tree also holds the rear images when only the rear side is scanned.
					bool blACD = false;
					switch (m_driverdroplistInputDocument.SelectedValue.ToString())
					{
						case "twosided":
						case "onesidedfront":
							blACD = m_blACDFront;
							break;
						case "onesidedrear":
							blACD = m_blACDRear;
							break;
						// An unknown input document is logged and leaves every button unchanged.
						default:
							Log.WriteMessage("Unexpected inputdocument: " + m_driverdroplistInputDocument.SelectedValue.ToString());
							return;
					}

					if (m_treeviewImageFront.SelectedNode != null)
					{
						// Moving needs the multiple auto-color mode or ACD off, plus a position
						// not already at that end. Example: ACD on in the one auto-color mode
						// gives false whatever node is selected.
						m_drivertoolstripbuttonMoveUpFront.Enabled = ((blAutoColorIndicator || !blACD) &&
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[0]));
						m_drivertoolstripbuttonMoveDownFront.Enabled = ((blAutoColorIndicator || !blACD) &&
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[m_treeviewImageFront.Nodes.Count - 1]));

						// Add is offered only when the tree has one node and delete only when it
						// has more than one, and both only without ACD, so through these buttons a
						// side can go from one node to two and back again.
						m_drivertoolstripdropdownbuttonAddFront.Enabled = (!blACD && m_treeviewImageFront.Nodes.Count == 1);
						m_drivertoolstripbuttonDeleteFront.Enabled = (!blACD && m_treeviewImageFront.Nodes.Count > 1);

						// Modify is allowed for any non-bitonal node, and for a bitonal node only
						// when it is the only one.
						m_drivertoolstripdropdownbuttonModifyFront.Enabled = (m_treeviewImageFront.SelectedNode.ImageIndex != 2) ||
							(m_treeviewImageFront.Nodes.Count == 1);
					}

					if (m_treeviewImageBack.SelectedNode != null)
					{
						// The back tree always uses the rear ACD flag, whatever the input
						// document.
						m_drivertoolstripbuttonMoveUpBack.Enabled = ((blAutoColorIndicator || !m_blACDRear) &&
							(m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[0]));
						m_drivertoolstripbuttonMoveDownBack.Enabled = ((blAutoColorIndicator || !m_blACDRear) &&
							(m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[m_treeviewImageBack.Nodes.Count - 1]));

						m_drivertoolstripdropdownbuttonAddBack.Enabled = (!m_blACDRear && m_treeviewImageBack.Nodes.Count == 1);
						m_drivertoolstripbuttonDeleteBack.Enabled = (!m_blACDRear && m_treeviewImageBack.Nodes.Count > 1);

						m_drivertoolstripdropdownbuttonModifyBack.Enabled = (m_treeviewImageBack.SelectedNode.ImageIndex != 2) ||
							(m_treeviewImageBack.Nodes.Count == 1);
					}
				}	// enum_images_oneautocolor, enum_images_multipleautocolor
				break;

				// A single image with toggle patch follows the same rules as the single-image
				// mode.
				case "enum_images_onetogglepatch":
				{
					m_drivertoolstripdropdownbuttonAddFront.Enabled = false;
					m_drivertoolstripbuttonDeleteFront.Enabled = false;
					m_drivertoolstripdropdownbuttonAddBack.Enabled = false;
					m_drivertoolstripbuttonDeleteBack.Enabled = false;

					if (m_treeviewImageFront.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[0]);
						m_drivertoolstripbuttonMoveDownFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[m_treeviewImageFront.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonModifyFront.Enabled =
							(m_treeviewImageFront.SelectedNode.ImageIndex != 2);
					}

					if (m_treeviewImageBack.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpBack.Enabled = (m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[0]);
						m_drivertoolstripbuttonMoveDownBack.Enabled =
							(m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[m_treeviewImageBack.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonModifyBack.Enabled =
							(m_treeviewImageBack.SelectedNode.ImageIndex != 2);
					}
				}	// enum_images_onetogglepatch
				break;

				// Multiple images without auto-color or toggle patch.
				case "enum_images_multiple":
				{
					if (m_treeviewImageFront.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpFront.Enabled = (m_treeviewImageFront.SelectedNode !=
							m_treeviewImageFront.Nodes[0]);
						m_drivertoolstripbuttonMoveDownFront.Enabled = (m_treeviewImageFront.SelectedNode !=
							m_treeviewImageFront.Nodes[m_treeviewImageFront.Nodes.Count - 1]);

						// Add is enabled only for a one-node tree; delete is decided further down
						// from both trees together.
						m_drivertoolstripdropdownbuttonAddFront.Enabled = (m_treeviewImageFront.Nodes.Count == 1);

						m_drivertoolstripdropdownbuttonModifyFront.Enabled = (m_treeviewImageFront.SelectedNode.ImageIndex !=
							2) || (m_treeviewImageFront.Nodes.Count == 1);
					}

					if (m_treeviewImageBack.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpBack.Enabled = (m_treeviewImageBack.SelectedNode !=
							m_treeviewImageBack.Nodes[0]);
						m_drivertoolstripbuttonMoveDownBack.Enabled = (m_treeviewImageBack.SelectedNode !=
							m_treeviewImageBack.Nodes[m_treeviewImageBack.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonAddBack.Enabled = (m_treeviewImageBack.Nodes.Count == 1);

						m_drivertoolstripdropdownbuttonModifyBack.Enabled = (m_treeviewImageBack.SelectedNode.ImageIndex !=
							2) || (m_treeviewImageBack.Nodes.Count == 1);
					}

					// Delete needs different settings per side and more than three nodes in total.
					// Example: 2 front + 2 back = 4 enables delete on both toolbars, while 2 + 1 =
					// 3 disables both, so deleting stops once three nodes remain.
					if (m_drivercheckboxSidesDifferent.Checked)
					{
						m_drivertoolstripbuttonDeleteBack.Enabled = 
							m_drivertoolstripbuttonDeleteFront.Enabled = ((m_treeviewImageFront.Nodes.Count +
							m_treeviewImageBack.Nodes.Count) > 3);
					}
					else
					{
						m_drivertoolstripbuttonDeleteBack.Enabled = false;
						m_drivertoolstripbuttonDeleteFront.Enabled = false;
					}
				}	// enum_images_multiple
				break;

				// Multiple images with toggle patch: no add or delete, and moving and modifying
				// follow the single-image rules.
				case "enum_images_multipletogglepatch":
				{
					m_drivertoolstripdropdownbuttonAddFront.Enabled = false;
					m_drivertoolstripbuttonDeleteFront.Enabled = false;
					m_drivertoolstripdropdownbuttonAddBack.Enabled = false;
					m_drivertoolstripbuttonDeleteBack.Enabled = false;

					if (m_treeviewImageFront.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[0]);
						m_drivertoolstripbuttonMoveDownFront.Enabled =
							(m_treeviewImageFront.SelectedNode != m_treeviewImageFront.Nodes[m_treeviewImageFront.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonModifyFront.Enabled =
							(m_treeviewImageFront.SelectedNode.ImageIndex != 2);
					}

					if (m_treeviewImageBack.SelectedNode != null)
					{
						m_drivertoolstripbuttonMoveUpBack.Enabled = (m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[0]);
						m_drivertoolstripbuttonMoveDownBack.Enabled =
							(m_treeviewImageBack.SelectedNode != m_treeviewImageBack.Nodes[m_treeviewImageBack.Nodes.Count - 1]);

						m_drivertoolstripdropdownbuttonModifyBack.Enabled =
							(m_treeviewImageBack.SelectedNode.ImageIndex != 2);
					}
				}	// enum_images_multipletogglepatch
				break;
			}
		}	// UpdateImagesToConfigureButtonsAccess()

		/// <summary>
		/// Updates the ImagesToConfigure treeviews.
		/// </summary>
		private void UpdateImagesToConfigureTreeViews()
		{
			//set initialization (will assume the worse)
			bool blFrontColor = false;
			// The two color flags are filled from the grayscale list and the toggle flag from the
			// toggle-patch list.
			bool blBackColor = false;
			bool blTogglePatch = false;

			// These are the pixel-type items used to build nodes; any that stays null because its
			// type is absent is skipped by TreeViewAddNode.
			ValueItem viBinary = null;
			ValueItem viRGB = null;
			ValueItem viGray = null;

			TreeNode treenode = null;
			// Starts at 0, so if the stored front index is not 0, 1 or 2, the first front node is
			// selected and the stored index is left as it was.
			int iIndex = 0;

			// Both selections are needed as strings further down, so the trees are left untouched
			// when either is missing.
			if (m_driverdroplistInputDocument.SelectedValue == null)
			{
				Log.WriteDebugMessage("m_driverdroplistInputDocument.SelectedValue is null");
				return;
			}

			if (m_comboboxImagesPerSide.SelectedValue == null)
			{
				Log.WriteDebugMessage("m_comboboxImagesPerSide.SelectedValue is null");
				return;
			}

			// An enabled grayscale setting on a color window marks that camera's color image as
			// gray; a camera named anything other than front counts as the back.
			foreach (ValueItem vi in m_arraylistGrayScale)
			{
				if ((vi.Window == "color") && (vi.Value == "true"))
				{
					if (vi.Camera == "front")
					{
						blFrontColor = true;
					}
					else
					{
						blBackColor = true;
					}
				}
			}

			// If a pixel type appears more than once, the last matching item wins.
			foreach (ValueItem vi in m_arraylistPixelType)
			{
				switch (vi.Value)
				{
					case "bw":
						viBinary = vi;
						break;
					case "rgb":
						viRGB = vi;
						break;
					case "gray":
						viGray = vi;
						break;
				}
			}

			// The trees and the add/modify drop-down lists are emptied before rebuilding, so
			// repeated calls do not pile up nodes or items.
			m_treeviewImageFront.Nodes.Clear();
			m_treeviewImageBack.Nodes.Clear();

			m_drivertoolstripdropdownbuttonAddFront.DropDownItems.Clear();
			m_drivertoolstripdropdownbuttonAddBack.DropDownItems.Clear();
			m_drivertoolstripdropdownbuttonModifyFront.DropDownItems.Clear();
			m_drivertoolstripdropdownbuttonModifyBack.DropDownItems.Clear();

			// First pass, one node per enabled window. A bitonal window gives a bw node; any other
			// window gives gray when its side's grayscale flag is set, and rgb otherwise.
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
				case "twosided":
				{
					//All image buttons will be added, now just figure out whether they
					//are gray scale or RGB value
					foreach (ValueItem vi in m_arraylistWindowEnabled)
					{
						if (vi.Value == "true")
						{
							if (vi.Camera == "front")
							{
								if (vi.Window == "bitonal")
								{
									TreeViewAddNode(m_treeviewImageFront, viBinary);
								}
								else if (blFrontColor)
								{
									TreeViewAddNode(m_treeviewImageFront, viGray);
								}
								else
								{
									TreeViewAddNode(m_treeviewImageFront, viRGB);
								}
							}
							else
							{	// rear
								if (vi.Window == "bitonal")
								{
									TreeViewAddNode(m_treeviewImageBack, viBinary);
								}
								else if (blBackColor)
								{
									TreeViewAddNode(m_treeviewImageBack, viGray);
								}
								else
								{
									TreeViewAddNode(m_treeviewImageBack, viRGB);
								}
							}
						}
					}
				}	// twosided
				break;

				// Front-only documents fill just the front tree, and the back tree stays empty.
				case "onesidedfront":
				{
					//All image buttons will be added, now just figure out whether they
					//are gray scale or RGB value
					foreach (ValueItem vi in m_arraylistWindowEnabled)
					{
						if ((vi.Value == "true") && (vi.Camera == "front"))
						{
							if (vi.Window == "bitonal")
							{
								TreeViewAddNode(m_treeviewImageFront, viBinary);
							}
							else if (blFrontColor)
							{
								TreeViewAddNode(m_treeviewImageFront, viGray);
							}
							else
							{
								TreeViewAddNode(m_treeviewImageFront, viRGB);
							}
						}
					}
				}	// onesidedfront
				break;

				// Rear-only documents put the rear windows in the front tree, which then stands
				// for the only side scanned; every later step also reads the front tree for this
				// case.
				case "onesidedrear":
				{
					//All image buttons will be added, now just figure out whether they
					//are gray scale or RGB value
					foreach (ValueItem vi in m_arraylistWindowEnabled)
					{
						if ((vi.Value == "true") && (vi.Camera == "rear"))
						{
							if (vi.Window == "bitonal")
							{
								TreeViewAddNode(m_treeviewImageFront, viBinary);
							}
							else if (blBackColor)
							{
								TreeViewAddNode(m_treeviewImageFront, viGray);
							}
							else
							{
								TreeViewAddNode(m_treeviewImageFront, viRGB);
							}
						}
					}
				}	// onesidedrear
				break;
			}

			//Now that the front/back nodes are setup, check for TogglePatch or ACD, and 
			//insert the correct node, nomatter what, if ACD
			if (m_driverdroplistTogglePatch.SelectedValue == null)
			{
				blTogglePatch = false;
			}
			else
			{
				if (m_driverdroplistTogglePatch.SelectedValue.ToString() != "none")
				{
					blTogglePatch = true;
				}
			}

			// Second pass: with toggle patch or ACD, a side that has exactly one node gets the
			// opposite kind added after it. Example: the front holds only bw (index 2) and the
			// front grayscale flag is off, so an rgb node is added; a lone rgb or gray node gets a
			// bw node instead.
			if (blTogglePatch || m_blACDFront || m_blACDRear)
			{
				switch (m_driverdroplistInputDocument.SelectedValue.ToString())
				{
					case "twosided":
					{
						if ((m_treeviewImageFront.Nodes.Count == 1) && (blTogglePatch || m_blACDFront))
						{
							switch (m_treeviewImageFront.Nodes[0].ImageIndex)
							{
								case 2:
									if (blFrontColor)
									{
										TreeViewAddNode(m_treeviewImageFront, viGray);
									}
									else
									{
										TreeViewAddNode(m_treeviewImageFront, viRGB);
									}
									break;
								case 0:
								case 1:
									TreeViewAddNode(m_treeviewImageFront, viBinary);
									break;
							}
						}	// (m_treeviewImageFront.Nodes.Count == 1)

						// The back tree is paired only when toggle patch or rear ACD is on.
						if ((m_treeviewImageBack.Nodes.Count == 1) && (blTogglePatch || m_blACDRear))
						{
							switch (m_treeviewImageBack.Nodes[0].ImageIndex)
							{
								case 2:
									if (blBackColor)
									{
										TreeViewAddNode(m_treeviewImageBack, viGray);
									}
									else
									{
										TreeViewAddNode(m_treeviewImageBack, viRGB);
									}
									break;
								case 0:
								case 1:
									TreeViewAddNode(m_treeviewImageBack, viBinary);
									break;
							}
						}	// (m_treeviewImageBack.Nodes.Count == 1)
					}	// twosided
					break;

					case "onesidedfront":
					{
						if ((m_treeviewImageFront.Nodes.Count == 1) && (blTogglePatch || m_blACDFront))
						{
							switch (m_treeviewImageFront.Nodes[0].ImageIndex)
							{
								case 2:
									if (blFrontColor)
									{
										TreeViewAddNode(m_treeviewImageFront, viGray);
									}
									else
									{
										TreeViewAddNode(m_treeviewImageFront, viRGB);
									}
									break;
								case 0:
								case 1:
									TreeViewAddNode(m_treeviewImageFront, viBinary);
									break;
							}
						}	// (m_treeviewImageFront.Nodes.Count == 1)
					}	// onesidedfront
					break;

					case "onesidedrear":
					{
						// Here the front tree holds the rear images, so the rear ACD flag and the
						// back grayscale flag apply to it.
						if ((m_treeviewImageFront.Nodes.Count == 1) && (blTogglePatch || m_blACDRear))
						{
							switch (m_treeviewImageFront.Nodes[0].ImageIndex)
							{
								case 2:
									if (blBackColor)
									{
										TreeViewAddNode(m_treeviewImageFront, viGray);
									}
									else
									{
										TreeViewAddNode(m_treeviewImageFront, viRGB);
									}
									break;
								case 0:
								case 1:
									TreeViewAddNode(m_treeviewImageFront, viBinary);
									break;
							}
						}	// (m_treeviewImageFront.Nodes.Count == 1)
					}	// onesidedrear
					break;
				}	// switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			}	// TogglePatch or ACD check

			//And finally, set the Camera Order
			if (!blTogglePatch || (m_comboboxImagesPerSide.SelectedValue.ToString() ==
				"enum_images_multipletogglepatch"))
			{
				//the TreeNames must be in camera order
				switch (m_driverdroplistInputDocument.SelectedValue.ToString())
				{
					case "twosided":
					{
						//Don't want to do fancy sort, because ACD numbers are different
						//Arrays are small, and there are just two entries
						if ((m_treeviewImageFront.Nodes.Count > 1) && (((
							m_driverdroplistCameraOrder.SelectedValue.ToString() == "bitonal") &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 2)) ||
							((m_driverdroplistCameraOrder.SelectedValue.ToString() == "color") &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 0) &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 1))))
						{
							treenode = m_treeviewImageFront.Nodes[0];
							m_treeviewImageFront.Nodes.RemoveAt(0);
							m_treeviewImageFront.Nodes.Add(treenode);
						}

						// The same check is applied to the back tree.
						if ((m_treeviewImageBack.Nodes.Count > 1) && (((
							m_driverdroplistCameraOrder.SelectedValue.ToString() == "bitonal") &&
							(m_treeviewImageBack.Nodes[0].ImageIndex != 2)) ||
							((m_driverdroplistCameraOrder.SelectedValue.ToString() == "color") &&
							(m_treeviewImageBack.Nodes[0].ImageIndex != 0) &&
							(m_treeviewImageBack.Nodes[0].ImageIndex != 1))))
						{
							treenode = m_treeviewImageBack.Nodes[0];
							m_treeviewImageBack.Nodes.RemoveAt(0);
							m_treeviewImageBack.Nodes.Add(treenode);
						}
					}	// twosided
					break;

					case "onesidedfront":
					case "onesidedrear":
					{
						// One-sided documents only have the front tree to order.
						if ((m_treeviewImageFront.Nodes.Count > 1) && (((
							m_driverdroplistCameraOrder.SelectedValue.ToString() == "bitonal") &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 2)) ||
							((m_driverdroplistCameraOrder.SelectedValue.ToString() == "color") &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 0) &&
							(m_treeviewImageFront.Nodes[0].ImageIndex != 1))))
						{
							treenode = m_treeviewImageFront.Nodes[0];
							m_treeviewImageFront.Nodes.RemoveAt(0);
							m_treeviewImageFront.Nodes.Add(treenode);
						}
					}	// onesidedfront, onesidedrear
					break;
				}	// switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			}	// camera order

			//Finally, update the Add / Modify Drag-Down Lists and Remove/Move Buttons
			UpdateImagesToConfigureAddModifyOptions("front");
			// Both sides' add/modify options are refreshed only after the trees are final and
			// after their drop-down lists were emptied above.
			UpdateImagesToConfigureAddModifyOptions("rear");

			//Now that the tree's are poppulated, decide which is highlighted
			//based off m_iSelectedImageIndexFront / m_iSelectedImageIndexBack
			if (m_treeviewImageFront.Nodes.Count > 0)
			{
				// The stored index uses the numbering of TreeViewAddNode (2 bw, 0 rgb, 1 gray) and
				// is turned into a node key; IndexOfKey returns -1 when that kind is not in the
				// tree.
				switch (m_iSelectedImageIndexFront)
				{
					case 2:
						iIndex = m_treeviewImageFront.Nodes.IndexOfKey("bw");
						break;
					case 0:
						iIndex = m_treeviewImageFront.Nodes.IndexOfKey("rgb");
						break;
					case 1:
						iIndex = m_treeviewImageFront.Nodes.IndexOfKey("gray");
						break;
				}

				//Could be due to single sidedness of INI file
				if (iIndex >= 0)
				{
					m_treeviewImageFront.SelectedNode = m_treeviewImageFront.Nodes[iIndex];
				}
				else
				{
					// The remembered kind is gone, so the first node is selected and its index
					// becomes the stored one for the next rebuild.
					m_treeviewImageFront.SelectedNode = m_treeviewImageFront.Nodes[0];
					m_iSelectedImageIndexFront = m_treeviewImageFront.Nodes[0].ImageIndex;
				}
			}

			// The back selection is restored the same way; an empty back tree, as with one-sided
			// documents, keeps its stored index unchanged.
			if (m_treeviewImageBack.Nodes.Count > 0)
			{
				switch (m_iSelectedImageIndexBack)
				{
					case 2:
						iIndex = m_treeviewImageBack.Nodes.IndexOfKey("bw");
						break;
					case 0:
						iIndex = m_treeviewImageBack.Nodes.IndexOfKey("rgb");
						break;
					case 1:
						iIndex = m_treeviewImageBack.Nodes.IndexOfKey("gray");
						break;
				}

				//Could be due to single sidedness of INI file
				if (iIndex >= 0)
				{
					m_treeviewImageBack.SelectedNode = m_treeviewImageBack.Nodes[iIndex];
				}
				else
				{
					m_treeviewImageBack.SelectedNode = m_treeviewImageBack.Nodes[0];
					m_iSelectedImageIndexBack = m_treeviewImageBack.Nodes[0].ImageIndex;
				}
			}

			// Runs last so that the button states match the nodes and selections just set.
			UpdateImagesToConfigureButtonsAccess();
		}	// UpdateImagesToConfigureTreeViews()

		/// <summary>
		/// Adds a tree node to the treeview
		/// </summary>
		/// <param name="a_treeview"> input value </param>
		/// <param name="a_valueitem"> input value </param>
		private void TreeViewAddNode(TreeView a_treeview, ValueItem a_valueitem)
		{
		    // A null item, or a value other than bw, gray or rgb, adds nothing.
		    if (a_valueitem != null)
			{
				// The pixel-type value becomes the node key used by IndexOfKey. Both the image
				// index and the selected-image index get the same fixed number for each kind, and
				// the other methods here tell node kinds apart by that number.
				switch (a_valueitem.Value)
				{
					case "bw":
						a_treeview.Nodes.Add(a_valueitem.Value, a_valueitem.Text, 2, 2);
						break;
					case "gray":
						a_treeview.Nodes.Add(a_valueitem.Value, a_valueitem.Text, 1, 1);
						break;
					case "rgb":
						a_treeview.Nodes.Add(a_valueitem.Value, a_valueitem.Text, 0, 0);
						break;
				}
			}
		}	// TreeViewAddNode()

		/// <summary>
		/// Adds a tree node to the toolstripdropdownbutton
		/// </summary>
		/// <param name="a_toolstripdropdownbutton"> input value </param>
		/// <param name="a_valueitem"> input value </param>
		private void ToolStripAddNode(ToolStripDropDownButton a_toolstripdropdownbutton, ValueItem a_valueitem)
		{
			// Adds a drop-down entry with the item's text and the icon for its kind; a null item
			// or an unknown value adds nothing.
			if (a_valueitem != null) 
			{
				switch (a_valueitem.Value)
				{
					case "bw":
						a_toolstripdropdownbutton.DropDownItems.Add(a_valueitem.Text, Resources.Bitonal);
						break;
					case "gray":
						a_toolstripdropdownbutton.DropDownItems.Add(a_valueitem.Text, Resources.Grayscale);
						break;
					case "rgb":
						a_toolstripdropdownbutton.DropDownItems.Add(a_valueitem.Text, Resources.Color);
						break;
				}
			}
		}	// ToolStripAddNode()
		#endregion

		#region Event Handler: Check & Combo Boxes

		/// <param name="a_objectSender"> input value </param>
		/// <param name="a_eventargs"> input value </param>
		private void m_drivercheckboxToggleBothSides_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// While SkipSendToDriver is set, a change to the box is not written back.
			if (SkipSendToDriver)
			{
				return;
			}

			// A change to a hidden box is not written back either.
			if (!m_drivercheckboxToggleBothSides.Visible)
			{
				return;
			}

			// Checked maps to bothsides; unchecked falls back to frontside when a front-side patch
			// exists, and to sameside otherwise.
			if (m_drivercheckboxToggleBothSides.Checked)
			{
				SetValue("patchtogglemode", "bothsides");
			}
			else
			{
				SetValue("patchtogglemode", m_blHaveFrontSidePatch ? "frontside" : "sameside");
			}
		}	// m_drivercheckboxToggleBothSides_CheckedChanged()

		#endregion

		#region Event Handler: ToolStrip Buttons

		/// <param name="a_objectSender"> input value </param>
		/// <param name="a_eventargs"> input value </param>
		private void m_toolstripbuttonMoveUpFront_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// The moves and every later read of the selected node need a selection.
			if (m_treeviewImageFront.SelectedNode == null)
			{
				return;
			}

			switch (m_comboboxImagesPerSide.SelectedValue.ToString())
			{
				case "enum_images_one":
					{
						//Nothing happens, this is just in case a button is pressed
						//can't really happen, as buttons are to be grayed out: message 
						//"cannot move, only 1 image: set in configuration"
					}
					break;

				case "enum_images_onetogglepatch":
					{
						//just figure out which item is currently up and move it down
						//since no matter what it is first
						string strCameraEnable;
						string strCameraDisable;
						// In the single toggle-patch mode only one window is enabled at a time, so
						// moving the selected node up means enabling the camera of its kind and
						// disabling the other. Example: bw (index 2) selected on a two-sided
						// document enables bitonalfront and disables colorfront.
						switch (m_driverdroplistInputDocument.SelectedValue.ToString())
						{
							case "twosided":
							case "onesidedfront":
								{
									if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
									{
										strCameraEnable = "bitonalfront";
										strCameraDisable = "colorfront";
									}
									else
									{
										strCameraEnable = "colorfront";
										strCameraDisable = "bitonalfront";
									}
								}	// twosided, onesidedfront
								break;

							// Rear-only documents show the rear images in the front tree, so the
							// rear cameras are used here.
							case "onesidedrear":
								{
									if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
									{
										strCameraEnable = "bitonalrear";
										strCameraDisable = "colorrear";
									}
									else
									{
										strCameraEnable = "colorrear";
										strCameraDisable = "bitonalrear";
									}
								}	// onesidedrear
								break;

							// An unknown input document is logged and nothing is written; the
							// return also skips the focus call at the end.
							default:
								Log.WriteMessage("Unexpected inputdocument: " + m_driverdroplistInputDocument.SelectedValue.ToString());
								return;
						}	// switch (m_driverdroplistInputDocument.SelectedValue.ToString())

						// Updates are held while several values are written, and the skip flag is
						// set before any of them, and the task returned on resume is kept.
						UpdateSuspend();
						m_blSkipUpdateImages = true;

						// Each windowenabled value follows the camera it is written for, and the
						// sequence ends by selecting the enabled camera again.
						SetValue("camera", strCameraEnable);
						SetValue("windowenabled", "true");
						SetValue("camera", strCameraDisable);
						SetValue("windowenabled", "false");
						SetValue("camera", strCameraEnable);

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_onetogglepatch
					break;

				case "enum_images_oneautocolor":
				case "enum_images_multiple":
				case "enum_images_multipleautocolor":
				case "enum_images_multipletogglepatch":
					{
						//update suspend will be called twice to stop the cycles, but a third is required for
						//the resume call here
						UpdateSuspend();
						m_blSkipUpdateImages = true;

						// In these modes the move becomes a camera order. Moving the selected kind
						// up puts that kind first, and the camera switches to that kind, on the
						// rear for rear-only documents and on the front otherwise.
						if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
						{
							SetValue("cameraorder", "bitonal");
							if (m_driverdroplistInputDocument.SelectedValue.ToString() == "onesidedrear")
							{
								SetValue("camera", "bitonalrear");
							}
							else
							{
								SetValue("camera", "bitonalfront");
							}
						}
						else
						{
							SetValue("cameraorder", "color");
							if (m_driverdroplistInputDocument.SelectedValue.ToString() == "onesidedrear")
							{
								SetValue("camera", "colorrear");
							}
							else
							{
								SetValue("camera", "colorfront");
							}
						}

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_oneautocolor, enum_images_multiple, enum_images_multipleautocolor, enum_images_multipletogglepatch
					break;
			}	// switch (m_comboboxImagesPerSide.SelectedValue.ToString())

			// Focus returns to the tree in every mode, including the ones that write nothing.
			m_treeviewImageFront.Focus();
		}	// m_toolstripbuttonMoveUpFront_Click()

		/// <param name="a_objectSender"> input value </param>
		/// <param name="a_eventargs"> input value </param>
		private void m_toolstripbuttonMoveDownFront_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (m_treeviewImageFront.SelectedNode == null)
			{
				return;
			}

			switch (m_comboboxImagesPerSide.SelectedValue.ToString())
			{
				case "enum_images_one":
					{
						//Nothing happens, this is just in case a button is pressed
						//can't really happen, as buttons are to be grayed out: message 
						//"cannot move, only 1 image: set in configuration"
					}
					break;

				case "enum_images_onetogglepatch":
					{
						//just figure out which item is currently up and move it down
						//since no matter what it is first
						string strCameraEnable;
						string strCameraDisable;
						switch (m_driverdroplistInputDocument.SelectedValue.ToString())
						{
							case "twosided":
							case "onesidedfront":
								{
									// Moving down is the mirror of moving up: the kind that is not
									// selected gets enabled. Example: rgb or gray (index not 2)
									// selected on a front-only document enables bitonalfront and
									// disables colorfront.
									if (m_treeviewImageFront.SelectedNode.ImageIndex != 2)
									{
										strCameraEnable = "bitonalfront";
										strCameraDisable = "colorfront";
									}
									else
									{
										strCameraEnable = "colorfront";
										strCameraDisable = "bitonalfront";
									}
								}	// twosided, onesidedfront
								break;

							case "onesidedrear":
								{
									if (m_treeviewImageFront.SelectedNode.ImageIndex != 2)
									{
										strCameraEnable = "bitonalrear";
										strCameraDisable = "colorrear";
									}
									else
									{
										strCameraEnable = "colorrear";
										strCameraDisable = "bitonalrear";
									}
								}	// onesidedrear
								break;

							default:
								// An unknown input document is logged and nothing is written or
								// focused.
								Log.WriteMessage("Unexpected inputdocument: " + m_driverdroplistInputDocument.SelectedValue.ToString());
								return;
						}	// switch (m_driverdroplistInputDocument.SelectedValue.ToString())

						UpdateSuspend();
						m_blSkipUpdateImages = true;

						SetValue("camera", strCameraEnable);
						SetValue("windowenabled", "true");
						SetValue("camera", strCameraDisable);
						SetValue("windowenabled", "false");
						SetValue("camera", strCameraEnable);

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_onetogglepatch
					break;

				case "enum_images_oneautocolor":
				case "enum_images_multiple":
				case "enum_images_multipleautocolor":
				case "enum_images_multipletogglepatch":
					{
						//update suspend will be called twice to stop the cycles, but a third is required for
						//the resume call here
						UpdateSuspend();
						m_blSkipUpdateImages = true;

						// Moving the selected kind down puts the other kind first: a selected bw
						// node gives camera order color and switches to the color camera.
						if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
						{
							SetValue("cameraorder", "color");
							if (m_driverdroplistInputDocument.SelectedValue.ToString() == "onesidedrear")
							{
								SetValue("camera", "colorrear");
							}
							else
							{
								SetValue("camera", "colorfront");
							}
						}
						else
						{
							SetValue("cameraorder", "bitonal");
							if (m_driverdroplistInputDocument.SelectedValue.ToString() == "onesidedrear")
							{
								SetValue("camera", "bitonalrear");
							}
							else
							{
								SetValue("camera", "bitonalfront");
							}
						}

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_oneautocolor, enum_images_multiple, enum_images_multipleautocolor, enum_images_multipletogglepatch
					break;
			}	// switch (m_comboboxImagesPerSide.SelectedValue.ToString())

			m_treeviewImageFront.Focus();
		}	// m_toolstripbuttonMoveDownFront_Click()

		/// <param name="a_objectSender"> input value </param>
		/// <param name="a_eventargs"> input value </param>
		private void m_toolstripbuttonMoveUpBack_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (m_treeviewImageBack.SelectedNode == null)
			{
				return;
			}

			switch (m_comboboxImagesPerSide.SelectedValue.ToString())
			{
				case "enum_images_one":
					{
						//Nothing happens, this is just in case a button is pressed
						//can't really happen, as buttons are to be grayed out: message 
						//"cannot move, only 1 image: set in configuration"
					}
					break;

				// Suspend happens here before the input document is checked, so documents other
				// than two-sided write nothing between suspend and resume.
				case "enum_images_onetogglepatch":
					{
						//update suspend will be called twice to stop the cycles, but a third is required for
						//the resume call here
						UpdateSuspend();
						m_blSkipUpdateImages = true;

						//just figure out which item is currently up and move it down
						//since no matter what it is first
						switch (m_driverdroplistInputDocument.SelectedValue.ToString())
						{
							case "twosided":
							{
								// A selected bw node enables bitonalrear and disables colorrear,
								// and any other node does the reverse; SetCurrentCamera is called
								// afterwards instead of reselecting a camera by name.
								if (m_treeviewImageBack.SelectedNode.ImageIndex == 2)
								{
									SetValue("camera", "bitonalrear");
									SetValue("windowenabled", "true");
									SetValue("camera", "colorrear");
									SetValue("windowenabled", "false");
									SetCurrentCamera();
								}
								else
								{
									SetValue("camera", "colorrear");
									SetValue("windowenabled", "true");
									SetValue("camera", "bitonalrear");
									SetValue("windowenabled", "false");
									SetCurrentCamera();
								}	
							}	// twosided
							break;
						}	// switch (m_driverdroplistInputDocument.SelectedValue.ToString())

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_onetogglepatch
					break;

				case "enum_images_oneautocolor":
				case "enum_images_multiple":
				case "enum_images_multipleautocolor":
				case "enum_images_multipletogglepatch":
					{
						//update suspend will be called twice to stop the cycles, but a third is required for
						//the resume call here
						UpdateSuspend();
						m_blSkipUpdateImages = true;
						// The camera order follows the selected back kind, as in the front
						// handler. The front camera of that kind is selected only when the front
						// tree has more than one node; otherwise the camera is left to
						// SetCurrentCamera.
						if (m_treeviewImageBack.SelectedNode.ImageIndex == 2)
						{
							SetValue("cameraorder", "bitonal");
							if (m_treeviewImageFront.Nodes.Count > 1)
							{
								SetValue("camera", "bitonalfront");
							}
							else
							{
								SetCurrentCamera();
							}
						}
						else
						{
							SetValue("cameraorder", "color");
							if (m_treeviewImageFront.Nodes.Count > 1)
							{
								SetValue("camera", "colorfront");
							}
							else
							{
								SetCurrentCamera();
							}
						}

						m_lTaskUpdateImages = UpdateResume();
					}	// enum_images_oneautocolor, enum_images_multiple, enum_images_multipleautocolor, enum_images_multipletogglepatch
					break;
			}	// switch (m_comboboxImagesPerSide.SelectedValue.ToString())

			// Focus returns to the back tree whichever branch ran.
			m_treeviewImageBack.Focus();
		}	// m_toolstripbuttonMoveUpBack_Click()

		#endregion
		#endregion
	}	// class MainForm
}	// namespace Velneto.LorsaTix.TwainGuiGartedor
