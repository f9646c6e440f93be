using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WordHost;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    /// <summary>Both add-ins start once per run (Globals accepts them once): one host for all tests.</summary>
    public class HostFixture
    {
        public readonly Host Host = new Host();
    }

    [CollectionDefinition("Word")]
    public class WordCollection : ICollectionFixture<HostFixture> { }

    [Collection("Word")]
    public abstract class WordTest
    {
        protected readonly Host H;
        protected Word.Application App => H.App;

        protected WordTest(HostFixture fixture) { H = fixture.Host; }

        /// <summary>A new document, a line a paragraph (the host's directives apply).</summary>
        protected Word.Document Open(params string[] lines) => H.Open(lines);

        protected string Text(Word.Document doc) => doc.Content.Text;

        protected void Select(Word.Document doc, string text, int occurrence = 1)
        {
            int at = -1;
            // Each search starts one past the last hit, so for "אא" with occurrence 2 the searches
            // start at 0, then 1.
            for (int i = 0; i < occurrence; i++) at = doc.Content.Text.IndexOf(text, at + 1, StringComparison.Ordinal);
            doc.Range(at, at + text.Length).Select();
        }

        protected void Press(string name, string value = null) => H.Press(name, value);

        /// <summary>
        /// Presses a control; each window it opens (a dialog or a message box) is handed in turn to the next answer,
        /// which fills it and presses its button. Returns the texts of the windows answered.
        /// </summary>
        protected List<string> PressAnswering(string name, params Action<Form>[] answers) => Answering(() => Press(name), answers);

        protected List<string> Answering(Action act, params Action<Form>[] answers)
        {
            // Windows already open are marked as seen, so only the ones the press opens get
            // answered.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var texts = new List<string>();
            int next = 0;
            // The Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // own loop, so it reaches windows the press shows modally.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !seen.Contains(x) && x.Visible);
                // Windows beyond the answers are left alone; fewer windows than answers fails the
                // assert after the press.
                if (f == null || next >= answers.Length) return;
                seen.Add(f);
                // The title, then each label's text, joined by "|".
                texts.Add(f.Text + "|" + string.Join("|", All(f).OfType<Label>().Select(l => l.Text)));
                answers[next++](f);
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.Equal(answers.Length, next);
            return texts;
        }

        /// <summary>Presses the button of a message box or dialog that closes it with this result.</summary>
        protected static Action<Form> Click(DialogResult result) => f =>
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == result);
            if (b != null) b.PerformClick();
            else { f.DialogResult = result; f.Close(); }
        };

        protected static readonly Action<Form> Yes = Click(DialogResult.Yes), No = Click(DialogResult.No), OK = Click(DialogResult.OK);

        /// <summary>A message box's text: Mono's message box draws it, and keeps it in a field rather than a Label.</summary>
        protected static string MessageText(Form f) =>
            (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f);

        /// <summary>Gives the control the focus, as a click on it does.</summary>
        protected static T Focused<T>(T c) where T : Control { c.Select(); return c; }

        /// <summary>
        /// Depth-first, each parent before its children; the control itself is not included.
        /// </summary>
        protected static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// First throws when nothing matches, which fails the test.
        /// </summary>
        protected static T Find<T>(Control c, string name) where T : Control => All(c).OfType<T>().First(x => x.Name == name);
    }
}
