/*
 * Lets the user pick a list of tags. The left view holds the selection, and a details panel, shown
 * or hidden by cbDetails, lists the available tags and lets the user add, remove, create,
 * duplicate and edit them. Available tags start from the handled tags of FileListProcessor. tbTag
 * mirrors the single selected available tag and writes edits back into it. The OK button's click
 * is exposed as SelectionAccepted.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Engine.Operations.Convert;

using Resources;

namespace UIControls.Operation.Controls {
	public partial class TagListEditor : UserControl, ITranslatable {
		public event EventHandler SelectionAccepted {
			add { btnOK.Click += value; }
			remove { btnOK.Click -= value; }
        }

		//------------------------------
		public Tag[] Selection {
			// Returns a new array, so changing the array does not change the view's list.
			get { return tagViewSelected.Tags.ToArray(); }
			set {
				// Assigning null leaves the selection empty.
				tagViewSelected.Tags.Clear();
				if(value == null)
					return;

				// Every given tag is selected, duplicates included, but a tag is added to the
				// available list only when neither it nor a tag with equal T text is already
				// there.
				foreach(Tag newTag in value) {
					tagViewSelected.Tags.Add(newTag);
					if(tagViewAvailable.Tags.Contains(newTag)) continue;
					// Search for equal tags, if any is present we will us the long one.
					// This allows us to have "[filename]" or "[f]" in the param string as well.
					bool b = false;
					for(int i = 0; i < tagViewAvailable.Tags.Count; i++) {
						if(tagViewAvailable.Tags[i].T == newTag.T) {
							b = true;
							break;
						}
					}

					if(!b)
						tagViewAvailable.Tags.Add(newTag);
                }
			}
		}

		//============================
		public TagListEditor() {
			InitializeComponent();
			// The handlers ignore their arguments, so calling them with null applies the layout
			// for cbDetails' current state.
			cbDetails_CheckedChanged(null, null);
			FillExistingTags();
			// Syncs tbTag with the available view's selection; with nothing selected at start it
			// stays empty and disabled.
			tagView2_SelectionChanged(null, null);
		}

		private void cbDetails_CheckedChanged(object sender, EventArgs e) {
			// The glyph text and the width switch between the expanded layout, which shows both
			// group boxes, and the narrow collapsed one.
			cbDetails.Text = cbDetails.Checked ? "ê\r\nê\r\nê" : "é\r\né\r\né";
			groupBox1.Visible = groupBox2.Visible = cbDetails.Checked;
			this.Width = cbDetails.Checked ? 476 : 170;
		}

		private void tagView2_SelectionChanged(UIControls.Controls.ControlList<int> sender, UIControls.Controls.ControlListChangedEventArgs args) {
			if(tagViewAvailable.SelectedTagIndices.Length == 1)
				tbTag.Text = tagViewAvailable.SelectedTags[0].T;
			else
				tbTag.Text = string.Empty;
			
			// Editing and duplicating need exactly one selected available tag. Setting tbTag.Text
			// above also raises tbTag_TextChanged, which writes the same text back into that tag.
			tbTag.Enabled = btnDuplicateTag.Enabled = tagViewAvailable.SelectedTagIndices.Length == 1;
		}

		private void btnAddTag_Click(object sender, EventArgs e) {
			foreach(Tag tag in tagViewAvailable.SelectedTags)
				tagViewSelected.Tags.Add(tag);
		}

		private void btnRemoveTag_Click(object sender, EventArgs e) {
			// The indices are copied and sorted, then removed from highest to lowest so each
			// removal leaves the lower indices valid. For {3,1}, index 3 goes first; removing 1
			// first would shift the old item 3 down to index 2.
			int[] selectedTagIndices = (int[])tagViewSelected.SelectedTagIndices.Clone();
			Array.Sort(selectedTagIndices);
            for(int i = selectedTagIndices.Length - 1; i >= 0; i--)
				tagViewSelected.Tags.RemoveAt(selectedTagIndices[i]);
		}

		private void btnNewTag_Click(object sender, EventArgs e) {
			Tag newTag = new Tag();
			tagViewAvailable.Tags.Add(newTag);
			int idx = tagViewAvailable.Tags.IndexOf(newTag);
			tagViewAvailable.SelectedTagIndices = new int[] { idx };
			tagViewAvailable.ScrollToIndex(idx);
			tbTag.Focus();
		}

		private void btnDuplicateTag_Click(object sender, EventArgs e) {
            if(tagViewAvailable.SelectedTagIndices.Length != 1)
				return;

			Tag selectedTag = tagViewAvailable.SelectedTags[0];
			Tag newTag = new Tag(selectedTag);
			tagViewAvailable.Tags.Add(newTag);
			int idx = tagViewAvailable.Tags.IndexOf(newTag);
			tagViewAvailable.SelectedTagIndices = new int[] { idx };
			tagViewAvailable.ScrollToIndex(idx);
			tbTag.Focus();
        }

		private void FillExistingTags() {
			foreach(var x in FileListProcessor.GetHandledTags()) {
				// Each handled tag is shown by its first alias in brackets, so an alias "x"
				// becomes "[x]".
				Tag newTag = new Tag(string.Format("[{0}]", x.Aliases[0]));
				tagViewAvailable.Tags.Add(newTag);
            }
		}

		//------------------------------
        public void Translate() {
			btnOK.Text = Strings.Forms.OKButton;
		}

		private void tagView2_SelectionChanged() {

        }

		private void tbTag_TextChanged(object sender, EventArgs e) {
			if(tagViewAvailable.SelectedTagIndices.Length != 1)
				return;

			int idx = tagViewAvailable.SelectedTagIndices[0];
			Tag tag = tagViewAvailable.SelectedTags[0];
			// Each text change renames the selected tag. ResetItems then redraws the items, and
			// the view scrolls back to the index read before the redraw.
			tag.T = tbTag.Text;
			tagViewAvailable.ResetItems();
			tagViewAvailable.ScrollToIndex(idx);
		}
	}
}
