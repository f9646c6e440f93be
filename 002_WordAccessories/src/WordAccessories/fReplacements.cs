/*
 * Edits and runs a list of find-and-replace definitions in Word through a dialog form. A ListView
 * mirrors the entries kept by Replacing, and each row is keyed by its display name. The lower
 * panel loads the selected row, checks it with a dry Word Find, and writes it back through
 * Replacing.add or Replacing.update. The changed flag tracks reordering and check marks in the
 * view. saveChangesOrderCheck writes the whole view order back before the file is switched, a
 * search starts, a paste lands or the form closes. In single-group mode the view holds one group
 * only, so its order is not written unless forced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace WordAccessories {
    public class fReplacements : Form {
        /// <summary>
        /// newRecord decides whether a save adds an entry or updates the selected one. changed
        /// marks that the view's order or check marks differ from what was last loaded or saved.
        /// </summary>
        bool newRecord = true, changed;
        /// <summary>
        /// Index of the group last shown in single-group mode, so reselecting the same group does
        /// not reload the list.
        /// </summary>
        int prevSelGroup = -1;
        bool isBuiltin;
        /// <summary>
        /// Makes the single-group reorder warning appear only once per form instance.
        /// </summary>
        bool msgOrderChanged;

        public fReplacements() {
            InitializeComponent();
            // copiedReps is reached through the Replacing type rather than the form, so copied
            // entries can still be pasted after the form is reopened.
            btnPaste.Enabled = Replacing.copiedReps.Count > 0; //ensure that cut/copy are available again
        }

        #region utilities
        /// <summary>
        /// Builds one row per entry in Replacing's order. In single-group mode it drops entries
        /// whose group differs from the group selected in clbGroups.
        /// </summary>
        private ListViewItem[] getReplacementsLvi() {
            Replacement[] list = Replacing.getReplacements();
            List<ListViewItem> lviList = new List<ListViewItem>();
            foreach(Replacement rep in list) {
                if (chkSingleGroup.Checked && rep.group != (string) clbGroups.SelectedItem)
                    continue;
                lviList.Add(lviFromReplacement(rep));
            }
            return lviList.ToArray();
        }

        private ListViewItem lviFromReplacement(Replacement rep) {
            // Seven columns, in the same order as the designer's headers. The group is column 6,
            // which clbGroups_SelectedValueChanged reads. The find column joins prefix, find text
            // and suffix, so "^13" + "*." + "" shows as "^13*.". The highlight index is turned
            // into its combo text, so it must lie within the seven highlight items.
            return new ListViewItem(new string[] { rep.id, (rep.TextBefore ?? "") + rep.find + (rep.TextAfter ?? ""), rep.replace, rep.applyStyle, rep.matchWildcards? "כן": "לא", cmbHighlight.Items[rep.highlight].ToString(), rep.group }) { Checked = rep.isChecked };
        }

        private Replacement replacementFromLvi(ListViewItem item) {
            // The row text is the entry id, so a lookup by it returns the stored object and not a
            // copy built from the row.
            return Replacing.getReplacementByID(item.Text);
        }
        #endregion

        #region form generic handlers
        private void fReplacements_Load(object sender, EventArgs e) {
            // Styles must be in cmbStyle before any row is selected, since selecting a row sets
            // SelectedItem to the entry's style name.
            cmbStyle.Items.AddRange(ThisAddIn.getStyles());
            cmbHighlight.SelectedIndex = 0;
            string file = Properties.Settings.Default.ReplacementsList;
            // The saved path is used only if the file still exists; otherwise Replacing keeps
            // whatever path it already has.
            if (System.IO.File.Exists(file))
                Replacing.Path = file;
            fillList();
        }

        /// <summary>
        /// Reloading discards any reorder not yet saved, because changed is cleared. Callers that
        /// care call saveChangesOrderCheck first. withoutGroups keeps the group lists as they are,
        /// which single-group mode needs so its selected group is not lost.
        /// </summary>
        private void fillList(bool withoutGroups = false) {
            listView1.Items.Clear();
            listView1.Items.AddRange(getReplacementsLvi());
            changed = false;
            this.Text = "החלפות משתמש - " + Replacing.Path;
            if (withoutGroups) return;
            //update groups
            clbGroups.Items.Clear();
            cmbGroup.Items.Clear();
            string[] groups = Replacing.getGroups();
            clbGroups.Items.AddRange(groups);
            cmbGroup.Items.AddRange(groups);
        }

        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // With several rows selected the panel is cleared, so a save then creates a new entry
            // instead of editing one of them.
            if (listView1.SelectedItems.Count > 1) {
                cleanFields();
                newRecord = true;
                return;
            }
            // Deselect events are ignored, so the panel keeps the last selected entry's values.
            if (!e.IsSelected) return; 
            Replacement rep = Replacing.getReplacementByID(e.Item.Text);
            if (rep == null) return;
            isBuiltin = rep.find == "{מערכת}";
            txtReplacementName.Text = rep.id;
            txtFind.Text = rep.find;
            txtReplace.Text = rep.replace;
            if (rep.applyStyle.Length > 0) cmbStyle.SelectedItem = rep.applyStyle;
            else cmbStyle.SelectedItem = null;
            chkWildcards.Checked = rep.matchWildcards;
            txtPrefix.Text = rep.TextBefore;
            txtSuffix.Text = rep.TextAfter;
            // hideCodes and highlight are used directly as combo indexes: 0 to 2 for codes and 0
            // to 6 for highlight.
            cmbCodes.SelectedIndex = rep.hideCodes;
            cmbHighlight.SelectedIndex = rep.highlight;
            txtDescription.Text = rep.description;
            cmbGroup.Text = rep.group;
            newRecord = false;
        }

        private void btnNewRep_Click(object sender, EventArgs e) {
            // Deselecting rows fires ItemSelectionChanged, which can set newRecord. The flags are
            // set after cleanFields so that they win.
            foreach(ListViewItem lvi in listView1.SelectedItems) lvi.Selected = false;
            cleanFields();
            txtFind.Select();
            newRecord = true;
            isBuiltin = false;
        }

        private void btnSaveRep_Click(object sender, EventArgs e) {
            // With nothing selected, only a new entry can be saved.
            if (listView1.SelectedIndices.Count < 1 && !newRecord) return;
            if (txtReplacementName.Text == string.Empty) {
                // A missing name is built from the find text and the first available of replace
                // text, style or highlight. For example, find "abc" with replace "xyz" gives
                // "abc>xyz". Highlight counts only above index 0, the no-highlight item.
                if (txtFind.Text != "" && txtReplace.Text != "")
                    txtReplacementName.Text = txtFind.Text + ">" + txtReplace.Text;
                else if (txtFind.Text != "" && cmbStyle.SelectedIndex > -1)
                    txtReplacementName.Text = txtFind.Text + ">" + (string) cmbStyle.SelectedItem;
                else if(txtFind.Text != "" &&  cmbHighlight.SelectedIndex > 0)
                    txtReplacementName.Text = txtFind.Text + ">" + (string) cmbHighlight.SelectedItem;
                else {
                    ThisAddIn.showMessageOKOnly("לא סיפקת די פרטים!");
                    return;
                }
            }
            // validate runs after the name check and before any prompts, so an invalid pattern
            // stops the save without asking anything.
            if (!validate()) return;
            // Renaming an existing entry asks what to do. Yes renames it in place, No keeps it and
            // saves the panel as a new entry, and Cancel stops.
            if (!newRecord && txtReplacementName.Text != listView1.SelectedItems[0].Text) {
                string msg = "האם ברצונך להחליף את ההגדרה '" + listView1.SelectedItems[0].Text + "'?\r" +
                    "\r\tכן- החלפה" + "\r\tלא- שמירה כהגדרה נוספת" + "\r\tביטול- לא לשמור";
                DialogResult res = ThisAddIn.showMessage(msg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel) return;
                if (res == DialogResult.No) newRecord = true;
            }
            // A new entry whose name already exists can overwrite that entry. Clearing the
            // selection makes the update branch below find the row by name instead.
            if (newRecord && Replacing.getReplacementsIDs().Contains(txtReplacementName.Text)) {
                if (ThisAddIn.showMessageQuestion("קיימת הגדרה בשם זה, לדרוס?")) {
                    newRecord = false;
                    listView1.SelectedItems.Clear(); // the one overwritten is found by its name
                }
                else
                    return;
            }
            
            // Unset combo indexes (-1, as after cleanFields) are stored as 0. An empty group
            // becomes the fixed default group name.
            Replacement rep = new Replacement(txtReplacementName.Text, txtFind.Text, txtReplace.Text, chkWildcards.Checked, cmbStyle.Text, false,
                txtPrefix.Text, txtSuffix.Text, cmbCodes.SelectedIndex == -1? 0: cmbCodes.SelectedIndex, 
                cmbHighlight.SelectedIndex == -1? 0:  cmbHighlight.SelectedIndex, txtDescription.Text, 
                cmbGroup.Text != "" ? cmbGroup.Text : "כללי", true);
            ListViewItem lvi;
            if (newRecord) {
                Replacing.add(rep);
                lvi = listView1.Items.Add(lviFromReplacement(rep));
                Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
            }
            else {
                if (listView1.SelectedItems.Count == 0 || txtReplacementName.Text == listView1.SelectedItems[0].Text) {
                    Replacing.update(rep, "");
                }
                else {
                    // On rename, rep.id carries the old name so Replacing can find the entry, and
                    // the new name is passed separately.
                    rep.id = listView1.SelectedItems[0].Text;
                    Replacing.update(rep, txtReplacementName.Text);
                    Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
                }
                // The edited row is replaced by inserting a fresh row just after the old one and
                // then removing the old one, so it keeps its place. If no old row is found, the
                // new row goes at the end.
                ListViewItem old = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0] : listView1.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == rep.id);
                lvi = listView1.Items.Insert(old != null ? old.Index + 1 : listView1.Items.Count, lviFromReplacement(rep));
                if (old != null) listView1.Items.Remove(old);
            }
            if (lvi != null) {
                lvi.Selected = true;
                lvi.EnsureVisible();
            }
            listView1.Select();
            // A group typed for the first time is added to both group lists without reloading
            // them.
            if(!cmbGroup.Items.Contains(cmbGroup.Text)) {
                cmbGroup.Items.Add(cmbGroup.Text);
                clbGroups.Items.Add(cmbGroup.Text);
            }
            newRecord = false;
            showBalloon((Control) sender, "נשמר!", 3000);
            // Save-and-new shares this handler and is told apart by sender.
            if (sender == btnSaveAndNew) btnNewRep_Click(null, null);
        }

        /// <summary>
        /// Checks the patterns by running Word Find with wdReplaceNone on a range collapsed to the
        /// document's end, so nothing is replaced. Any exception, such as one from a malformed
        /// wildcard pattern, is shown and makes the save fail.
        /// </summary>
        private bool validate() {
            try {
                Microsoft.Office.Interop.Word.Document doc = ThisAddIn.app.ActiveDocument;
                Range rng = doc.Range();
                rng.Collapse(WdCollapseDirection.wdCollapseEnd);
                Find f = rng.Find;
                f.Text = txtFind.Text;
                f.Replacement.Text = txtReplace.Text;
                f.MatchWildcards = chkWildcards.Checked;
                f.Execute2007(Replace: WdReplace.wdReplaceNone);
                f.Replacement.Text = "";
                f.Text = txtPrefix.Text;
                // Prefix and suffix are always tested as wildcard patterns, whatever the wildcards
                // check box says.
                f.MatchWildcards = true;
                f.Execute2007(Replace: WdReplace.wdReplaceNone);
                f.Text = txtSuffix.Text;
                f.Execute2007(Replace: WdReplace.wdReplaceNone);
            }
            catch (Exception ex) {
                ThisAddIn.showMessageOKOnly(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also used for cut, where sender is btnCut. That changes only the confirmation and
        /// balloon wording.
        /// </summary>
        private void btnDelRep_Click(object sender, EventArgs e) {
            if (listView1.SelectedIndices.Count < 1) return;
            if (!ThisAddIn.showMessageQuestion(
                "האם ברצונך " + (sender == btnDelRep ? "למחוק" : "לגזור") + (listView1.SelectedIndices.Count > 1 ? " את ההגדרות שנבחרו?" : " הגדרה נוכחית?")
            )) return;
            // After removal, the row at the first removed index is selected, or the one before it
            // if that index is now past the end. Example: 5 rows, rows 3 and 4 removed, count is
            // 3, so index 3 falls back to 2. The fallback index is always in range, because every
            // removed row lies at or after the first one.
            int index = listView1.SelectedIndices[0];
            string[] ids = new string[listView1.SelectedItems.Count];
            int c = 0;
            foreach (ListViewItem item in listView1.SelectedItems) {
                ids[c++] = item.Text; // put it in the array that's passed
                listView1.Items.Remove(item);
            }
            // ids collects every selected name before the rows go, so Replacing removes all of
            // them in one call.
            Replacing.remove(ids);
            if (listView1.Items.Count > 0)
                listView1.Items[index <= listView1.Items.Count - 1 ? index : index - 1].Selected = true;
            showBalloon((Control) sender, sender == btnDelRep? "נמחק!": "נגזר!", 3000);
            Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
        }

        private void cleanFields() {
            txtReplacementName.Text = "";
            txtFind.Text = "";
            txtReplace.Text = "";
            txtPrefix.Text = "";
            txtSuffix.Text = "";
            cmbStyle.SelectedItem = null;
            chkWildcards.Checked = false;
            cmbCodes.SelectedItem = null;
            cmbHighlight.SelectedItem = null;
            txtDescription.Text = "";
            cmbGroup.Text = "";
        }

        private void showBalloon(Control ctl, string txt, int duration = 3000) {
            toolTip1.Show(txt, ctl, -10, -10, duration);
        }

        private void lblRemoveStyle_Click(object sender, EventArgs e) {
            cmbStyle.SelectedItem = null;
        }

        private void btnSelectAll_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listView1.Items) item.Checked = true;
            // Checking every group box also fires clbGroups_ItemCheck for each group.
            for (int i = 0; i < clbGroups.Items.Count; i++) {
                clbGroups.SetItemCheckState(i, CheckState.Checked);
            }
        }

        private void btnUnselectAll_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listView1.Items) item.Checked = false;
            for (int i = 0; i < clbGroups.Items.Count; i++) clbGroups.SetItemCheckState(i, CheckState.Unchecked);
        }

        private void btnAddLast_Click(object sender, EventArgs e) {
            // Selection.Find carries Word's last Find and Replace settings, so the panel is filled
            // from the user's last search in Word.
            Find find = ThisAddIn.app.Selection.Find;
            txtFind.Text = find.Text;
            txtReplace.Text = find.Replacement.Text;
            string style = find.Replacement.Style;
            if (style != string.Empty) cmbStyle.SelectedItem = style;
            else cmbStyle.SelectedItem = null;
            chkWildcards.Checked = find.MatchWildcards;
            txtReplacementName.Select();
        }

        private void btnExecute_Click(object sender, EventArgs e) {
            // The button's DialogResult is OK, so a click also sets the form's DialogResult, which
            // closes the form when it is shown as a dialog.
            if (listView1.CheckedItems.Count == 0) {
                showBalloon((Control)sender, "לא סימנת שום החלפה!\rניתן לסמן החלפות לביצוע באמצעות תיבות הסימון\rאו באמצעות לחצן 'בחר הכל'.", 3000);
                return;
            }
            List<Replacement> list = new List<Replacement>();
            // Entries run in the order of the checked rows in the view.
            foreach (ListViewItem item in listView1.CheckedItems) {
                list.Add(replacementFromLvi(item));
            }
            
            bool success = Replacing.replace(list.ToArray(), null, "החלפה באמצעות 'עזרים לוורד'");
            showBalloon(btnExecute, success ? "בוצע בהצלחה!" : "לא נמצאו מופעים להחלפה.", 3000);
        }
        #endregion

        /// <summary>
        /// Moves the row just above the selection to just after the last selected row, so the block
        /// shifts up by one. Example: [a,b,c,d] with b and c selected becomes [b,c,a,d].
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e) {
            if (listView1.SelectedItems.Count == 0 || listView1.SelectedItems[0].Index == 0) return;
            if (chkSingleGroup.Checked && !msgOrderChanged) {
                ThisAddIn.showMessageOKOnly("שים לב:\r\rבמצב 'קבוצה בודדת',\rשינוי הסדר לא ישמר ביציאה.");
                msgOrderChanged = true;
            }
            ListViewItem item = listView1.Items[listView1.SelectedItems[0].Index - 1];
            listView1.Items.Remove(item);
            listView1.Items.Insert(listView1.SelectedItems[listView1.SelectedItems.Count - 1].Index + 1, item);
            changed = true;
        }

        /// <summary>
        /// Mirror of btnUp_Click: the row just below the selection moves to the first selected
        /// index. Example: [a,b,c,d] with b and c selected becomes [a,d,b,c].
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e) {
            if (listView1.SelectedItems.Count == 0 || listView1.SelectedItems[listView1.SelectedItems.Count - 1].Index == listView1.Items.Count - 1) return;
            if (chkSingleGroup.Checked && !msgOrderChanged) {
                ThisAddIn.showMessageOKOnly("שים לב:\r\rבמצב 'קבוצה בודדת',\rשינוי הסדר לא ישמר ביציאה.");
                msgOrderChanged = true;
            }
            ListViewItem item = listView1.Items[listView1.SelectedItems[listView1.SelectedItems.Count-1].Index + 1];
            listView1.Items.Remove(item);
            listView1.Items.Insert(listView1.SelectedItems[0].Index, item);
            changed = true;
        }

        private void txtTextBefore_TextChanged(object sender, EventArgs e) {
            // Any prefix text resets the codes option to index 0, its first item.
            if (txtPrefix.Text.Length > 0) cmbCodes.SelectedIndex = 0; //if we want to find before, then don't hide it
        }

        private void fReplacements_KeyUp(object sender, KeyEventArgs e) {
        }

        private void listView1_KeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Delete:
                    // Passing btnDelRep or btnCut as sender selects the delete or cut behaviour of
                    // the shared handlers. Up and Down do not read sender.
                    btnDelRep_Click(btnDelRep, null);
                    break;
                case Keys.Up:
                    if (e.Alt) btnUp_Click(null, null);
                    break;
                case Keys.Down:
                    if (e.Alt) btnDown_Click(null, null);
                    break;
                case Keys.F:
                    if (e.Control) txtSearch.Focus();
                    break;
                case Keys.C:
                    if (e.Control) btnCopy_Click(btnCopy, null);
                    break;
                case Keys.X:
                    if (e.Control) btnCopy_Click(btnCut, null);
                    break;
                case Keys.V:
                    if (e.Control) btnPaste_Click(btnPaste, null);
                    break;
            }
            
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e) {
            changed = true;
        }

        private void fReplacements_FormClosing(object sender, FormClosingEventArgs e) {
            saveChangesOrderCheck(false);
        }

        /// <summary>
        /// Rebuilds the stored list from the rows in display order and copies each row's check mark
        /// into its entry. Rows whose id is not found by Replacing are not handled here.
        /// </summary>
        private void saveChangesOrderCheck(bool evenIfSingleGroop = false) {
            if (!changed) return;
            if (chkSingleGroup.Checked && !evenIfSingleGroop) return; //in single group mode, reordering is not supported
            Replacement[] list = new Replacement[listView1.Items.Count];
            int index = 0;
            foreach (ListViewItem lvi in listView1.Items) {
                list[index] = Replacing.getReplacementByID(lvi.Text);
                list[index++].isChecked = lvi.Checked;
            }
            Replacing.save(list);
        }

        //listview works in a single group mode
        private void clbGroups_SelectedValueChanged(object sender, EventArgs e) {
            if (chkSingleGroup.Checked) {
                // In single-group mode a new group selection reloads the rows. Otherwise rows
                // whose group column matches the selected group are highlighted.
                if (clbGroups.SelectedIndex != prevSelGroup) fillList(true);
                prevSelGroup = clbGroups.SelectedIndex;
            }
            else {
                foreach (ListViewItem lvi in listView1.Items) lvi.Selected = lvi.SubItems[6].Text == (string) clbGroups.SelectedItem;
            }
        }


        //selects corresponding records in the listview
        private void clbGroups_ItemCheck(object sender, ItemCheckEventArgs e) {
            foreach (ListViewItem item in listView1.Items) {
                // The group compared is clbGroups.SelectedItem, not the item at the event's index.
                // Rows of that group take the new check state.
                if (Replacing.getReplacementByID(item.Text).group == (string) clbGroups.SelectedItem)
                    item.Checked = (e.NewValue == CheckState.Checked);
            }
        }

        private void chkHideCodes_Click(object sender, EventArgs e) {
            // Index 1 or 2 of the codes option needs both a start code in the prefix and an end
            // code in the suffix. A lone "*" find text also turns wildcards on.
            if (cmbCodes.SelectedIndex > 0 && (txtPrefix.Text.Length == 0 || txtSuffix.Text.Length == 0)) {
                ThisAddIn.showMessageOKOnly("מיועד להסתרת קודי עיצוב.\r\rיש להכניס קוד התחלה בשדה 'טקסט לפני',\rוקוד סיום בשדה 'טקסט אחרי'.\rבשדה 'חפש את' ניתן להכניס כוכבית  לחיפוש טקסט כלשהו.");
                if (txtFind.Text == "*") chkWildcards.Checked = true;
            }
        }

        private void cmdLoad_Click(object sender, EventArgs e) {
            openFileDialog1.InitialDirectory = Replacing.DefaultFolder;
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
                // Pending order changes are written to the current file before the path moves to
                // the chosen one.
                if(changed) saveChangesOrderCheck();
                Replacing.Path = openFileDialog1.FileName;
                fillList();
                // The chosen path is stored in the settings value that fReplacements_Load reads.
                Properties.Settings.Default.ReplacementsList = Replacing.Path;
                Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
            }
        }

        private void cmdNewList_Click(object sender, EventArgs e) {
            saveFileDialog1.InitialDirectory = Replacing.DefaultFolder;
            saveFileDialog1.FileName = "";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "XML";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
                // Pending changes are saved to the old file first. The new file then becomes
                // current, and the panel is reset for a first entry.
                if(changed) saveChangesOrderCheck();
                Replacing.createNewFile(saveFileDialog1.FileName);
                fillList();
                btnNewRep_Click(null, null);
                Properties.Settings.Default.ReplacementsList = Replacing.Path;
                Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
            }
        }

        private void chkSingleGroup_CheckedChanged(object sender, EventArgs e) {
            // Forced save before filtering, since afterwards the view holds one group and its full
            // order can no longer be written.
            if (chkSingleGroup.Checked && changed) saveChangesOrderCheck(true);
            // One group is picked so the filter in getReplacementsLvi has something to compare.
            if (chkSingleGroup.Checked && clbGroups.SelectedItems.Count == 0 && clbGroups.Items.Count > 0) clbGroups.SelectedIndex = 0;
            fillList(true);
            clbGroups.Focus(); //for using keyboard after we select one group
        }

        private void txtSearch_TextChanged(object sender, EventArgs e) {
            // Pending order changes are written first, as grouping the rows changes the view.
            saveChangesOrderCheck();
            // Filtering starts at two characters. Matches are moved into a "found" group by
            // case-sensitive Contains on name, find and replace columns, and the rest get no
            // group.
            if (txtSearch.Text.Length > 1) {
                listView1.BeginUpdate();
                ListViewGroup found = listView1.Groups["found"];
                if(found == null) found = listView1.Groups.Add("found", "פריטים שנמצאו");
                foreach (ListViewItem item in listView1.Items) {
                    if (item.Text.Contains(txtSearch.Text)
                        || item.SubItems[1].Text.Contains(txtSearch.Text)
                        || item.SubItems[2].Text.Contains(txtSearch.Text))
                    {
                        item.Group = found;
                    }
                    else {
                        item.Group = null;
                    }
                }
                listView1.EndUpdate();
                // If nothing matches, the groups are removed so the list shows plainly again.
                if (found.Items.Count > 0) found.Items[found.Items.Count - 1].EnsureVisible();
                else listView1.Groups.Clear();
            }
            if (txtSearch.Text.Length == 0) {
                listView1.Groups.Clear();
            }
        }

        private void lblClearSearch_Click(object sender, EventArgs e) {
            txtSearch.Text = "";
        }

        private void btnCopy_Click(object sender, EventArgs e) {
            if (listView1.SelectedIndices.Count < 1) {
                ThisAddIn.showMessageOKOnly("בחר פריט/ים ל" + (sender == btnCopy ? "העתקה" : "גזירה"));
                return;
            }
            // Copying replaces any earlier copied set. Cut copies first and then runs the delete
            // path, which still asks for confirmation.
            Replacing.copiedReps.Clear();
            foreach (ListViewItem item in listView1.SelectedItems) {
                Replacing.copiedReps.Add(replacementFromLvi(item));
            }
            if (sender == btnCut) {
                btnDelRep_Click(sender, e);
            }
            btnPaste.Enabled = Replacing.copiedReps.Count > 0;
        }

        private void btnPaste_Click(object sender, EventArgs e) {
            if (Replacing.copiedReps.Count == 0) return;
            if (changed) saveChangesOrderCheck(false);
            // add returns how many entries it took; the balloon reports duplicates as not pasted.
            // When none were added the copied set is kept.
            int count = Replacing.add(Replacing.copiedReps.ToArray());
            showBalloon(btnPaste, "הודבקו "+count.ToString() + " מתוך " + Replacing.copiedReps.Count.ToString() + 
                (count == Replacing.copiedReps.Count? ".": ".\rרשומות כפולות לא הודבקו."), 4500);
            if (count == 0) return;
            Replacing.copiedReps.Clear();
            btnPaste.Enabled = false;
            int selId = listView1.SelectedIndices.Count > 0 ? listView1.SelectedIndices[0] : -1;
            fillList(false);
            // The last count rows after reloading are taken as the pasted ones and selected.
            for (int i = listView1.Items.Count - count; i < listView1.Items.Count; i++)
                listView1.Items[i].Selected = true;
            listView1.SelectedItems[0].EnsureVisible();
            if (selId == -1) return; //set new records at the end and don't order
            ListViewItem last = null;
            listView1.BeginUpdate();
            // Each pass moves the last row to the remembered index, which keeps the pasted order.
            // Example: [x,y,z,A,B] with index 1 gives [x,B,y,z,A] and then [x,A,B,y,z].
            for(int i = 0; i< count; i++) {
                last = listView1.Items[listView1.Items.Count - 1];
                listView1.Items.Remove(last);
                listView1.Items.Insert(selId, last);
            }
            listView1.EndUpdate();
            last.EnsureVisible();
            // The new order is saved at once unless single-group mode is on.
            changed = true;
            saveChangesOrderCheck(false);
        }

        private void groupBox1_Enter(object sender, EventArgs e) {
            // Enter saves while focus is in the edit panel and runs the replacements elsewhere.
            this.AcceptButton = btnSaveRep;
        }

        private void groupBox1_Leave(object sender, EventArgs e) {
            this.AcceptButton = btnExecute;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The column order must match
        /// lviFromReplacement. The cmbCodes and cmbHighlight item lists define the index ranges
        /// stored in each entry. btnSaveAndNew shares btnSaveRep_Click and btnCut shares
        /// btnCopy_Click.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.find = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.highlight = new System.Windows.Forms.ColumnHeader();
            this.group = new System.Windows.Forms.ColumnHeader();
            this.lblRemoveStyle = new System.Windows.Forms.Label();
            this.chkWildcards = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAddLast = new System.Windows.Forms.Button();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.cmbCodes = new System.Windows.Forms.ComboBox();
            this.cmbHighlight = new System.Windows.Forms.ComboBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDelRep = new System.Windows.Forms.Button();
            this.btnSaveRep = new System.Windows.Forms.Button();
            this.btnNewRep = new System.Windows.Forms.Button();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.cmdNewList = new System.Windows.Forms.Button();
            this.btnSaveAndNew = new System.Windows.Forms.Button();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.chkSingleGroup = new System.Windows.Forms.CheckBox();
            this.lblClearSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtReplacementName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.find,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.highlight,
            this.group});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(165, 12);
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new System.Drawing.Size(851, 444);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "שם תצוגה";
            this.columnHeader1.Width = 150;
            // 
            // find
            // 
            this.find.Text = "חפש";
            this.find.Width = 135;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "החלף";
            this.columnHeader3.Width = 135;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "סגנון";
            this.columnHeader4.Width = 135;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "תוים כלליים";
            this.columnHeader5.Width = 70;
            // 
            // highlight
            // 
            this.highlight.Text = "סימון";
            // 
            // group
            // 
            this.group.Text = "קבוצה";
            this.group.Width = 135;
            // 
            // lblRemoveStyle
            // 
            this.lblRemoveStyle.AutoSize = true;
            this.lblRemoveStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRemoveStyle.Location = new System.Drawing.Point(408, 104);
            this.lblRemoveStyle.Name = "lblRemoveStyle";
            this.lblRemoveStyle.Size = new System.Drawing.Size(16, 17);
            this.lblRemoveStyle.TabIndex = 25;
            this.lblRemoveStyle.Text = "X";
            this.toolTip1.SetToolTip(this.lblRemoveStyle, "בטל בחירת סגנון");
            this.lblRemoveStyle.Click += new System.EventHandler(this.lblRemoveStyle_Click);
            // 
            // chkWildcards
            // 
            this.chkWildcards.Location = new System.Drawing.Point(426, 137);
            this.chkWildcards.Name = "chkWildcards";
            this.chkWildcards.Size = new System.Drawing.Size(265, 21);
            this.chkWildcards.TabIndex = 16;
            this.chkWildcards.Text = "השתמש בתוים כלליים";
            this.toolTip1.SetToolTip(this.chkWildcards, "האם להשתמש בחיפוש בתוים כלליים\r\nשל וורד. למשל: ? תו כלשהו, * רצף תוים כלשהם\r\nעיין בעזרה של וורד לתוים כלליים נוספים");
            this.chkWildcards.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(693, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 17);
            this.label6.TabIndex = 22;
            this.label6.Text = "החלף ב";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(693, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 17);
            this.label5.TabIndex = 23;
            this.label5.Text = "חפש את";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(693, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 24;
            this.label4.Text = "החל סגנון";
            // 
            // btnAddLast
            // 
            this.btnAddLast.Location = new System.Drawing.Point(9, 132);
            this.btnAddLast.Name = "btnAddLast";
            this.btnAddLast.Size = new System.Drawing.Size(110, 25);
            this.btnAddLast.TabIndex = 23;
            this.btnAddLast.Text = "&אחרונה";
            this.toolTip1.SetToolTip(this.btnAddLast, "הוסף החלפה חדשה המבוססת על ההחלפה האחרונה\r\nשבוצעה באמצעות תיבת הדו-שיח 'החלפה' של וורד");
            this.btnAddLast.UseVisualStyleBackColor = true;
            this.btnAddLast.Click += new System.EventHandler(this.btnAddLast_Click);
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(155, 33);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(167, 24);
            this.txtPrefix.TabIndex = 17;
            this.toolTip1.SetToolTip(this.txtPrefix, "טקסט זה לא יוחלף. משמש כתנאי - לצמצום המופעים שיוחלפו\r\n\r\nלדוג': חיפוש '*.' עם '^13' לפניו, יחפש טקסט כלשהו בתחילת פיסקה עד הנקודה,\r\nההחלפה תתבצע רק על הטקסט בלי סימן הפיסקה.");
            this.txtPrefix.TextChanged += new System.EventHandler(this.txtTextBefore_TextChanged);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Location = new System.Drawing.Point(1026, 352);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(110, 25);
            this.btnUnselectAll.TabIndex = 8;
            this.btnUnselectAll.Text = "&בטל הכל";
            this.toolTip1.SetToolTip(this.btnUnselectAll, "בטל סימון לביצוע מכל ההחלפות ברשימה");
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(155, 66);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(167, 24);
            this.txtSuffix.TabIndex = 18;
            this.toolTip1.SetToolTip(this.txtSuffix, "טקסט זה לא יוחלף. משמש כתנאי - לצמצום המופעים שיוחלפו\r\n\r\nלדוג': חיפוש '*.' עם '^13' לפניו, יחפש טקסט כלשהו בתחילת פיסקה עד הנקודה,\r\nההחלפה תתבצע רק על הטקסט בלי סימן הפיסקה.");
            // 
            // cmbCodes
            // 
            this.cmbCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodes.FormattingEnabled = true;
            this.cmbCodes.Items.AddRange(new object[] {
            "ללא שינוי",
            "הסתר",
            "מחק"});
            this.cmbCodes.Location = new System.Drawing.Point(155, 99);
            this.cmbCodes.Name = "cmbCodes";
            this.cmbCodes.Size = new System.Drawing.Size(167, 25);
            this.cmbCodes.TabIndex = 19;
            this.toolTip1.SetToolTip(this.cmbCodes, "ניתן להסתיר או למחוק קודי עיצוב");
            // 
            // cmbHighlight
            // 
            this.cmbHighlight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHighlight.FormattingEnabled = true;
            this.cmbHighlight.Items.AddRange(new object[] {
            "ללא סימון",
            "צהוב",
            "ירוק",
            "טורקיז",
            "סגול",
            "כחול",
            "אדום"});
            this.cmbHighlight.Location = new System.Drawing.Point(155, 133);
            this.cmbHighlight.Name = "cmbHighlight";
            this.cmbHighlight.Size = new System.Drawing.Size(167, 25);
            this.cmbHighlight.TabIndex = 20;
            this.toolTip1.SetToolTip(this.cmbHighlight, "בחר צבע לסימון הטקסט שנמצא/שהוחלף");
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(1026, 43);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(110, 25);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "מ&טה";
            this.toolTip1.SetToolTip(this.btnDown, "הזז מטה את ההחלפות שנבחרו (Alt+חץ מטה)");
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(1026, 12);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(110, 25);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "מ&עלה";
            this.toolTip1.SetToolTip(this.btnUp, "הזז מעלה את ההחלפות שנבחרו (Alt+חץ מעלה)");
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExecute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExecute.Location = new System.Drawing.Point(1026, 405);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(110, 51);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "&החלף!";
            this.toolTip1.SetToolTip(this.btnExecute, "בצע החלפות שסומנו לביצוע.\r\nמחפש בטקסט שנבחר. אם לא נבחר טקסט - מחפש בכל המסמך");
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(1026, 320);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(110, 25);
            this.btnSelectAll.TabIndex = 7;
            this.btnSelectAll.Text = "&סמן הכל";
            this.toolTip1.SetToolTip(this.btnSelectAll, "סמן לביצוע את כל ההחלפות ברשימה");
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDelRep
            // 
            this.btnDelRep.Location = new System.Drawing.Point(1026, 210);
            this.btnDelRep.Name = "btnDelRep";
            this.btnDelRep.Size = new System.Drawing.Size(110, 25);
            this.btnDelRep.TabIndex = 9;
            this.btnDelRep.Text = "&מחק";
            this.toolTip1.SetToolTip(this.btnDelRep, "מחק החלפות שנבחרו");
            this.btnDelRep.UseVisualStyleBackColor = true;
            this.btnDelRep.Click += new System.EventHandler(this.btnDelRep_Click);
            // 
            // btnSaveRep
            // 
            this.btnSaveRep.Location = new System.Drawing.Point(9, 66);
            this.btnSaveRep.Name = "btnSaveRep";
            this.btnSaveRep.Size = new System.Drawing.Size(110, 25);
            this.btnSaveRep.TabIndex = 22;
            this.btnSaveRep.Text = "&שמור";
            this.toolTip1.SetToolTip(this.btnSaveRep, "שמור פרטי החלפה נוכחית");
            this.btnSaveRep.UseVisualStyleBackColor = true;
            this.btnSaveRep.Click += new System.EventHandler(this.btnSaveRep_Click);
            // 
            // btnNewRep
            // 
            this.btnNewRep.Location = new System.Drawing.Point(9, 33);
            this.btnNewRep.Name = "btnNewRep";
            this.btnNewRep.Size = new System.Drawing.Size(110, 25);
            this.btnNewRep.TabIndex = 21;
            this.btnNewRep.Text = "&חדש";
            this.toolTip1.SetToolTip(this.btnNewRep, "צור החלפה חדשה");
            this.btnNewRep.UseVisualStyleBackColor = true;
            this.btnNewRep.Click += new System.EventHandler(this.btnNewRep_Click);
            // 
            // cmdLoad
            // 
            this.cmdLoad.Location = new System.Drawing.Point(12, 403);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(144, 23);
            this.cmdLoad.TabIndex = 3;
            this.cmdLoad.Text = "טען רשימה";
            this.toolTip1.SetToolTip(this.cmdLoad, "טען רשימת החלפות מקובץ");
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.Click += new System.EventHandler(this.cmdLoad_Click);
            // 
            // cmdNewList
            // 
            this.cmdNewList.Location = new System.Drawing.Point(12, 433);
            this.cmdNewList.Name = "cmdNewList";
            this.cmdNewList.Size = new System.Drawing.Size(144, 23);
            this.cmdNewList.TabIndex = 4;
            this.cmdNewList.Text = "רשימה חדשה";
            this.toolTip1.SetToolTip(this.cmdNewList, "צור קובץ רשימת החלפות חדש");
            this.cmdNewList.UseVisualStyleBackColor = true;
            this.cmdNewList.Click += new System.EventHandler(this.cmdNewList_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.Location = new System.Drawing.Point(9, 99);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(110, 25);
            this.btnSaveAndNew.TabIndex = 72;
            this.btnSaveAndNew.Text = "שמור &וחדש";
            this.toolTip1.SetToolTip(this.btnSaveAndNew, "שמור פרטי החלפה נוכחית\r\nוצור החלפה חדשה");
            this.btnSaveAndNew.UseVisualStyleBackColor = true;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveRep_Click);
            // 
            // txtReplace
            // 
            this.txtReplace.Location = new System.Drawing.Point(426, 67);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(265, 24);
            this.txtReplace.TabIndex = 14;
            this.toolTip1.SetToolTip(this.txtReplace, "הקלד כאן טקסט שיחליף את הטקסט שנמצא.\r\nניתן להשאיר ריק אם אין ברצונך להחליף את הטקסט\r\nאלא להחיל עליו סגנון או לסמנו בצבע.\r\nאם לא הוגדר סגנון להחלה או סימון בצבע\r\nוהשדה נשאר ריק - הטסקט שנמצא ימחק.");
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(426, 33);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(265, 24);
            this.txtFind.TabIndex = 13;
            this.toolTip1.SetToolTip(this.txtFind, "הקלד כאן טקסט לחיפוש");
            // 
            // cmbStyle
            // 
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            this.cmbStyle.Location = new System.Drawing.Point(426, 101);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(265, 25);
            this.cmbStyle.TabIndex = 15;
            this.toolTip1.SetToolTip(this.cmbStyle, "בחר סגנון להחלה על הטקסט שנמצא");
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(773, 129);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(277, 25);
            this.cmbGroup.TabIndex = 12;
            this.toolTip1.SetToolTip(this.cmbGroup, "בחר קבוצה או הקש שם קבוצה חדשה.\r\nניתן להשאיר ריק");
            // 
            // chkSingleGroup
            // 
            this.chkSingleGroup.AutoSize = true;
            this.chkSingleGroup.Location = new System.Drawing.Point(12, 370);
            this.chkSingleGroup.Name = "chkSingleGroup";
            this.chkSingleGroup.Size = new System.Drawing.Size(115, 21);
            this.chkSingleGroup.TabIndex = 10;
            this.chkSingleGroup.Text = "קבוצה בודדת";
            this.toolTip1.SetToolTip(this.chkSingleGroup, "אם מסומן - מציג ברשימה רק החלפות בקבוצה שנבחרה");
            this.chkSingleGroup.UseVisualStyleBackColor = true;
            this.chkSingleGroup.CheckedChanged += new System.EventHandler(this.chkSingleGroup_CheckedChanged);
            // 
            // lblClearSearch
            // 
            this.lblClearSearch.AutoSize = true;
            this.lblClearSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblClearSearch.Location = new System.Drawing.Point(1120, 252);
            this.lblClearSearch.Name = "lblClearSearch";
            this.lblClearSearch.Size = new System.Drawing.Size(16, 17);
            this.lblClearSearch.TabIndex = 26;
            this.lblClearSearch.Text = "X";
            this.toolTip1.SetToolTip(this.lblClearSearch, "נקה חיפוש");
            this.lblClearSearch.Click += new System.EventHandler(this.lblClearSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(1026, 274);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(110, 24);
            this.txtSearch.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtSearch, "חפש החלפות ברשימה (Ctrl+F)");
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(1026, 157);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(110, 25);
            this.btnPaste.TabIndex = 27;
            this.btnPaste.Text = "הדבק";
            this.toolTip1.SetToolTip(this.btnPaste, "הדבק החלפות שנגזרו או הועתקו. (Ctrl+V)\r\nההחלפות יודבקו במיקום הרשומה שנבחרה,\r\nאם לא נבחרה רשומה - יודבקו בסוף הרשימה");
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCut
            // 
            this.btnCut.Location = new System.Drawing.Point(1026, 127);
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(110, 25);
            this.btnCut.TabIndex = 28;
            this.btnCut.Text = "גזור";
            this.toolTip1.SetToolTip(this.btnCut, "גזור החלפות שנבחרו (Ctrl+X)");
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(1026, 97);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(110, 25);
            this.btnCopy.TabIndex = 29;
            this.btnCopy.Text = "העתק";
            this.toolTip1.SetToolTip(this.btnCopy, "העתק החלפות שנבחרו (Ctrl+C)");
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(326, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 17);
            this.label8.TabIndex = 45;
            this.label8.Text = "טקסט לפני";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1050, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 62;
            this.label9.Text = "תיאור";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(773, 64);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(277, 58);
            this.txtDescription.TabIndex = 11;
            // 
            // txtReplacementName
            // 
            this.txtReplacementName.Location = new System.Drawing.Point(773, 33);
            this.txtReplacementName.Name = "txtReplacementName";
            this.txtReplacementName.Size = new System.Drawing.Size(277, 24);
            this.txtReplacementName.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1050, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 17);
            this.label12.TabIndex = 61;
            this.label12.Text = "שם תצוגה";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1050, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 64;
            this.label1.Text = "קבוצה";
            // 
            // clbGroups
            // 
            this.clbGroups.FormattingEnabled = true;
            this.clbGroups.Location = new System.Drawing.Point(11, 12);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new System.Drawing.Size(145, 346);
            this.clbGroups.TabIndex = 2;
            this.clbGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbGroups_ItemCheck);
            this.clbGroups.SelectedValueChanged += new System.EventHandler(this.clbGroups_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(326, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.TabIndex = 67;
            this.label2.Text = "סמן בצבע";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(326, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 17);
            this.label3.TabIndex = 69;
            this.label3.Text = "טקסט אחרי";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(326, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 17);
            this.label7.TabIndex = 71;
            this.label7.Text = "טקסט ל/א";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSaveAndNew);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbCodes);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtSuffix);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbGroup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnAddLast);
            this.groupBox1.Controls.Add(this.txtPrefix);
            this.groupBox1.Controls.Add(this.txtReplace);
            this.groupBox1.Controls.Add(this.txtFind);
            this.groupBox1.Controls.Add(this.cmbStyle);
            this.groupBox1.Controls.Add(this.btnSaveRep);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnNewRep);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.txtReplacementName);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbHighlight);
            this.groupBox1.Controls.Add(this.lblRemoveStyle);
            this.groupBox1.Controls.Add(this.chkWildcards);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(9, 468);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1127, 175);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "פרטי החלפה   -   השהה את מצביע העכבר על שדה כלשהו לקבלת הסבר קצר";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.groupBox1.Leave += new System.EventHandler(this.groupBox1_Leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(1026, 252);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 17);
            this.label10.TabIndex = 12;
            this.label10.Text = "חפש ברשימה:";
            // 
            // fReplacements
            // 
            this.AcceptButton = this.btnExecute;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1144, 651);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.lblClearSearch);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.chkSingleGroup);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdNewList);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.clbGroups);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnUnselectAll);
            this.Controls.Add(this.btnDelRep);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fReplacements";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "החלפות";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fReplacements_FormClosing);
            this.Load += new System.EventHandler(this.fReplacements_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fReplacements_KeyUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rows in stored order, one per entry, keyed by the id in the first column. Their check
        /// marks mark the entries to run.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader find;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lblRemoveStyle;
        private System.Windows.Forms.CheckBox chkWildcards;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbHighlight;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnAddLast;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnDelRep;
        private System.Windows.Forms.Button btnSaveRep;
        private System.Windows.Forms.Button btnNewRep;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtReplacementName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbGroup;
        /// <summary>
        /// Group names from Replacing. The selection drives single-group filtering, and a group's
        /// check box checks its rows.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbGroups;
        private System.Windows.Forms.ColumnHeader highlight;
        private System.Windows.Forms.ColumnHeader group;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCodes;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdLoad;
        private System.Windows.Forms.Button cmdNewList;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveAndNew;
        private System.Windows.Forms.CheckBox chkSingleGroup;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblClearSearch;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCut;
        private System.Windows.Forms.Button btnCopy;
        #endregion
    }    
}
