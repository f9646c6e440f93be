/*
 * A Windows Forms label that toggles a selected state on each mouse click and shows that state
 * through its background color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WordAccessories
{
    class SelectableLable : Label
    {
        bool selected;

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                this.selected = value;
                if (this.selected)
                {
                    this.BackColor = Color.CadetBlue;
                }
                else
                {
                    // Deselecting restores the parent's background, but only when the label has a
                    // parent.
                    if (this.Parent != null) this.BackColor = this.Parent.BackColor;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Selected = !Selected;
        }
    }
}
