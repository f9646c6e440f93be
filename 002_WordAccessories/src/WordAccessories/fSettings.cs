/*
 * Edits add-in options on two tab pages: stored paste-and-format definitions (display name, style
 * to apply, skip-first-paragraph flag and a '|'-joined list of replacement operations) and a set
 * of miscellaneous flags kept in Settings.Default. Each page loads its data when it is entered,
 * and pageEntered keeps it from reloading until the other page has been entered. Paste definitions
 * are read and written through PasteAndFormat, and the ribbon's paste list is refreshed after an
 * add, a rename or a delete. On the miscellaneous page, any change enables its save button, which
 * writes all the values at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WordAccessories.Properties;

namespace WordAccessories
{
    public partial class fSettings : Form
    {
        /// <summary>
        /// True while the editors hold a definition that is not yet stored, so saving adds it
        /// rather than updating one; set when nothing is selected and cleared once a stored
        /// definition is loaded or saved.
        /// </summary>
        bool newRecord = false;
        bool changed = false;
        /// <summary>
        /// Tab page name passed to the constructor; it is applied in Load.
        /// </summary>
        string selectTab = "";
        TabPage pageEntered; // a page loads when it is come to (Mono raises its Enter on every move of the focus inside it)

        public fSettings(string tabName = "")
        {
            InitializeComponent();
            if (tabName.Length > 0) selectTab = tabName;
        }

        private void fSettings_Load(object sender, EventArgs e)
        {
            // SelectTab(string) looks the page up by its Name, e.g. "tpPaste".
            if (selectTab.Length > 0) tabControl1.SelectTab(selectTab);
        }

        private void fSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reactivates ThisAddIn.app once this dialog has closed.
            ThisAddIn.app.Activate();
        }

        private void tpPaste_Enter(object sender, EventArgs e)
        {
            if (pageEntered == tpPaste) return;
            pageEntered = tpPaste;
            fillCmbPasteDefs();
            cmbStylesPasteTab.Items.Clear();
            // Refilled on each fresh entry, so the list matches what getStyles returns at that
            // moment.
            cmbStylesPasteTab.Items.AddRange(ThisAddIn.getStyles());
            // Picks the first stored definition, or starts a new one when none exist. The handler
            // is then called directly because setting SelectedIndex in code does not raise
            // SelectionChangeCommitted.
            if (cmbPasteDefs.Items.Count > 0) cmbPasteDefs.SelectedIndex = 0;
            else newRecord = true;
            cmbPasteDefs_SelectionChangeCommitted(null, null);
        }

        private void llAddOperation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Keeps the first five items (indices 0–4) and removes every item from index 5 on, so
            // each opening rebuilds the group menus instead of adding them again.
            for (int i = cmsOperations.Items.Count - 1; i >= 5; i--)
            {
                cmsOperations.Items.RemoveAt(i);
            }

            // Resets the path before reading, so the groups listed come from the default
            // replacements file.
            Replacing.Path = Replacing.DefaultPath;
            foreach (string s in Replacing.getGroups())
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)cmsOperations.Items.Add(s);
                // Clicks on submenu entries raise the group item's DropDownItemClicked, not the
                // strip's ItemClicked, so they are wired here.
                tsmi.DropDownItemClicked += Tsmi_DropDownItemClicked;
                foreach (string s2 in Replacing.getReplacementsIDs(s))
                {
                    tsmi.DropDownItems.Add(s2);
                }
            }
            // Opens the menu just below the link.
            cmsOperations.Show(llAddOperation, 0, llAddOperation.Height);
        }

        private void Tsmi_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
           // Forwards the click so that a replacement ID picked from a group submenu is added the
           // same way as a top-level item.
           cmsOperations_ItemClicked(sender, e);
        }

        private void llRemoveOperation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lstOperations.SelectedIndex == -1)
            {
                // There is nothing to remove, so a balloon is shown next to the link instead.
                showBalloon((Control)sender, "בחר שורה להסרה");
                return;
            }
            lstOperations.Items.RemoveAt(lstOperations.SelectedIndex);
        }

        private void cmsOperations_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Duplicates are ignored. A lone empty row is replaced rather than kept: a definition
            // whose operations string is "" loads as one row "", because "".Split('|') gives [""].
            if (lstOperations.Items.Contains(e.ClickedItem.Text)) return;
            if (lstOperations.Items.Count == 1 && (string)lstOperations.Items[0] == "") lstOperations.Items[0] = e.ClickedItem.Text;
            else lstOperations.Items.Add(e.ClickedItem.Text);
        }

        private void btnNewPasteDef_Click(object sender, EventArgs e)
        {
            // Clearing the selection and running the handler resets every editor and puts the form
            // into new-record mode.
            cmbPasteDefs.SelectedItem = null;
            cmbPasteDefs_SelectionChangeCommitted(null, null);
            txtPasteDefName.Select();
        }

        private void btnRemovePasteDef_Click(object sender, EventArgs e)
        {
            if (cmbPasteDefs.SelectedItem == null) return;
            if (!ThisAddIn.showMessageQuestion("למחוק הגדרה נוכחית?")) return;
            // Removes the definition whose ID is the displayed name.
            PasteAndFormat.remove(cmbPasteDefs.Text);
            showBalloon(btnRemovePasteDef, "נמחק!");
            fillCmbPasteDefs();
            // After the refill nothing is selected, so the handler clears the editors and sets
            // newRecord.
            cmbPasteDefs_SelectionChangeCommitted(null, null);
            Globals.Ribbons.RibbonWA.updatePasteStyles();
        }

        private void cmbPasteDefs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbPasteDefs.SelectedItem == null)
            {
                txtPasteDefName.Text = string.Empty;
                cmbStylesPasteTab.SelectedItem = null;
                chkSkipFirstPara.Checked = false;
                lstOperations.Items.Clear();
                newRecord = true;
                return;
            }

            PasteFormatDef pfd = PasteAndFormat.getPasteFormatDefByID(cmbPasteDefs.Text);
            // An ID that is not found leaves the editors and newRecord as they were.
            if (pfd == null) return;
            txtPasteDefName.Text = cmbPasteDefs.Text;
            cmbStylesPasteTab.SelectedItem = (pfd.applyStyle.Length > 0 ? pfd.applyStyle : null);
            chkSkipFirstPara.Checked = pfd.skipFirstPara;
            fillOperations();
            newRecord = false;
        }

        private void btnSavePasteDef_Click(object sender, EventArgs e)
        {
            // There is nothing to save when no stored definition is selected and the form is not
            // in new-record mode.
            if (cmbPasteDefs.SelectedIndex == -1 && newRecord == false) return;

            if (txtPasteDefName.Text == string.Empty)
            {
                ThisAddIn.showMessageOKOnly("עליך לספק שם תצוגה!");
                return;
            }

            // Renaming a stored definition asks what to do. Yes renames it, No saves the edits as
            // an additional definition, and Cancel saves nothing.
            if (!newRecord && txtPasteDefName.Text != cmbPasteDefs.Text)
            {
                string msg = "האם ברצונך להחליף את ההגדרה '" + cmbPasteDefs.Text + "'?\r\r\tכן- החלפה\r\tלא- שמירה כהגדרה נוספת\r\tביטול- לא לשמור";
                DialogResult res = ThisAddIn.showMessage(msg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (res == DialogResult.Cancel) return;
                if (res == DialogResult.No) newRecord = true;
            }

            // The new name clashes with a stored one. Agreeing to overwrite turns the save into an
            // update of that definition by selecting it.
            if (newRecord && cmbPasteDefs.Items.Contains(txtPasteDefName.Text))
            {
                if (ThisAddIn.showMessageQuestion("קיימת הגדרה בשם זה, לדרוס?"))
                {
                    newRecord = false;
                    cmbPasteDefs.SelectedItem = txtPasteDefName.Text; // the one overwritten
                }
                else return;
            }

            // Joins the rows with '|', e.g. rows "A","B" give "A|B"; fillOperations splits them
            // back.
            string operations = "";
            foreach (string s in lstOperations.Items)
            {
                if (operations.Length > 0) operations += "|";
                operations += s;
            }

            PasteFormatDef pfd = new PasteFormatDef(txtPasteDefName.Text, (string)cmbStylesPasteTab.SelectedItem, operations, chkSkipFirstPara.Checked);
            if (newRecord)
            {
                PasteAndFormat.add(pfd);
                Globals.Ribbons.RibbonWA.updatePasteStyles();
            }
            else
            {
                // An unchanged name updates in place with an empty second argument. Otherwise
                // pfd.id keeps the old name, the new name is passed, and the ribbon is refreshed
                // because the displayed name changed.
                if (txtPasteDefName.Text == cmbPasteDefs.Text || cmbPasteDefs.SelectedItem == null)
                    PasteAndFormat.update(pfd, "");
                else
                {
                    pfd.id = cmbPasteDefs.Text;
                    PasteAndFormat.update(pfd, txtPasteDefName.Text);
                    Globals.Ribbons.RibbonWA.updatePasteStyles();
                }
            }
            // Refills the combo and reselects by name, so it shows the definition just saved.
            fillCmbPasteDefs();
            cmbPasteDefs.SelectedItem = txtPasteDefName.Text;
            cmbPasteDefs.Select();
            newRecord = false;
            showBalloon(sender as Control, "נשמר!");
        }

        private void fillCmbPasteDefs()
        {
            cmbPasteDefs.Items.Clear();
            cmbPasteDefs.Items.AddRange(PasteAndFormat.getPasteFormatIDs());
        }

        private void fillOperations()
        {
            // With no selection, the list keeps its current rows.
            if (cmbPasteDefs.SelectedIndex == -1) return;
            PasteFormatDef pfd = PasteAndFormat.getPasteFormatDefByID(cmbPasteDefs.Text);
            lstOperations.Items.Clear();
            // E.g. "A|B" gives two rows.
            lstOperations.Items.AddRange(pfd.operations.Split('|'));
        }

        private void lblRemoveStylePD_Click(object sender, EventArgs e)
        {
            cmbStylesPasteTab.SelectedItem = null;
        }

        private void tpNikud_Enter(object sender, EventArgs e)
        {
            if (pageEntered == tpNikud) return;
            pageEntered = tpNikud;
            // Each assignment can raise a CheckedChanged or ValueChanged handler that enables the
            // save button. It is disabled at the end, so loading alone does not count as a change.
            chkRafeReplaceDagesh.Checked = Settings.Default.rafeReplaceDagesh;
            nudSkipIfSmaller.Value = Settings.Default.imudSkipIfSmaller;
            cmbSkipIfAlignment.SelectedIndex = Settings.Default.imudSkipIfAlignment;
            chkPossibilityMistake.Checked = Settings.Default.markPossibilityMistake;
            chkRemoveBlankRows.Checked = Settings.Default.removeBlankRows;
            chkSplitInSectionEnd.Checked = Settings.Default.splitInSectionEnd;
            btnSaveDefs.Enabled = false;
        }

        private void btnSaveDefs_Click(object sender, EventArgs e)
        {
            Settings.Default.rafeReplaceDagesh = chkRafeReplaceDagesh.Checked;
            Settings.Default.imudSkipIfSmaller = (int)nudSkipIfSmaller.Value;
            // With no selection (-1), the stored index is left unchanged.
            if (cmbSkipIfAlignment.SelectedIndex >= 0)
                Settings.Default.imudSkipIfAlignment = cmbSkipIfAlignment.SelectedIndex;
            Settings.Default.markPossibilityMistake = chkPossibilityMistake.Checked;
            Settings.Default.removeBlankRows = chkRemoveBlankRows.Checked;
            Settings.Default.splitInSectionEnd = chkSplitInSectionEnd.Checked;
            // Persists the user settings so they outlast this session.
            Settings.Default.Save();
            btnSaveDefs.Enabled = false;
        }

        private void chkRafeReplaceDagesh_CheckedChanged(object sender, EventArgs e)
        {
            btnSaveDefs.Enabled = true;
        }

        private void nudSkipIfSmaller_ValueChanged(object sender, EventArgs e)
        {
            btnSaveDefs.Enabled = true;
        }

        private void cmbSkipIfAlignment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnSaveDefs.Enabled = true;
        }

        private void chkPossibilityMistake_CheckedChanged(object sender, EventArgs e)
        {
            btnSaveDefs.Enabled = true;
        }

        private void linkLabelOcrMistakes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the default replacements folder with the shell's default handler.
            Process.Start(Replacing.DefaultFolder);
        }

        /// <summary>
        /// Shared by both checkboxes in the column group.
        /// </summary>
        private void chkFindBlankAlsoEnd_CheckedChanged(object sender, EventArgs e)
        {
            btnSaveDefs.Enabled = true;
        }

        private void showBalloon(Control ctl, string txt)
        {
            // Shows the text for 3000 ms at offset (-10, -10) relative to the control.
            toolTip1.Show(txt, ctl, -10, -10, 3000);
        }
    }
}
