// Stand-in for the VSTO ribbon (Microsoft.Office.Tools.Ribbon), written for this project: VSTO can't run here.
// The Perform... methods let a host press a control as a user of Word would.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : System.EventArgs
    {
        public RibbonControlEventArgs(RibbonComponent control)
        {
            Control = control;
        }

        public RibbonComponent Control { get; }
    }

    public class RibbonUIEventArgs : System.EventArgs
    {
    }

    /// <summary>A ribbon made by the designer: what an add-in gives Office from CreateRibbonObjects.</summary>
    public interface IRibbonExtension
    {
        string RibbonType { get; }
    }

    /// <summary>The items of a tab, group or menu; adding one makes the owner its parent.</summary>
    public class RibbonComponentCollection<T> : Collection<T> where T : RibbonComponent
    {
        private readonly RibbonComponent owner;

        internal RibbonComponentCollection(RibbonComponent owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.Parent = null;
            base.ClearItems();
        }
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }

        public object Tag { get; set; }

        public RibbonComponent Parent { get; internal set; }

        // No layout engine: the ribbon is never drawn.
        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }

        public void PerformLayout() { }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonTab()
        {
            Groups = new RibbonComponentCollection<RibbonGroup>(this);
        }

        public IList<RibbonGroup> Groups { get; }

        public string Label { get; set; }

        public string KeyTip { get; set; }
    }

    public class RibbonGroup : RibbonComponent
    {
        public RibbonGroup()
        {
            Items = new RibbonComponentCollection<RibbonControl>(this);
        }

        public IList<RibbonControl> Items { get; }

        public string Label { get; set; }

        public RibbonDialogLauncher DialogLauncher { get; set; }

        public event RibbonControlEventHandler DialogLauncherClick;

        /// <summary>Host: press the group's dialog launcher.</summary>
        public void PerformDialogLauncherClick()
        {
            DialogLauncherClick?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonDialogLauncher : RibbonComponent
    {
        public string ScreenTip { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
        public string Label { get; set; }

        public System.Drawing.Image Image { get; set; }

        public string OfficeImageId { get; set; }

        public bool ShowImage { get; set; }

        public bool ShowLabel { get; set; } = true;

        public RibbonControlSize ControlSize { get; set; } = RibbonControlSize.RibbonControlSizeRegular;

        public string KeyTip { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>Host: press the button.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonCheckBox : RibbonControl
    {
        public string Label { get; set; }

        public bool Checked { get; set; }

        public string KeyTip { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>Host: click the check box: it toggles, then Click is raised.</summary>
        public void PerformClick()
        {
            Checked = !Checked;
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
        public string Label { get; set; }
    }

    public class RibbonDropDown : RibbonControl
    {
        public RibbonDropDown()
        {
            Items = new RibbonComponentCollection<RibbonDropDownItem>(this);
        }

        public IList<RibbonDropDownItem> Items { get; }

        /// <summary>As in Word, the first item is selected until another is chosen.</summary>
        public int SelectedItemIndex { get; set; }

        public RibbonDropDownItem SelectedItem
        {
            get { return SelectedItemIndex >= 0 && SelectedItemIndex < Items.Count ? Items[SelectedItemIndex] : null; }
            set { SelectedItemIndex = Items.IndexOf(value); }
        }

        public string Label { get; set; }

        public bool ShowLabel { get; set; } = true;

        public string SizeString { get; set; }

        public string KeyTip { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public event RibbonControlEventHandler SelectionChanged;

        /// <summary>Host: choose the item at index in the drop-down.</summary>
        public void PerformSelect(int index)
        {
            // The index is stored unchecked. An index outside Items makes SelectedItem read null,
            // where a user in Word can only pick a listed item.
            SelectedItemIndex = index;
            SelectionChanged?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonEditBox : RibbonControl
    {
        public string Label { get; set; }

        public string Text { get; set; }

        public bool ShowLabel { get; set; } = true;

        public string SizeString { get; set; }

        public string ScreenTip { get; set; }

        public event RibbonControlEventHandler TextChanged;

        /// <summary>Host: type text into the box and leave it.</summary>
        public void PerformTextChange(string text)
        {
            Text = text;
            TextChanged?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonMenu : RibbonControl
    {
        public RibbonMenu()
        {
            Items = new RibbonComponentCollection<RibbonControl>(this);
        }

        /// <summary>The menu's controls; a Dynamic menu may change them at run time.</summary>
        public IList<RibbonControl> Items { get; }

        public bool Dynamic { get; set; }

        public RibbonControlSize ItemSize { get; set; } = RibbonControlSize.RibbonControlSizeRegular;

        public string Label { get; set; }

        public System.Drawing.Image Image { get; set; }

        public string OfficeImageId { get; set; }

        public bool ShowImage { get; set; }

        public string KeyTip { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }
    }

    public class RibbonSeparator : RibbonControl
    {
    }

    public class RibbonButtonGroup : RibbonControl
    {
        public RibbonButtonGroup()
        {
            Items = new RibbonComponentCollection<RibbonControl>(this);
        }

        public IList<RibbonControl> Items { get; }
    }

    /// <summary>Makes the ribbon controls, and knows the ribbons made with it.</summary>
    public class RibbonFactory
    {
        internal readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonDialogLauncher CreateRibbonDialogLauncher() { return new RibbonDialogLauncher(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }

        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }

        public RibbonDropDown CreateRibbonDropDown() { return new RibbonDropDown(); }

        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }

        public RibbonEditBox CreateRibbonEditBox() { return new RibbonEditBox(); }

        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }

        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }

        public RibbonButtonGroup CreateRibbonButtonGroup() { return new RibbonButtonGroup(); }
    }

    /// <summary>Base of a ribbon made in the designer.</summary>
    public class RibbonBase : System.ComponentModel.Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
            factory.ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }

        public IList<RibbonTab> Tabs { get; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public event RibbonUIEventHandler Load;

        /// <summary>
        /// Empty, like the component methods above. In VSTO the designer's code wraps its building
        /// of tabs and groups in these calls to hold layout back. Here nothing is laid out, so the
        /// calls have no effect.
        /// </summary>
        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }

        public void PerformLayout() { }

        /// <summary>Host: the ribbon has been loaded into Word.</summary>
        public void PerformLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    /// <summary>Base of the add-in's generated collection of its ribbons (Globals.Ribbons).</summary>
    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>The ribbon of that type made with the same factory, or null.</summary>
        protected T GetRibbon<T>()
        {
            return factory.ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
