/*
 * Handles the custom multiple Ecdo entries on the preview tab, the import, export and learn
 * actions on the control tab, and setup and layout of the image tab. An upper tree lists
 * m_arraylistEcdoCustomMultiple, with a parallel m_arraylistEcdoCustomMultipleSave list of "true"
 * strings kept by node index. Selecting a node sets m_ecdocustommultipleCurrent and fills a lower
 * tree with that entry's single Ecdo keys, shown by their display text. Edits raise
 * m_blEcdoCustomNotSave, which blocks switching nodes and gates buttons through the two SetAccess
 * methods, so those must be rerun after any change to the trees or flags. Longer operations are
 * started by task methods whose return values are kept in m_lTask fields, and
 * m_blSkipUpdateEcdoCustomMultipleColor mutes the tree select handlers while nodes are rebuilt in
 * code.
 */
using System;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using MessageBox = Velneto.LorsaTix.UI.DriverForms.MessageBox;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public partial class MainForm : DriverFormMain
	{
		#region Preview Tab events

		/// <summary>
		/// Hands all three Ecdo lists and the current name to the rename dialog before showing it.
		/// Only an OK result starts EcdoCustomRename with the current entry's key and the new text;
		/// cancelling changes nothing.
		/// </summary>
		private void m_drivertoolstripbuttonEcdoCustomMultipleRename_Click(object a_objectSender, EventArgs a_eventargs)
		{
			m_ecdoformmultiplerename.EcdoDefaultArray = m_arraylistEcdo;
			m_ecdoformmultiplerename.EcdoCustomSingleArray = m_arraylistEcdoCustomSingle;
			m_ecdoformmultiplerename.EcdoCustomMultipleArray = m_arraylistEcdoCustomMultiple;
			m_ecdoformmultiplerename.EcdoText = m_ecdocustommultipleCurrent.Text;
			if (m_ecdoformmultiplerename.ShowDialog(this) == DialogResult.OK)
			{
				// Perform a rename.
				m_lTaskEcdoCustomMultipleRename = EcdoCustomRename(m_ecdocustommultipleCurrent.Ecdo,
																	m_ecdoformmultiplerename.EcdoText);
			}
		}

		private void m_drivertoolstripbuttonEcdoCustomMultipleDelete_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Ask for confirmation.
			string strMessage = string.Format(m_strEcdoCustomDeleteConfirm, m_ecdocustommultipleCurrent.Text);
			// Button2 makes No the default, so pressing Enter does not delete.
			DialogResult dialogresult = MessageBox.Show(strMessage,
															m_strEcdoCustomMessageTitle,
															MessageBoxButtons.YesNo,
															MessageBoxIcon.Question,
															MessageBoxDefaultButton.Button2);
			// With a Yes/No box, any result other than No falls through to the delete.
			if (dialogresult == DialogResult.No)
			{
				return;
			}
			// Perform a delete.
			m_lTaskEcdoCustomMultipleDelete = EcdoCustomDelete(m_ecdocustommultipleCurrent.Ecdo);
		}

		/// <summary>
		/// The reset flag is raised before EcdoCustomReset is called and is not cleared here.
		/// </summary>
		private void m_drivertoolstripbuttonEcdoCustomMultipleReset_Click(object a_objectSender, EventArgs a_eventargs)
		{
			m_blEcdoCustomReset = true;
			EcdoCustomReset(m_ecdocustommultipleCurrent.Ecdo);
		}

		/// <summary>
		/// While unsaved edits exist, a user's click on another multiple entry is refused and a
		/// warning names the pending entry. The text comes from the single add form or the multiple
		/// add form, chosen by m_blEcdoCustomCurrentSeletedTabSingle. Selections made in code skip
		/// this check through the skip flag.
		/// </summary>
		private void m_treeviewEcdoCustomMultipleColor_BeforeSelect(object a_objectSender, TreeViewCancelEventArgs a_treeviewcanceleventargs)
		{
			if (m_blSkipUpdateEcdoCustomMultipleColor)
			{
				// Node selected programmatically.
				return;
			}
			// Check if should cancel the selection.
			if (m_blEcdoCustomNotSave == true)
			{
				string strMessage;
				if (m_blEcdoCustomCurrentSeletedTabSingle == true)
				{
					strMessage = string.Format(m_strEcdoCustomChangeConfirmSingle, m_ecdoformsingleadd.EcdoText);
				}
				else
				{
					strMessage = string.Format(m_strEcdoCustomChangeConfirmMultiple, m_ecdoformmultipleadd.EcdoText);
				}
				// Cancel is set before the message box is shown, so the selection stays on the
				// edited node whatever the user does in the dialog.
				a_treeviewcanceleventargs.Cancel = true;
				MessageBox.Show(strMessage, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Loads the newly selected entry, then refreshes the preview without relearning.
		/// </summary>
		private void m_treeviewEcdoCustomMultipleColor_AfterSelect(object a_objectSender, TreeViewEventArgs a_treevieweventargs)
		{
			if (m_blSkipUpdateEcdoCustomMultipleColor)
			{
				// Node selected programmatically.
				return;
			}
			if (m_treeviewEcdoCustomMultipleColor.SelectedNode == null)
			{
				return;
			}

			UpdateEcdoCustomMultipleColorSelected();

			// Passing the inverse of the Color button's visibility repeats the kind of image
			// already shown. For example, the Color button is visible after a dropped image was
			// requested, so false is passed and a dropped image is requested again.
			EcdoCustomMultipleUpdatePreviewImage(false, !m_driverbuttonEcdoCustomMultiplePreviewImageColor.Visible);
		}

		/// <summary>
		/// The clicked item's position in the dropdown is used as an index into
		/// m_arraylistEcdoCustomMultipleSingleColorAdd, which
		/// UpdateEcdoCustomMultipleSingleColorAdd fills in the same order as the dropdown items.
		/// The key is appended to the current entry and a node with its text is added to the lower
		/// tree.
		/// </summary>
		private void m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
		{
			int iIndex = m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.
				DropDownItems.IndexOf(a_toolstripitemclickedeventargs.ClickedItem);

			// Save the menu item.
			m_ecdocustommultipleCurrent.EcdoSingleArray.Add(
				((EcdoItem)m_arraylistEcdoCustomMultipleSingleColorAdd[iIndex]).Ecdo);

			// Add the node.
			TreeNode treenode = m_treeviewEcdoCustomMultipleSingleColor.Nodes.Add(
				((EcdoItem)m_arraylistEcdoCustomMultipleSingleColorAdd[iIndex]).Text);
			// The new node becomes the selection, so Delete acts on it next.
			m_treeviewEcdoCustomMultipleSingleColor.SelectedNode = treenode;

			// Set Reset node.
			if ((string)m_arraylistEcdoCustomMultipleSave[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index]
				== "true")
			{
				// Entries loaded by UpdateEcdoCustomMultipleColor have "true" in the save list;
				// for those, the node turns italic and its label becomes "*" + name + " " +
				// m_strModifiedText. The label is rebuilt from the entry's Text rather than from
				// the node's label, so repeated edits do not stack asterisks.
				m_treeviewEcdoCustomMultipleColor.SelectedNode.NodeFont = m_fontItalic;
				m_treeviewEcdoCustomMultipleColor.SelectedNode.Text = "*" + m_ecdocustommultipleCurrent.Text +
					" " + m_strModifiedText;
			}

			// Raised before the SetAccess calls, so that Add and Rename are disabled while Save
			// and Reset can be enabled.
			m_blEcdoCustomNotSave = true;

			// Copies the entry name into the multiple add form, whose text the BeforeSelect
			// warning shows.
			m_ecdoformmultipleadd.EcdoText = m_ecdocustommultipleCurrent.Text;

			// Set AccessEcdoCustomMultipleColor
			SetAccessEcdoCustomMultipleColor();
			// Both access methods run after the tree and flag changes so they read the new node
			// counts.
			SetAccessEcdoCustomMultipleSingleColor();

			// Potentially update the PreviewImage.
			EcdoCustomMultipleUpdatePreviewImage(true, false);
		}

		/// <summary>
		/// Removes the selected key by the same index from the entry's array and from the lower
		/// tree, which assumes both hold the keys in the same order. The array removal comes first
		/// and leaves the node selected, so the second RemoveAt still reads the same index.
		/// </summary>
		private void m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Delete from the collection
			m_ecdocustommultipleCurrent.EcdoSingleArray.RemoveAt(m_treeviewEcdoCustomMultipleSingleColor.SelectedNode.Index);

			// Remove the node.
			m_treeviewEcdoCustomMultipleSingleColor.Nodes.RemoveAt(m_treeviewEcdoCustomMultipleSingleColor.SelectedNode.Index);

			// Set Reset node.
			if ((string)m_arraylistEcdoCustomMultipleSave[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index]
				== "true")
			{
				m_treeviewEcdoCustomMultipleColor.SelectedNode.NodeFont = m_fontItalic;
				m_treeviewEcdoCustomMultipleColor.SelectedNode.Text = "*" + m_ecdocustommultipleCurrent.Text +
					" " + m_strModifiedText;
			}

			// Marks the entry as edited, which gates the Save and Reset buttons in the access
			// methods below.
			m_blEcdoCustomNotSave = true;

			m_ecdoformmultipleadd.EcdoText = m_ecdocustommultipleCurrent.Text;

			// Set AccessEcdoCustomMultipleColor
			SetAccessEcdoCustomMultipleColor();
			SetAccessEcdoCustomMultipleSingleColor();

			// Potentially update the PreviewImage.
			if (m_ecdocustommultipleCurrent.EcdoSingleArray.Count > 0)
			{
				// The preview is refreshed only while keys remain. Inside this branch the count is
				// above zero, so the second argument is false and a dropped image is requested
				// after relearning.
				EcdoCustomMultipleUpdatePreviewImage(true, m_ecdocustommultipleCurrent.EcdoSingleArray.Count <= 0);
			}
		}

		/// <summary>
		/// Saves under the current entry's key and display name; the returned value is kept in
		/// m_lTaskEcdoCustomMultipleSave.
		/// </summary>
		private void m_driverbuttonEcdoCustomMultipleSave_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Perform a save.
			m_lTaskEcdoCustomMultipleSave = EcdoCustomSave(m_ecdocustommultipleCurrent.Ecdo, m_ecdocustommultipleCurrent.Text);
		}

		private void m_driverbuttonEcdoCustomMultiplePreview_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Records 2 in m_iEcdoCustomPreviewPressed before the preview request.
			m_iEcdoCustomPreviewPressed = 2;

			// Clears the learn value to "(none)" so the preview requested next is not tied to a
			// learn.
			SetValue("ecdocustomlearn", "(none)");
			m_lTaskRequestPreview = RequestPreview(true, "(none)");
		}

		private void m_driverbuttonEcdoCustomMultiplePreviewImageColor_Click(object a_objectSender, EventArgs a_eventargs)
		{
			EcdoCustomMultipleUpdatePreviewImage(false, true);
		}

		private void m_driverbuttonEcdoCustomMultiplePreviewImageDropped_Click(object a_objectSender, EventArgs a_eventargs)
		{
			EcdoCustomMultipleUpdatePreviewImage(false, false);
		}

		/// <summary>
		/// First either clears the learn value or, when a_blRelearning is true, pushes the current
		/// entry's settings through EcdoCustomSettingsMultiple; this step runs even when no preview
		/// exists. No image is requested until a preview has been made.
		/// </summary>
		private void EcdoCustomMultipleUpdatePreviewImage(bool a_blRelearning,
															bool a_blColorImage)
		{
			// If learning needed, get it going.
			if (a_blRelearning == false)
			{
				SetValue("ecdocustomlearn", "(none)");
			}
			else
			{
				EcdoCustomSettingsMultiple(m_ecdocustommultipleCurrent);
			}


			// Update the PreviewImage only if Preview has been pressed.
			if (m_blEcdoCustomHasPreviewed == false)
			{
				return;
			}

			// Start the PreviewImage process.
			if (m_blEcdoCustomPreviewImageRestore == true)
			{
				m_blEcdoCustomPreviewImageRestore = false;
				RequestPreview(false, m_strEcdoCustomPreviewImage);
			}
			else
			{
				// If only 1 node, use the Ecdo default colorspace.
				if (a_blColorImage == true)
				{
					m_strEcdoCustomPreviewImage = "(none)";
					RequestPreview(false, "(none)");
				}
				else
				{
					// With a null key no request is made, but the button visibility below is still
					// switched.
					if (m_ecdocustommultipleCurrent.Ecdo != null)
					{
						m_strEcdoCustomPreviewImage = m_ecdocustommultipleCurrent.Ecdo;
						RequestPreview(false, m_ecdocustommultipleCurrent.Ecdo);
					}
				}
			}

			// Exactly one of the two image buttons is visible afterwards: Color after a dropped
			// request, Dropped after a colour request, even when the restore path was taken.
			m_driverbuttonEcdoCustomMultiplePreviewImageColor.Visible =
				!a_blColorImage;
			m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Visible =
				a_blColorImage;
		}

		/// <summary>
		/// Free slots are the maximum minus all three lists. For example, a maximum of 20 with 10
		/// defaults, 4 singles and 3 multiples leaves 3, so Add is enabled unless edits are
		/// pending. Rename is off while edits are pending. Delete and Preview need only a non-empty
		/// tree, and both image buttons also need a prior preview.
		/// </summary>
		private void SetAccessEcdoCustomMultipleColor()
		{
			int iCount = m_iEcdoColorMaxCount - m_arraylistEcdo.Count -
				m_arraylistEcdoCustomSingle.Count - m_arraylistEcdoCustomMultiple.Count;

			bool blTreeNodes = m_treeviewEcdoCustomMultipleColor.Nodes.Count > 0;

			m_treeviewEcdoCustomMultipleColor.Enabled = blTreeNodes;
			m_drivertoolstripbuttonEcdoCustomMultipleAdd.Enabled = !m_blEcdoCustomNotSave && iCount > 0;
			m_drivertoolstripbuttonEcdoCustomMultipleRename.Enabled = m_blEcdoCustomNotSave ? false : blTreeNodes;
			m_drivertoolstripbuttonEcdoCustomMultipleDelete.Enabled = blTreeNodes;
			m_driverbuttonEcdoCustomMultiplePreview.Enabled = blTreeNodes;
			m_driverbuttonEcdoCustomMultiplePreviewImageColor.Enabled = blTreeNodes && m_blEcdoCustomHasPreviewed;
			m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Enabled = blTreeNodes && m_blEcdoCustomHasPreviewed;

			// An empty tree is swapped for the message text box.
			m_textboxEcdoCustomMultipleColorMessage.Visible = !blTreeNodes;
			m_treeviewEcdoCustomMultipleColor.Visible = blTreeNodes;

			if (m_treeviewEcdoCustomMultipleColor.SelectedNode != null)
			{
				// Reset is offered only for a selected entry that has unsaved edits and a "true"
				// save entry.
				m_drivertoolstripbuttonEcdoCustomMultipleReset.Enabled =
					m_blEcdoCustomNotSave &&
					(string)m_arraylistEcdoCustomMultipleSave[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index]
					== "true";
			}
			else
			{
				m_drivertoolstripbuttonEcdoCustomMultipleReset.Enabled = false;
			}
		}

		/// <summary>
		/// With no multiple entries the whole group and Save are disabled, while the lower tree
		/// stays visible and its message hidden. Otherwise Add is allowed below
		/// m_iEcdoCustomSingleMaxCount nodes (for a maximum of 3, three nodes disable it), Delete
		/// needs one node, and Save needs one node plus unsaved edits.
		/// </summary>
		private void SetAccessEcdoCustomMultipleSingleColor()
		{
			bool blTreeNodes = m_treeviewEcdoCustomMultipleColor.Nodes.Count > 0;

			int iCount = m_treeviewEcdoCustomMultipleSingleColor.Nodes.Count;

			if (blTreeNodes == false)
			{
				m_drivergroupboxEcdoCustomMultipleSingleColor.Enabled = false;
				m_driverbuttonEcdoCustomMultipleSave.Enabled = false;
				m_textboxEcdoCustomMultipleSingleColorMessage.Visible = false;
				m_treeviewEcdoCustomMultipleSingleColor.Visible = true;
			}
			else
			{
				m_drivergroupboxEcdoCustomMultipleSingleColor.Enabled = true;
				m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Enabled =
					(iCount < m_iEcdoCustomSingleMaxCount);
				m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Enabled = (iCount > 0);
				m_driverbuttonEcdoCustomMultipleSave.Enabled = m_blEcdoCustomNotSave && (iCount > 0);
				m_textboxEcdoCustomMultipleSingleColorMessage.Visible = iCount <= 0;
				m_treeviewEcdoCustomMultipleSingleColor.Visible = !m_textboxEcdoCustomMultipleSingleColorMessage.Visible;
			}
		}

		/// <summary>
		/// Rebuilds the upper tree and the save list from m_arraylistEcdoCustomMultiple. When the
		/// list is empty, it only refreshes access and returns, leaving the tree and the save list
		/// as they were.
		/// </summary>
		private void UpdateEcdoCustomMultipleColor()
		{
			// Update the custom ecdo's in the tree node.
			if (m_arraylistEcdoCustomMultiple.Count == 0)
			{
				SetAccessEcdoCustomMultipleColor();
				SetAccessEcdoCustomMultipleSingleColor();
				return;
			}

			// Set so the select handlers ignore the SelectedNode assignment below.
			m_blSkipUpdateEcdoCustomMultipleColor = true;

			m_treeviewEcdoCustomMultipleColor.Nodes.Clear();
			m_arraylistEcdoCustomMultipleSave.Clear();

			foreach (EcdoCustomMultiple ecdocustommultiple in m_arraylistEcdoCustomMultiple)
			{
				m_treeviewEcdoCustomMultipleColor.Nodes.Add(ecdocustommultiple.Text);

				// One "true" per entry keeps the save list index-aligned with the tree nodes.
				m_arraylistEcdoCustomMultipleSave.Add("true");
			}
			// Set the selected node to the first node.
			m_treeviewEcdoCustomMultipleColor.SelectedNode = m_treeviewEcdoCustomMultipleColor.Nodes[0];

			// Update the selected node.
			UpdateEcdoCustomMultipleColorSelected();

			// Cleared only after the selection has been loaded.
			m_blSkipUpdateEcdoCustomMultipleColor = false;
		}

		/// <summary>
		/// With no selection, the current entry is disposed, the lower tree emptied and access
		/// refreshed. Otherwise the node index picks the entry from m_arraylistEcdoCustomMultiple,
		/// which relies on the tree being built in list order as UpdateEcdoCustomMultipleColor
		/// does.
		/// </summary>
		private void UpdateEcdoCustomMultipleColorSelected()
		{
			if (m_treeviewEcdoCustomMultipleColor.SelectedNode == null)
			{
				m_ecdocustommultipleCurrent.Dispose();
				m_treeviewEcdoCustomMultipleSingleColor.Nodes.Clear();

				SetAccessEcdoCustomMultipleColor();
				SetAccessEcdoCustomMultipleSingleColor();

				return;
			}

			// m_ecdocustommultipleCurrent refers to the list element itself, so later edits
			// through it change that list entry.
			m_ecdocustommultipleCurrent = (EcdoCustomMultiple)
				m_arraylistEcdoCustomMultiple[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index];

			// Update the single colorspace images.
			UpdateEcdoCustomMultipleSingleColor(m_ecdocustommultipleCurrent);

			// Set the buttons and messages.
			SetAccessEcdoCustomMultipleSingleColor();
			SetAccessEcdoCustomMultipleColor();
		}

		/// <summary>
		/// The lower tree is cleared before the null check, so a null entry leaves it empty. Each
		/// key's text is looked up first among the defaults, then among the custom singles, so a
		/// default wins if both share a key. A key found in neither list gets no node.
		/// </summary>
		private void UpdateEcdoCustomMultipleSingleColor(EcdoCustomMultiple a_ecdocustommultiple)
		{
			bool blFOUND = false;
			string strDescription = null;

			m_treeviewEcdoCustomMultipleSingleColor.Nodes.Clear();

			if (a_ecdocustommultiple == null)
			{
				return;
			}

			foreach (string strEcdo in a_ecdocustommultiple.EcdoSingleArray)
			{
				// Search Ecdo collections.
				foreach (EcdoItem ecdoitem in m_arraylistEcdo)
				{
					if (strEcdo == ecdoitem.Ecdo)
					{
						blFOUND = true;
						strDescription = ecdoitem.Text;
						break;
					}
				}
				if (blFOUND)
				{
					// Add to tree.
					m_treeviewEcdoCustomMultipleSingleColor.Nodes.Add(strDescription);
					// The flag is reset after each match so the next key starts unfound.
					blFOUND = false;
				}
				else
				{
					foreach (EcdoCustomSingle ecdocustomsingle in m_arraylistEcdoCustomSingle)
					{
						if (strEcdo == ecdocustomsingle.Ecdo)
						{
							blFOUND = true;
							strDescription = ecdocustomsingle.Text;
							break;
						}
					}
					if (blFOUND)
					{
						// Add to tree.
						m_treeviewEcdoCustomMultipleSingleColor.Nodes.Add(strDescription);
						blFOUND = false;
					}
				}
			}

			// Selected the last node.
			if (m_treeviewEcdoCustomMultipleSingleColor.Nodes.Count > 0)
			{
				m_treeviewEcdoCustomMultipleSingleColor.SelectedNode =
					m_treeviewEcdoCustomMultipleSingleColor.
					Nodes[m_treeviewEcdoCustomMultipleSingleColor.Nodes.Count - 1];
			}
		}

		/// <summary>
		/// Fills the dropdown and a parallel list in one order: defaults first, then each custom
		/// single wrapped in a new EcdoItem. With 5 defaults and 2 singles, dropdown index 6 is the
		/// second custom single, which DropDownItemClicked relies on.
		/// </summary>
		private void UpdateEcdoCustomMultipleSingleColorAdd()
		{
			m_arraylistEcdoCustomMultipleSingleColorAdd.Clear();
			m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.DropDownItems.Clear();

			// Load the main ECDO's.
			foreach (EcdoItem ecdoitem in m_arraylistEcdo)
			{
				m_arraylistEcdoCustomMultipleSingleColorAdd.Add(ecdoitem);
				m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.DropDownItems.
					Add(ecdoitem.Text);
			}

			// Load the custom single ECDO's.
			foreach (EcdoCustomSingle ecdocustomsingle in m_arraylistEcdoCustomSingle)
			{
				EcdoItem ecdoitem = new EcdoItem();
				ecdoitem.Ecdo = ecdocustomsingle.Ecdo;
				ecdoitem.Text = ecdocustomsingle.Text;
				m_arraylistEcdoCustomMultipleSingleColorAdd.Add(ecdoitem);
				m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.DropDownItems.
					Add(ecdoitem.Text);
			}
		}

		#endregion

		#region Control Tab events

		/// <summary>
		/// Asks first, with No as the default, and opens the file dialog only on Yes. The chosen
		/// name is stored before EcdoCustomImport starts; the wait cursor set here is not reset in
		/// this method.
		/// </summary>
		private void m_driverbuttonEcdoCustomAdvancedImport_Click(object a_objectSender, EventArgs a_eventargs)
		{
			DialogResult dialogresult;

			dialogresult = MessageBox.Show(m_strEcdoCustomImportConfirm,
															m_strEcdoCustomMessageTitle,
															MessageBoxButtons.YesNo,
															MessageBoxIcon.Exclamation,
															MessageBoxDefaultButton.Button2);
			if (dialogresult == DialogResult.Yes)
			{
				OpenFileDialog openfiledialog = new OpenFileDialog();
				openfiledialog.Filter = m_strFileDialogFilter;
				openfiledialog.FilterIndex = 1;
				// CheckFileExists makes the dialog refuse names of files that do not exist.
				openfiledialog.CheckFileExists = true;
				openfiledialog.RestoreDirectory = true;
				if (openfiledialog.ShowDialog(this) == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					m_strEcdoCustomFilename = openfiledialog.FileName;
					m_lTaskEcdoCustomAdvancedImport = EcdoCustomImport(openfiledialog.FileName);
				}
			}
		}

		/// <summary>
		/// Export needs no confirmation; the chosen name is stored and EcdoCustomExport is started
		/// under a wait cursor.
		/// </summary>
		private void m_driverbuttonEcdoCustomAdvancedExport_Click(object a_objectSender, EventArgs a_eventargs)
		{
			SaveFileDialog savefiledialog = new SaveFileDialog();
			savefiledialog.Filter = m_strFileDialogFilter;
			savefiledialog.FilterIndex = 1;
			savefiledialog.RestoreDirectory = true;
			if (savefiledialog.ShowDialog(this) == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
				m_strEcdoCustomFilename = savefiledialog.FileName;
				m_lTaskEcdoCustomAdvancedExport = EcdoCustomExport(savefiledialog.FileName);
			}
		}

		/// <summary>
		/// Returns when the combo has no selected value, which is the case while it is unbound. The
		/// combo's index picks the single entry, because UpdateEcdoDocumentVariabilityColor binds
		/// the combo to m_arraylistEcdoCustomSingle.
		/// </summary>
		private void m_driverbuttonEcdoCustomAdvancedLearn_Click(object a_objectSender, EventArgs a_eventargs)
		{
			bool blSingleInUse = false;

			if (m_comboboxEcdoCustomAdvancedDocumentColor.SelectedValue == null)
			{
				return;
			}
			// Check if the custom single in use by a multiple.
			EcdoCustomSingle ecdocustomsingle = (EcdoCustomSingle)
				m_arraylistEcdoCustomSingle[m_comboboxEcdoCustomAdvancedDocumentColor.SelectedIndex];
			// Finds whether any multiple entry uses the single's key. The inner break only leaves
			// the key loop, so the outer loop checks the flag and stops as well.
			foreach (EcdoCustomMultiple ecdocustommultiple in m_arraylistEcdoCustomMultiple)
			{
				foreach (string strEcdo in ecdocustommultiple.EcdoSingleArray)
				{
					if (ecdocustomsingle.Ecdo == strEcdo)
					{
						blSingleInUse = true;
						break;
					}
				}
				if (blSingleInUse)
				{
					break;
				}
			}

			string strMessage;
			// Picks the in-use warning when a multiple refers to this single.
			if (blSingleInUse)
			{
				strMessage = string.Format(m_strEcdoCustomLearnConfirmInUseByMultiple, ecdocustomsingle.Text);
			}
			else
			{
				strMessage = string.Format(m_strEcdoCustomLearnConfirm, ecdocustomsingle.Text);
			}

			// Show the MessageBox confirmation.
			if (MessageBox.Show(strMessage,
					m_strEcdoCustomMessageTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Clearing the preview flag stops preview image requests until Preview is pressed
				// again. Then the learn key and "false" for clearing data are set before the learn
				// task starts.
				m_blEcdoCustomHasPreviewed = false;
				SetValue("ecdocustomlearn", ecdocustomsingle.Ecdo);
				SetValue("ecdocustomcleardata", "false");
				m_lTaskEcdoCustomLearnVariability = EcdoCustomLearnVariability();
			}
		}

		private void UpdateEcdoDocumentVariabilityColor()
		{
			// Clearing first forces the combo to rebind even when the same list instance is
			// assigned again. An empty list leaves the combo unbound, so Learn returns early.
			m_comboboxEcdoCustomAdvancedDocumentColor.DataSource = null;
			if (m_arraylistEcdoCustomSingle.Count > 0)
			{
				m_comboboxEcdoCustomAdvancedDocumentColor.DataSource = m_arraylistEcdoCustomSingle;
				m_comboboxEcdoCustomAdvancedDocumentColor.DisplayMember = "Text";
				m_comboboxEcdoCustomAdvancedDocumentColor.ValueMember = "Ecdo";
			}
		}

		/// <summary>
		/// Export needs an entry in either tree, while the document group needs at least one single
		/// entry.
		/// </summary>
		private void SetAccessEcdoCustomAdvanced()
		{
			m_driverbuttonEcdoCustomAdvancedExport.Enabled =
				(m_treeviewEcdoCustomSingleColor.Nodes.Count > 0) ||
				(m_treeviewEcdoCustomMultipleColor.Nodes.Count > 0);
			m_drivergroupboxEcdoCustomAdvancedDocument.Enabled = m_treeviewEcdoCustomSingleColor.Nodes.Count > 0;
		}
		#endregion

		#region ImageTab Methods

		/// <summary>
		/// Builds the ValueItems for the image tab: each gets an ID and a Value, its Value is added
		/// to RegisteredLabels, and the dropdown items go into their lists in display order.
		/// </summary>
		private void MainFormPanelImage()
		{
			IntPtr intptr = m_tabcontrolImage.Handle; // forces .NET to create handle
			// Setup Hidden General controls.
			m_groupboxHiddenImageGeneral.Visible = false;
			m_groupboxHiddenImageSize.Visible = false;
			// Setup Hidden CompressionQuality forced controls.
            // The forcecompression is not a documented ValueItem, so we need to make it here.
			m_valueitemForceCompression = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemForceCompression.ID = "compressionmode";
			m_valueitemForceCompression.Value = "enum_compressionmode_forcecompression";
			this.RegisteredLabels.Add(m_valueitemForceCompression.Value);

			//Setup CroppingDocument dropdown
			m_arraylistCroppingDocument = new ArrayList();

			m_valueitemCroppingDocumentAutoDetectStraighten = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentAutoDetectStraighten.ID = "croppingdocument";
			m_valueitemCroppingDocumentAutoDetectStraighten.Value = "enum_croppingdocument_automaticstraighten";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentAutoDetectStraighten.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentAutoDetectStraighten);

			m_valueitemCroppingDocumentAutoDetect = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentAutoDetect.ID = "croppingdocument";
			m_valueitemCroppingDocumentAutoDetect.Value = "enum_croppingdocument_automatic";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentAutoDetect.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentAutoDetect);

			m_valueitemCroppingDocumentPhotograph = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentPhotograph.ID = "croppingdocument";
			m_valueitemCroppingDocumentPhotograph.Value = "enum_croppingdocument_photograph";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentPhotograph.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentPhotograph);

			m_valueitemCroppingDocumentManuallySelect = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentManuallySelect.ID = "croppingdocument";
			m_valueitemCroppingDocumentManuallySelect.Value = "enum_croppingdocument_manuallyselect";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentManuallySelect.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentManuallySelect);

			m_valueitemCroppingDocumentContinuous = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentContinuous.ID = "croppingdocument";
			m_valueitemCroppingDocumentContinuous.Value = "enum_croppingdocument_continuous";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentContinuous.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentContinuous);

			m_valueitemCroppingDocumentAutoDetectPhotos = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingDocumentAutoDetectPhotos.ID = "croppingdocument";
			m_valueitemCroppingDocumentAutoDetectPhotos.Value = "enum_croppingdocument_automaticphotos";
			this.RegisteredLabels.Add(m_valueitemCroppingDocumentAutoDetectPhotos.Value);
			m_arraylistCroppingDocument.Add(m_valueitemCroppingDocumentAutoDetectPhotos);

			//Setup CroppingImage dropdown
			m_arraylistCroppingImage = new ArrayList();

			m_valueitemCroppingImageEntireDocument = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingImageEntireDocument.ID = "croppingimage";
			m_valueitemCroppingImageEntireDocument.Value = "enum_croppingimage_entiredocument";
			this.RegisteredLabels.Add(m_valueitemCroppingImageEntireDocument.Value);
			m_arraylistCroppingImage.Add(m_valueitemCroppingImageEntireDocument);

			m_valueitemCroppingImagePartialDocument = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingImagePartialDocument.ID = "croppingimage";
			m_valueitemCroppingImagePartialDocument.Value = "enum_croppingimage_partialdocument";
			this.RegisteredLabels.Add(m_valueitemCroppingImagePartialDocument.Value);
			m_arraylistCroppingImage.Add(m_valueitemCroppingImagePartialDocument);

			//Setup CroppingBorder dropdown
			m_arraylistCroppingBorder = new ArrayList();

			m_valueitemCroppingBorderNone = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingBorderNone.ID = "croppingborder";
			m_valueitemCroppingBorderNone.Value = "enum_croppingborder_none";
			this.RegisteredLabels.Add(m_valueitemCroppingBorderNone.Value);
			m_arraylistCroppingBorder.Add(m_valueitemCroppingBorderNone);

			m_valueitemCroppingBorderAdd = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingBorderAdd.ID = "croppingborder";
			m_valueitemCroppingBorderAdd.Value = "enum_croppingborder_add";
			this.RegisteredLabels.Add(m_valueitemCroppingBorderAdd.Value);
			m_arraylistCroppingBorder.Add(m_valueitemCroppingBorderAdd);

			m_valueitemCroppingBorderRemove = new Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem();
			m_valueitemCroppingBorderRemove.ID = "croppingborder";
			m_valueitemCroppingBorderRemove.Value = "enum_croppingborder_remove";
			this.RegisteredLabels.Add(m_valueitemCroppingBorderRemove.Value);
			m_arraylistCroppingBorder.Add(m_valueitemCroppingBorderRemove);

			// Sized for three entries, matching the three unit labels registered below; it is not
			// filled here.
			m_astrUnitsAbbreviated = new string[3];

			this.RegisteredLabels.Add("units_in");
			this.RegisteredLabels.Add("units_cm");
			this.RegisteredLabels.Add("units_pix");

			// Setup display factor of the blank page compressed sizes.
			m_drivernumericupdownBlankPageCompSizeBw.DisplayFactor = 9.765625e-4;
			m_drivernumericupdownBlankPageCompSizeGray.DisplayFactor = 9.765625e-4;
			m_drivernumericupdownBlankPageCompSizeRgb.DisplayFactor = 9.765625e-4;
		}

		/// <summary>
		/// blColorTableUndefined is the negation of blDocumentTypeUndefined, so exactly one of the
		/// document type and colour table controls is shown, and the picture box is visible in
		/// every case.
		/// </summary>
		private void UpdateImageGeneral()
		{
			// Update the General Document and MediaType

			bool blDocumentTypeUndefined = m_driverdroplistDocumentType.Access == "undefined";
			bool blMediaTypeUndefined = m_driverdroplistMediaType.Access == "undefined";
			bool blColorTableUndefined = !blDocumentTypeUndefined;

			m_pictureboxDocumentType.Visible = !blDocumentTypeUndefined || !blColorTableUndefined;
			m_driverlabelDocumentType.Visible = !blDocumentTypeUndefined;
			m_driverlabelColorTable.Visible = !blColorTableUndefined;
			m_driverdroplistDocumentType.Visible = !blDocumentTypeUndefined;
			m_driverdroplistColorTable.Visible = !blColorTableUndefined;


			if (blDocumentTypeUndefined && blColorTableUndefined)
			{
				m_driverlabelMediaType.Top = m_driverlabelDocumentType.Top;
			}
			else
			{
				// Rows are stacked 48 apart. With DocumentType.Top at 10, the media type label
				// sits at 58, and the resolution label at 106, or at 58 when the media type is
				// undefined.
				m_driverlabelMediaType.Top = m_driverlabelDocumentType.Top + 48;
			}

			// The picture box sits 8 and the droplist 20 below the label of their row.
			m_pictureboxMediaType.Top = m_driverlabelMediaType.Top + 8;
			m_driverdroplistMediaType.Top = m_driverlabelMediaType.Top + 20;


			m_pictureboxMediaType.Visible = !blMediaTypeUndefined;
			m_driverlabelMediaType.Visible = !blMediaTypeUndefined;
			m_driverdroplistMediaType.Visible = !blMediaTypeUndefined;

			// When the media type is undefined, the resolution row moves up into its slot; the
			// compression group always sits 50 below the resolution label.
			if (blMediaTypeUndefined)
			{
				m_driverlabelResolution.Top = m_driverlabelMediaType.Top;
				m_pictureboxResolution.Top = m_driverlabelResolution.Top + 8;
				m_driverdroplistResolution.Top = m_driverlabelResolution.Top + 20;
				m_driverlabelDPI.Top = m_driverlabelResolution.Top + 23;

				m_drivergroupboxCompression.Top = m_driverlabelResolution.Top + 50;
			}
			else
			{
				m_driverlabelResolution.Top = m_driverlabelMediaType.Top + 48;
				m_pictureboxResolution.Top = m_driverlabelResolution.Top + 8;
				m_driverdroplistResolution.Top = m_driverlabelResolution.Top + 20;
				m_driverlabelDPI.Top = m_driverlabelResolution.Top + 23;

				m_drivergroupboxCompression.Top = m_driverlabelResolution.Top + 50;
			}
		}

		/// <summary>
		/// Does nothing while SkipSendToDriver is set. Choosing the force compression item sets the
		/// mode to "none" and picks the first non-"none" value in the force droplist. Any other
		/// choice copies the combo's value to the mode and sets force to "none".
		/// </summary>
		private void UpdateCompressionFromUser()
		{
			if (this.SkipSendToDriver == true)
			{
				return;
			}

			if ((string)m_comboboxCompression.SelectedValue == m_valueitemForceCompression.Value)
			{
				m_driverdroplistCompressionMode.SelectedValue = "none";
				// If the data source is not an ArrayList, or every value is "none", the force
				// droplist keeps its value.
				ArrayList arraylistForceCompression = m_driverdroplistForceCompression.DataSource as ArrayList;
				if (arraylistForceCompression != null)
				{
					foreach (Velneto.LorsaTix.OS.XmlTaskInterface.ValueItem valueitem in arraylistForceCompression)
					{
						if (valueitem.Value != "none")
						{
							m_driverdroplistForceCompression.SelectedValue = valueitem.Value;
							break;
						}
					}
				}
			}
			else
			{
				m_driverdroplistCompressionMode.SelectedValue = (string)m_comboboxCompression.SelectedValue;
				m_driverdroplistForceCompression.SelectedValue = "none";
			}
		}
		#endregion
	}
}
