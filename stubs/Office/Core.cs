// Stand-in for Office core types (Microsoft.Office.Core), written for this project: Office can't run here.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    /// <summary>An add-in object that gives Office its Ribbon XML.</summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string ribbonID);
    }

    /// <summary>The loaded ribbon, as handed to the onLoad callback.</summary>
    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }

    /// <summary>The control handed to a Ribbon XML callback.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
        object Context { get; }
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }

    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public class DocumentProperty
    {
        public DocumentProperty(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public object Value { get; set; }
    }

    public class DocumentProperties
    {
        private readonly Dictionary<string, DocumentProperty> properties = new Dictionary<string, DocumentProperty>();

        /// <summary>The property of that name, created on first use.</summary>
        public DocumentProperty this[string name]
        {
            get
            {
                if (!properties.TryGetValue(name, out DocumentProperty p))
                {
                    p = new DocumentProperty(name);
                    properties.Add(name, p);
                }
                return p;
            }
        }
    }
}
