/*
 * Task-pane control that runs a Search over the active document, lists a short text of each result
 * and selects that result in the document when its list item is clicked. Results are kept as story
 * type and start and end positions, and are turned back into Word ranges each time they are shown
 * or selected.
 */
using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public partial class UCSearch : UserControl
    {
        /// <summary>
        /// The last search run; list item i is its result i, as each result adds one item.
        /// </summary>
        Search search;

        public UCSearch()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            lstResults.Items.Clear();
            search = new Search();
            search.search(textBox1.Text, ThisAddIn.app.ActiveDocument);
            if (search.results == null) return; // malformed query: search gave its message
            foreach (Search.result r in search.results)
            {
                // Line and paragraph breaks become spaces so each result shows on one list line.
                string text = getResultRange(r).Text.Replace('\r', ' ').Replace('\n', ' ').Replace('\v', ' ');
                lstResults.Items.Add(text.Length > 60 ? text.Substring(0, 60) + "..." : text);
            }
            if (search.results.Count == 0)
                lstResults.Items.Add("לא נמצאו תוצאות");
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from reaching the text box after it starts the search.
                e.SuppressKeyPress = true;
                btnSearch_Click(sender, e);
            }
        }

        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also skips the "no results" item, which sits at index 0 when the result count is 0.
            if (lstResults.SelectedIndex < 0 || lstResults.SelectedIndex >= search.results.Count)
                return;
            getResultRange(search.results[lstResults.SelectedIndex]).Select();
        }

        private Word.Range getResultRange(Search.result r)
        {
            // Start and End are positions within that story, so the range must come from the
            // result's own story, not the main text.
            Word.Range range = ThisAddIn.app.ActiveDocument.StoryRanges[(Word.WdStoryType)r.Story];
            range.SetRange(r.Start, r.End);
            return range;
        }
    }
}
