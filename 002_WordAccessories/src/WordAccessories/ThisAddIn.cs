using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public partial class ThisAddIn
    {
        public static Word.Application app;

        /// <summary>The add-in's data folder in the user's AppData.</summary>
        public static readonly string myAppData =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordAccessories");

        const string caption = "עזרים לוורד";

        static Dictionary<Word.Window, Microsoft.Office.Tools.CustomTaskPane> searchPanes =
            new Dictionary<Word.Window, Microsoft.Office.Tools.CustomTaskPane>();
        static Dictionary<Word.Window, Microsoft.Office.Tools.CustomTaskPane> wideLettersPanes =
            new Dictionary<Word.Window, Microsoft.Office.Tools.CustomTaskPane>();

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            app = this.Application;
            Directory.CreateDirectory(myAppData);
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        public static void undoRecordStart(string text)
        {
            if (app.Documents.Count > 0)
                app.UndoRecord.StartCustomRecord(text);
        }

        public static void UndoRecordEnd(string text)
        {
            if (app.Documents.Count > 0)
                app.UndoRecord.EndCustomRecord();
        }

        /// <summary>
        /// The range to work on: the selection when text is selected, else the whole document.
        /// </summary>
        /// <param name="allStories">Matters only when nothing is selected. false (what every caller passes):
        /// the main text. true: the whole story the cursor is in (e.g. all the footnotes), as a single
        /// range can't hold more than one story.</param>
        public static Word.Range getRange(bool allStories = false)
        {
            if (app.Selection.Type == Word.WdSelectionType.wdSelectionNormal)
                return app.Selection.Range;

            return allStories ? app.ActiveDocument.StoryRanges[app.Selection.StoryType] : app.ActiveDocument.Content;
        }

        /// <summary>
        /// The ranges to work on: the selection when text is selected, else the whole document.
        /// </summary>
        /// <param name="allStories">Matters only when nothing is selected. true (RemoveHighlights): every story
        /// of the document - main text, footnotes, endnotes, headers, footers... false (Replacing): the main text only.</param>
        public static List<Word.Range> getRanges(bool allStories)
        {
            List<Word.Range> ranges = new List<Word.Range>();

            if (app.Selection.Type == Word.WdSelectionType.wdSelectionNormal)
                ranges.Add(app.Selection.Range);
            else if (!allStories)
                ranges.Add(app.ActiveDocument.Content);
            else
            {
                foreach (Word.Range story in app.ActiveDocument.StoryRanges)
                {
                    for (Word.Range r = story; r != null; r = r.NextStoryRange)
                        ranges.Add(r);
                }
            }

            return ranges;
        }

        public static bool isStyleExist(string name)
        {
            foreach (Word.Style s in app.ActiveDocument.Styles)
            {
                if (s.NameLocal == name) return true;
            }
            return false;
        }

        /// <summary>
        /// The document's style by that name. When it is missing: created with that type if create, else null.
        /// </summary>
        public static Word.Style getStyle(string name, bool create, Word.WdStyleType type)
        {
            if (isStyleExist(name))
                return app.ActiveDocument.Styles[name];

            return create ? app.ActiveDocument.Styles.Add(name, type) : null;
        }

        /// <summary>The names of the document's styles, for combo boxes.</summary>
        public static string[] getStyles()
        {
            List<string> names = new List<string>();

            foreach (Word.Style s in app.ActiveDocument.Styles)
                names.Add(s.NameLocal);

            return names.ToArray();
        }

        public static DialogResult showMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        public static bool showMessageQuestion(string text)
        {
            return showMessage(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void showMessageOKOnly(string text)
        {
            showMessage(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void showError(string where, Exception e, bool show = true)
        {
            writeToLog(where + ": " + e.ToString());

            if (show)
                showMessage("אירעה שגיאה (" + where + "):\r" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void writeToLog(string text)
        {
            File.AppendAllText(Path.Combine(myAppData, "log.txt"), DateTime.Now + "\t" + text + Environment.NewLine);
        }

        /// <summary>The window's topic search pane, created the first time.</summary>
        public static Microsoft.Office.Tools.CustomTaskPane getSearchPane(Word.Window window)
        {
            if (!searchPanes.ContainsKey(window))
                searchPanes[window] = Globals.ThisAddIn.CustomTaskPanes.Add(new UCSearch(), "חיפוש נושא", window);

            return searchPanes[window];
        }

        /// <summary>The window's wide letters pane, created the first time.</summary>
        public static Microsoft.Office.Tools.CustomTaskPane getWideLettersPane(Word.Window window)
        {
            if (!wideLettersPanes.ContainsKey(window))
                wideLettersPanes[window] = Globals.ThisAddIn.CustomTaskPanes.Add(new UCWideLetters(), "אותיות רחבות", window);

            return wideLettersPanes[window];
        }

        public static void styleRefShow()
        {
            new fHeaderField(false).ShowDialog();
        }

        public static void pageNumShow()
        {
            new fHeaderField(true).ShowDialog();
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
