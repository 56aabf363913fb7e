/*
 * Event handlers and helpers on the main form that edit which image kinds (bitonal, gray, color)
 * are captured on each side. They turn tree view selections, drop-down clicks and combo box
 * changes into SetValue calls that name a camera and the settings sent after it. The input
 * document value (twosided, onesidedfront, onesidedrear) decides whether front or rear camera
 * names are used. Multi-step edits are wrapped in UpdateSuspend and UpdateResume, set
 * m_blSkipUpdateImages, and keep the UpdateResume result in m_lTaskUpdateImages. Many sequences
 * end with SetCurrentCamera, which points camera at the one that matches the first front tree
 * node. Other helpers rebuild combo box lists, label texts and the image merge picture.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

// Local code
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>Form for all the installable device's main property page.</summary>
	public partial class MainForm : DriverFormMain
	{
		/// <summary>
		/// Reorders or swaps the back-side image, depending on the images-per-side mode; with no
		/// selected back node it does nothing.
		/// </summary>
		private void m_toolstripbuttonMoveDownBack_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_treeviewImageBack.SelectedNode)
				return;

			// Expects the images-per-side combo to have a selected value, because ToString is
			// called on it directly; unlisted modes fall through to the focus call.
			switch (this.m_comboboxImagesPerSide.SelectedValue.ToString())
			{
			case "enum_images_one":
				// Nothing to do, there is only one camera
				break;

			// In toggle-patch mode the back has one active rear camera, so moving swaps which of
			// the two rear cameras has windowenabled true.
			case "enum_images_onetogglepatch":
				UpdateSuspend();
				this.m_blSkipUpdateImages = true;
				switch (m_driverdroplistInputDocument.SelectedValue.ToString())
				{
				case "twosided":
					// Example: a bitonal back node enables colorrear, disables bitonalrear, then
					// SetCurrentCamera restores the camera from the front tree.
					if (this.m_treeviewImageBack.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
					{
						this.SetValue("camera", "colorrear");
						this.SetValue("windowenabled", "true");
						this.SetValue("camera", "bitonalrear");
						this.SetValue("windowenabled", "false");
						this.SetCurrentCamera();
					}
					else
					{
						this.SetValue("camera", "bitonalrear");
						this.SetValue("windowenabled", "true");
						this.SetValue("camera", "colorrear");
						this.SetValue("windowenabled", "false");
						this.SetCurrentCamera();
					}
					break;

				// One-sided documents change nothing here, but the suspended update is still
				// resumed below.
				case "onesidedfront":
				case "onesidedrear":
				break;
				}

				this.m_lTaskUpdateImages = UpdateResume();
				break;

			// In the multi-image modes, moving the back image down is expressed as a camera order
			// change rather than a window toggle.
			case "enum_images_oneautocolor":
			case "enum_images_multiple":
			case "enum_images_multipleautocolor":
			case "enum_images_multipletogglepatch":
				UpdateSuspend();
				this.m_blSkipUpdateImages = true;
				// The order is set to the kind opposite the selected node, so a bitonal back node
				// writes cameraorder "color".
				if (this.m_treeviewImageBack.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
				{
					this.SetValue("cameraorder", "color");
					// With more than one front image the camera is left on the front camera of the
					// same kind as the new order; with one it is reset from the first front node.
					if (this.m_treeviewImageFront.Nodes.Count > 1)
						this.SetValue("camera", "colorfront");
					else
						this.SetCurrentCamera();
				}
				else
				{
					this.SetValue("cameraorder", "bitonal");
					if (this.m_treeviewImageFront.Nodes.Count > 1)
						this.SetValue("camera", "bitonalfront");
					else
						this.SetCurrentCamera();
				}
				this.m_lTaskUpdateImages = UpdateResume();
				break;

			default:
				break;
			}

			// Focus goes back to the tree so keyboard selection keeps working after the toolbar
			// click.
			this.m_treeviewImageBack.Focus();
		}

		/// <summary>
		/// Removes the selected front image by disabling its camera and then selecting the camera
		/// of the other kind on the same side.
		/// </summary>
		private void m_toolstripbuttonDeleteFront_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_treeviewImageFront.SelectedNode)
				return;

			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			// There is no default case, so an unknown input document only suspends and resumes
			// updates.
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
				// Example: a bitonal node writes camera bitonalfront, windowenabled false, then
				// camera colorfront.
				if (this.m_treeviewImageFront.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
				{
					this.SetValue("camera", "bitonalfront");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "colorfront");
				}
				else
				{
					this.SetValue("camera", "colorfront");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "bitonalfront");
				}
				break;

			case "onesidedfront":
				if (this.m_treeviewImageFront.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
				{
					this.SetValue("camera", "bitonalfront");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "colorfront");
				}
				else
				{
					this.SetValue("camera", "colorfront");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "bitonalfront");
				}
				break;

			// In one-sided rear mode the front tree's images belong to the rear cameras, so the
			// rear camera names are used here.
			case "onesidedrear":
				if (this.m_treeviewImageFront.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
				{
					this.SetValue("camera", "bitonalrear");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "colorrear");
				}
				else
				{
					this.SetValue("camera", "colorrear");
					this.SetValue("windowenabled", "false");
					this.SetValue("camera", "bitonalrear");
				}
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageFront.Focus();
		}

		/// <summary>
		/// Removes the selected back image; only a two-sided document has back images, so the other
		/// document values write nothing.
		/// </summary>
		private void m_toolstripbuttonDeleteBack_Click(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_treeviewImageBack.SelectedNode)
				return;
			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
				if (this.m_treeviewImageBack.SelectedNode.ImageIndex == (int)ImageFormat.Bitonal)
				{
					this.SetValue("camera", "bitonalrear");
					this.SetValue("windowenabled", "false");
					// After the windowenabled write, the camera is reset from the first front tree
					// node rather than switched to the other rear camera.
					this.SetCurrentCamera();
				}
				else
				{
					this.SetValue("camera", "colorrear");
					this.SetValue("windowenabled", "false");
					this.SetCurrentCamera();
				}
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageBack.Focus();
		}

		/// <summary>
		/// Adds a front-side image of the pixel type whose display text matches the clicked menu
		/// item.
		/// </summary>
		private void m_toolstripdropdownbuttonAddFront_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
				// Every pixel type item is checked against the clicked text, so duplicate texts
				// apply each match in list order and no match writes nothing.
				foreach (ValueItem valueitem in m_arraylistPixelType)
				{
					switch (valueitem.Value)
					{
					// Bitonal enables bitonalfront, then puts color cameras after it in the order
					// and leaves camera on colorfront.
					case "bw":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "bitonalfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("cameraorder", "color");
							this.SetValue("camera", "colorfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.Bitonal;
						}
						break;
					// Gray and color share the color camera and differ only in the grayscale value
					// written to it.
					case "gray":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "true");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.GrayScale;
						}
						break;
					case "rgb":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "false");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.Color;
						}
						break;
					default:
						break;
					}
				}
				break;

			case "onesidedfront":
				foreach (ValueItem valueitem in m_arraylistPixelType)
				{
					switch (valueitem.Value)
					{
					case "bw":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "bitonalfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("cameraorder", "color");
							this.SetValue("camera", "colorfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.Bitonal;
						}
						break;
					case "gray":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "true");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.GrayScale;
						}
						break;
					case "rgb":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorfront");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "false");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalfront");
							m_iSelectedImageIndexFront = (int)ImageFormat.Color;
						}
						break;
					default:
						break;
					}
				}
				break;

			// Same sequence with rear camera names; the result is still stored in the front
			// selection index.
			case "onesidedrear":
				foreach (ValueItem valueitem in m_arraylistPixelType)
				{
					switch (valueitem.Value)
					{
					case "bw":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "bitonalrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("cameraorder", "color");
							this.SetValue("camera", "colorrear");
							m_iSelectedImageIndexFront = (int)ImageFormat.Bitonal;
						}
						break;
					case "gray":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "true");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalrear");
							m_iSelectedImageIndexFront = (int)ImageFormat.GrayScale;
						}
						break;
					case "rgb":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "false");
							this.SetValue("cameraorder", "bitonal");
							this.SetValue("camera", "bitonalrear");
							m_iSelectedImageIndexFront = (int)ImageFormat.Color;
						}
						break;
					default:
						break;
					}
				}
				break;

			default:
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageFront.Focus();
		}

		/// <summary>
		/// Changes the kind of the selected front image; returns without writing when no node or no
		/// input document is selected.
		/// </summary>
		private void m_toolstripdropdownbuttonModifyFront_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			if (null == m_treeviewImageFront.SelectedNode || null == m_driverdroplistInputDocument.SelectedValue)
				return;

			string strCameraDesired = null;
			string strGrayscale = null;
			// The first item whose text matches decides the result, because the loop breaks after
			// it.
			foreach (ValueItem valueitem in m_arraylistPixelType)
			{
				if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
				{
					switch (valueitem.Value)
					{
					case "bw":
						strCameraDesired = "bitonal";
						strGrayscale = null;
						break;
					case "gray":
						strCameraDesired = "color";
						strGrayscale = "true";
						break;
					case "rgb":
						strCameraDesired = "color";
						strGrayscale = "false";
						break;
					// An unknown pixel type value is logged and the handler returns before any
					// update is suspended.
					default:
						{
							Log.WriteMessage("Unexpected pixeltype: " + valueitem.Value);
							return;
						}
					}
					break;
				}
			}

			// No item had the clicked text, so nothing is changed.
			if (null == strCameraDesired)
			{
				Log.WriteMessage("Pixeltype not found: " + a_toolstripitemclickedeventargs.ClickedItem.Text);
				return;
			}

			// The node's image index is read as an ImageFormat; gray and color nodes both map to
			// the color camera.
			ImageFormat imageformat = (ImageFormat)m_treeviewImageFront.SelectedNode.ImageIndex;
			string strImageFormat;
			switch (imageformat)
			{
			case ImageFormat.Bitonal:
				strImageFormat = "bitonal";
				break;

			case ImageFormat.Color:
			case ImageFormat.GrayScale:
				strImageFormat = "color";
				break;

			default:
				{
					Log.WriteMessage("Unexpected ImageFormat: " + m_treeviewImageFront.SelectedNode.ImageIndex);
					return;
				}
			}
			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			// Both names get the side suffix so they can be compared and sent as camera values.
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
			case "onesidedfront":
				strCameraDesired = strCameraDesired + "front";
				strImageFormat = strImageFormat + "front";
				break;

			case "onesidedrear":
				strCameraDesired = strCameraDesired + "rear";
				strImageFormat = strImageFormat + "rear";
				break;

			// An unknown document value is logged and the unsuffixed names are used as they are.
			default:
				{
					Log.WriteMessage("Unexpected inputdocument: " + m_driverdroplistInputDocument.SelectedValue.ToString());
					break;
				}
			}
			// Example: changing a color node to gray in twosided gives colorfront for both names,
			// so only grayscale "true" is written before SetCurrentCamera.
			if (strImageFormat == strCameraDesired)
			{
				this.SetValue("camera", strCameraDesired);
				this.SetValue("grayscale", strGrayscale);
				this.SetCurrentCamera();
			}
			else
			{
				// Example: changing a bitonal node to gray enables colorfront with grayscale
				// "true", then disables bitonalfront.
				this.SetValue("camera", strCameraDesired);
				this.SetValue("windowenabled", "true");
				if (null != strGrayscale)
					this.SetValue("grayscale", strGrayscale);
				this.SetValue("camera", strImageFormat);
				this.SetValue("windowenabled", "false");
				this.SetCurrentCamera();
			}

			// For a bitonal result this stores Bitonal as the front selection
			// index.
			switch (strCameraDesired)
			{
			case "bitonalfront":
			case "bitonalrear":
				m_iSelectedImageIndexFront = (int)ImageFormat.Bitonal;
				break;

			case "colorfront":
			case "colorrear":
				// A color camera result becomes GrayScale or Color by the grayscale value chosen
				// above.
				if ("true" == strGrayscale)
				{
					m_iSelectedImageIndexFront = (int)ImageFormat.GrayScale;
				}
				else
				{
					m_iSelectedImageIndexFront = (int)ImageFormat.Color;
				}
				break;

			default:
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageFront.Focus();
		}

		/// <summary>
		/// Adds a back-side image; only a two-sided document accepts one, though updates are
		/// suspended and resumed in every case.
		/// </summary>
		private void m_toolstripdropdownbuttonAddBack_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "onesidedfront":
			case "onesidedrear":
				break;

			case "twosided":
				foreach (ValueItem valueitem in m_arraylistPixelType)
				{
					switch (valueitem.Value)
					{
					case "bw":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "bitonalrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("cameraorder", "color");
							// Unlike the front add, the camera is reset from the first front node
							// instead of being switched to the other kind.
							this.SetCurrentCamera();
							m_iSelectedImageIndexBack = (int)ImageFormat.Bitonal;
						}
						break;
					case "gray":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "true");
							this.SetValue("cameraorder", "bitonal");
							this.SetCurrentCamera();
							m_iSelectedImageIndexBack = (int)ImageFormat.GrayScale;
						}
						break;
					case "rgb":
						if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
						{
							this.SetValue("camera", "colorrear");
							this.SetValue("windowenabled", "true");
							this.SetValue("grayscale", "false");
							this.SetValue("cameraorder", "bitonal");
							this.SetCurrentCamera();
							m_iSelectedImageIndexBack = (int)ImageFormat.Color;
						}
						break;
					default:
						break;
					}
				}
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageBack.Focus();
		}

		/// <summary>
		/// Same as the front modify, but the names always carry the rear suffix and the input
		/// document is not consulted.
		/// </summary>
		private void m_toolstripdropdownbuttonModifyBack_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			if (null == m_treeviewImageBack.SelectedNode)
				return;

			string strCameraDesired = null;
			string strGrayscale = null;
			foreach (ValueItem valueitem in m_arraylistPixelType)
			{
				if (a_toolstripitemclickedeventargs.ClickedItem.Text == valueitem.Text)
				{
					switch (valueitem.Value)
					{
					case "bw":
						strCameraDesired = "bitonalrear";
						strGrayscale = null;
						break;
					case "gray":
						strCameraDesired = "colorrear";
						strGrayscale = "true";
						break;
					case "rgb":
						strCameraDesired = "colorrear";
						strGrayscale = "false";
						break;
					default:
						{
							Log.WriteMessage("Unexpected pixeltype: " + valueitem.Value);
							return;
						}
					}
					break;
				}
			}
			if (null == strCameraDesired)
			{
				Log.WriteMessage("Pixeltype not found: " + a_toolstripitemclickedeventargs.ClickedItem.Text);
				return;
			}

			ImageFormat imageformat = (ImageFormat)m_treeviewImageBack.SelectedNode.ImageIndex;
			String strImageFormat;
			switch (imageformat)
			{
			case ImageFormat.Bitonal:
				strImageFormat = "bitonalrear";
				break;

			case ImageFormat.Color:
			case ImageFormat.GrayScale:
				strImageFormat = "colorrear";
				break;

			default:
				{
					Log.WriteMessage("Unexpected ImageFormat: " + m_treeviewImageBack.SelectedNode.ImageIndex);
					return;
				}
			}

			UpdateSuspend();
			this.m_blSkipUpdateImages = true;
			// Example: a gray back node modified to color gives colorrear for both names, so only
			// grayscale "false" is written.
			if (strImageFormat == strCameraDesired)
			{
				this.SetValue("camera", strCameraDesired);
				this.SetValue("grayscale", strGrayscale);
				this.SetCurrentCamera();
			}
			else
			{
				this.SetValue("camera", strCameraDesired);
				this.SetValue("windowenabled", "true");
				if (null != strGrayscale)
					this.SetValue("grayscale", strGrayscale);
				this.SetValue("camera", strImageFormat);
				this.SetValue("windowenabled", "false");
				this.SetCurrentCamera();
			}

			// Records the new back selection kind so later actions start from it.
			switch (strCameraDesired)
			{
			case "bitonalrear":
				m_iSelectedImageIndexBack = (int)ImageFormat.Bitonal;
				break;

			case "colorrear":
				if ("true" == strGrayscale)
				{
					m_iSelectedImageIndexBack = (int)ImageFormat.GrayScale;
				}
				else
				{
					m_iSelectedImageIndexBack = (int)ImageFormat.Color;
				}
				break;
			}
			this.m_lTaskUpdateImages = UpdateResume();
			this.m_treeviewImageBack.Focus();
		}

		/// <summary>
		/// Tracks the selected front node's kind and refreshes toolbar button states; skipped while
		/// SkipSendToDriver is set or no mode is chosen.
		/// </summary>
		private void m_treeviewImageFront_AfterSelect(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_treeviewImageFront.SelectedNode)
				return;

			if (null == this.m_comboboxImagesPerSide.SelectedValue)
				return;

			if (this.SkipSendToDriver)
				return;

			m_iSelectedImageIndexFront = m_treeviewImageFront.SelectedNode.ImageIndex;
			this.UpdateImagesToConfigureButtonsAccess();
		}

		/// <summary>
		/// Back-side counterpart of the front selection handler, without the images-per-side check.
		/// </summary>
		private void m_treeviewImageBack_AfterSelect(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_treeviewImageBack.SelectedNode)
				return;

			if (this.SkipSendToDriver)
				return;

			m_iSelectedImageIndexBack = m_treeviewImageBack.SelectedNode.ImageIndex;
			this.UpdateImagesToConfigureButtonsAccess();
		}

		/// <summary>
		/// Choosing front or back points the camera at that side's color camera.
		/// </summary>
		private void m_comboboxImageSide_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (this.SkipSendToDriver)
				return;

			switch (m_comboboxImageSide.SelectedValue.ToString())
			{
				case "images_front":
					this.SetValue("camera", "colorfront");
					break;
				case "images_back":
					this.SetValue("camera", "colorrear");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Rebuilds the side combo from the input document, then reselects the side of the current
		/// camera.
		/// </summary>
		private void UpdateACDImageSide()
		{
			if (null == m_driverdroplistInputDocument.SelectedValue)
				return;

			ArrayList arraylistValues = new ArrayList();
			// The combo stays disabled unless the document is two-sided with sides different, the
			// only case listing two sides.
			m_comboboxImageSide.Enabled = false;
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
				if (m_drivercheckboxSidesDifferent.Checked)
				{
					arraylistValues.Add(m_labelitemImagesFront);
					arraylistValues.Add(m_labelitemImagesBack);
					m_comboboxImageSide.Enabled = true;
				}
				else
				{
					arraylistValues.Add(m_labelitemImagesBoth);
				}

				break;

			case "onesidedfront":
				arraylistValues.Add(m_labelitemImagesFront);
				break;

			case "onesidedrear":
				arraylistValues.Add(m_labelitemImagesBack);
				break;
			}
			// Items are bound by Text for display and ID for value, so SelectedValue below
			// compares against the ID.
			m_comboboxImageSide.DataSource = arraylistValues;
			m_comboboxImageSide.DisplayMember = "Text";
			m_comboboxImageSide.ValueMember = "ID";

			// Only the two-sided, sides-different case sets a selection; a camera name not in the
			// list leaves the default.
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
				if (m_drivercheckboxSidesDifferent.Checked)
				{
					switch (m_strCurrentSelectedCamera)
					{
					case "colorfront":
					case "bitonalfront":
						m_comboboxImageSide.SelectedValue = "images_front";
						break;

					case "colorrear":
					case "bitonalrear":
						m_comboboxImageSide.SelectedValue = "images_back";
						break;
					}
				}
				break;
			}
		}

		/// <summary>
		/// Sends the chosen auto color content and keeps the returned task value, flagging that
		/// images are being updated.
		/// </summary>
		private void m_comboboxAutoColorContent_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (this.SkipSendToDriver)
				return;

			this.m_blSkipUpdateImages = true;
			this.m_lTaskUpdateImages = SetValue("autocolorcontent", m_comboboxAutoColorContent.SelectedValue.ToString());
		}

		/// <summary>
		/// Turning sides-different on sends one value; turning it off also resets the camera from
		/// the front tree inside a suspended update.
		/// </summary>
		private void m_drivercheckboxSidesDifferent_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (this.SkipSendToDriver)
				return;

			if (m_drivercheckboxSidesDifferent.Checked)
			{
				SetValue("sidesdifferent", "true");
			}
			else
			{
				UpdateSuspend();
				this.m_blSkipUpdateImages = true;
				SetValue("sidesdifferent", "false");
				SetCurrentCamera();
				this.m_lTaskUpdateImages = UpdateResume();
			}
		}

		/// <summary>
		/// Rebuilds the auto color content choices and reselects the stored value; returns early
		/// when no choices are loaded.
		/// </summary>
		private void UpdateAutoColorContent()
		{
			ArrayList arraylistValues = new ArrayList();

			if (null == m_arraylistAutoColorContent)
				return;

			foreach (ValueItem valueitem in m_arraylistAutoColorContent)
			{
				switch (valueitem.Value)
				{
				case "none":
					// The "none" choice is offered only when sides differ; every other value is
					// always listed.
					if (m_strSidesDifferent == "true")
						arraylistValues.Add(valueitem);
					break;

				default:
					arraylistValues.Add(valueitem);
					break;
				}
			}
			m_comboboxAutoColorContent.DataSource = arraylistValues;
			m_comboboxAutoColorContent.DisplayMember = "Text";
			m_comboboxAutoColorContent.ValueMember = "Value";

			// If the stored value was filtered out, the combo cannot select it.
			m_comboboxAutoColorContent.SelectedValue = m_strAutoColorContent;
		}

		/// <summary>
		/// Sends a new input document to the driver unless the change came from a refresh, shown by
		/// either skip flag being set.
		/// </summary>
		private void m_driverdroplistInputDocument_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			if (null == m_driverdroplistInputDocument.SelectedValue)
				return;

			// Checking m_blSkipUpdateImages keeps a change made during an image update from being
			// sent again.
			if (this.SkipSendToDriver || this.m_blSkipUpdateImages)
				return;

			this.m_blSkipUpdateImages = true;
			this.m_lTaskUpdateImages = SetValue("inputdocument", m_driverdroplistInputDocument.SelectedValue.ToString());
		}

		/// <summary>
		/// Sends the chosen image merge mode, guarded by the same skip flags as the input document.
		/// </summary>
		private void m_driverdroplistImageMerge_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (null == m_driverdroplistImageMerge.SelectedValue)
				return;

			if (this.SkipSendToDriver || this.m_blSkipUpdateImages)
				return;

			this.m_blSkipUpdateImages = true;
			this.m_lTaskUpdateImages = SetValue("imagemerge", m_driverdroplistImageMerge.SelectedValue.ToString());
		}

		/// <summary>
		/// Derives the camera order from the first front node: bitonal gives "bitonal", color or
		/// gray gives "color"; an empty tree writes nothing.
		/// </summary>
		private void SetCameraOrder()
		{
			if (0 == m_treeviewImageFront.Nodes.Count)
				return;
			switch (m_treeviewImageFront.Nodes[0].ImageIndex)
			{
			case (int)ImageFormat.Bitonal:
				this.SetValue("cameraorder", "bitonal");
				break;
			case (int)ImageFormat.Color:
				this.SetValue("cameraorder", "color");
				break;
			case (int)ImageFormat.GrayScale:
				this.SetValue("cameraorder", "color");
				break;
			}
		}

		/// <summary>
		/// Derives the pixel type from the first front node; an unknown image index or an empty
		/// tree writes nothing.
		/// </summary>
		private void SetPixelType()
		{
			if (0 == m_treeviewImageFront.Nodes.Count)
				return;
			switch (m_treeviewImageFront.Nodes[0].ImageIndex)
			{
			case (int)ImageFormat.Bitonal:
				this.SetValue("pixeltype", "bw");
				break;
			case (int)ImageFormat.Color:
				this.SetValue("pixeltype", "rgb");
				break;
			case (int)ImageFormat.GrayScale:
				this.SetValue("pixeltype", "gray");
				break;
			}
		}

		/// <summary>
		/// Points camera at the camera matching the first front node, with the side taken from the
		/// input document; expects a selected document value.
		/// </summary>
		private void SetCurrentCamera()
		{
			switch (m_driverdroplistInputDocument.SelectedValue.ToString())
			{
			case "twosided":
			case "onesidedfront":
				if (0 < m_treeviewImageFront.Nodes.Count)
				{
					switch (m_treeviewImageFront.Nodes[0].ImageIndex)
					{
					case (int)ImageFormat.Bitonal:
						SetValue("camera", "bitonalfront");
						break;
					case (int)ImageFormat.Color:
						SetValue("camera", "colorfront");
						break;
					case (int)ImageFormat.GrayScale:
						SetValue("camera", "colorfront");
						break;
					}
				}
				break;
			// Rear-only documents still read the front tree, because that tree holds the images
			// for the only side scanned.
			case "onesidedrear":
				if (0 < m_treeviewImageFront.Nodes.Count)
				{
					switch (m_treeviewImageFront.Nodes[0].ImageIndex)
					{
					case (int)ImageFormat.Bitonal:
						SetValue("camera", "bitonalrear");
						break;
					case (int)ImageFormat.Color:
						SetValue("camera", "colorrear");
						break;
					case (int)ImageFormat.GrayScale:
						SetValue("camera", "colorrear");
						break;
					}
				}
				break;
			}
		}

		/// <summary>
		/// Finds the display text of each pixel type and builds labels of the form side name,
		/// colon, type text.
		/// </summary>
		private void UpdateImageFormatList()
		{
			string strColor = null, strGray = null, strBitonal = null;
			foreach (ValueItem valueitem in m_arraylistPixelType)
			{
				switch (valueitem.Value)
				{
				case "bw":
					strBitonal = valueitem.Text;
					break;
				case "gray":
					strGray = valueitem.Text;
					break;
				case "rgb":
					strColor = valueitem.Text;
					break;
				default:
					break;
				}
			}

			m_labelitemImagesBoth.Text = m_strImageBoth;
			m_labelitemImagesFront.Text = m_strImageFront;
			m_labelitemImagesBack.Text = m_strImageBack;

			// Example: side text "Both" and color text "Color" give "Both: Color"; a missing type
			// leaves only "Both: ".
			m_labelitemImagesBothColor.Text = m_strImageBoth + ": " + strColor;
			m_labelitemImagesBothGray.Text = m_strImageBoth + ": " + strGray;
			m_labelitemImagesBothBitonal.Text = m_strImageBoth + ": " + strBitonal;

			m_labelitemImagesFrontColor.Text = m_strImageFront + ": " + strColor;
			m_labelitemImagesFrontGray.Text = m_strImageFront + ": " + strGray;
			m_labelitemImagesFrontBitonal.Text = m_strImageFront + ": " + strBitonal;

			m_labelitemImagesBackColor.Text = m_strImageBack + ": " + strColor;
			m_labelitemImagesBackGray.Text = m_strImageBack + ": " + strGray;
			m_labelitemImagesBackBitonal.Text = m_strImageBack + ": " + strBitonal;
		}

		/// <summary>
		/// The learn button only starts AutoColorLearn.
		/// </summary>
		private void m_driverbuttonACDLearn_Click(object a_objectSender, EventArgs a_eventargs)
		{
			AutoColorLearn();
		}

		/// <summary>
		/// Shows a picture of the merge layout, swapped when the front side is not "facedown".
		/// </summary>
		void UpdatePictureBoxImageMerge()
		{
			if (null == m_driverdroplistImageMerge.SelectedValue)
				return;

			switch (m_driverdroplistImageMerge.SelectedValue.ToString())
			{
			case "none":
				m_pictureboxImageMerge.Image = Resources.ImageMerge_None;
				break;

			// Example: "frontonleft" shows FrontToLeft when the front side is "facedown",
			// otherwise FrontToRight.
			case "frontonleft":
				if ("facedown" == m_strFrontSide)
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontToLeft;
				else
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontToRight;
				break;

			case "frontonright":
				if ("facedown" == m_strFrontSide)
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontToRight;
				else
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontToLeft;
				break;

			case "frontontop":
				if ("facedown" == m_strFrontSide)
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontOnTop;
				else
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontOnBottom;
				break;

			case "frontonbottom":
				if ("facedown" == m_strFrontSide)
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontOnBottom;
				else
					m_pictureboxImageMerge.Image = Resources.ImageMerge_FrontOnTop;
				break;

			// An unknown merge value clears the picture.
			default:
				m_pictureboxImageMerge.Image = null;
				break;
			}
		}
	}
}
