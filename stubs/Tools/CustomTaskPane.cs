// Stand-in for VSTO's custom task panes (Microsoft.Office.Tools), written for this project: VSTO can't run here.
// A visible pane shows its control in a window of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public int Count => panes.Count;

        public CustomTaskPane this[int index] => panes[index];

        public bool Remove(CustomTaskPane customTaskPane)
        {
            customTaskPane.Dispose();
            return panes.Remove(customTaskPane);
        }

        public void Dispose()
        {
            foreach (CustomTaskPane pane in panes) pane.Dispose();
            panes.Clear();
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => panes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => panes.GetEnumerator();
    }

    public class CustomTaskPane : IDisposable
    {
        private bool visible;
        private int width;

        internal CustomTaskPane(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
            width = control.Width;
        }

        public UserControl Control { get; }

        public string Title { get; }

        /// <summary>The Word window the pane belongs to.</summary>
        public object Window { get; }

        /// <summary>Host: the window that shows the pane while it is visible, otherwise null.</summary>
        public Form Form { get; private set; }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                // Any width is accepted here. VSTO throws when the pane is docked at the top or
                // bottom, and this stub has no docking.
                if (Form != null) Form.ClientSize = new System.Drawing.Size(width, Form.ClientSize.Height);
            }
        }

        /// <summary>True shows the control in a window of its own; false closes that window (the control is kept).</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value == visible) return;
                visible = value;
                if (visible)
                {
                    createForm();
                    Form.Show();
                }
                else Form.Close();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        private void createForm()
        {
            Form = new Form
            {
                Text = Title,
                ClientSize = new System.Drawing.Size(width, Control.Height),
                ShowInTaskbar = false
            };
            Control.Dock = DockStyle.Fill;
            Form.Controls.Add(Control);
            // A user closing the window hides the pane, as in Word; it can be shown again.
            Form.FormClosed += (s, e) =>
            {
                Form.Controls.Remove(Control);
                Form = null;
                if (!visible) return;
                visible = false;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public void Dispose()
        {
            if (Form != null)
            {
                visible = false;
                Form.Close();
            }
            Control.Dispose();
        }
    }
}
