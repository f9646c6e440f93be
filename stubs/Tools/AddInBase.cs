// Stand-in for the VSTO add-in runtime (Microsoft.Office.Tools), written for this project: VSTO can't run here.
using System;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.Office.Tools
{
    /// <summary>Makes the objects an add-in of one Office application uses.</summary>
    public class Factory
    {
        private RibbonFactory ribbonFactory;

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory ?? (ribbonFactory = new RibbonFactory());
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider,
            string primaryCookie, string identifier, object containerComponent)
        {
            return new CustomTaskPaneCollection();
        }
    }

    /// <summary>Base of an add-in's ThisAddIn. The host starts it through IEntryPoint, as VSTO does.</summary>
    public class AddInBase : System.ComponentModel.Component, IEntryPoint
    {
        private readonly IServiceProvider serviceProvider;
        private Microsoft.Office.Core.IRibbonExtensibility ribbonExtensibility;
        private IRibbonExtension[] ribbonObjects;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The host's object of that type (e.g. Word's Application), from the host's service provider.</summary>
        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)serviceProvider.GetService(type);
        }

        protected virtual void Initialize() { }

        protected virtual void InitializeDataBindings() { }

        protected virtual void FinishInitialization() { }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[0];
        }

        /// <summary>Host: the add-in's Ribbon XML object (made once), or null.</summary>
        public Microsoft.Office.Core.IRibbonExtensibility GetRibbonExtensibilityObject()
        {
            return ribbonExtensibility ?? (ribbonExtensibility = CreateRibbonExtensibilityObject());
        }

        /// <summary>Host: the add-in's designer ribbons (made once).</summary>
        public IRibbonExtension[] GetRibbonObjects()
        {
            return ribbonObjects ?? (ribbonObjects = CreateRibbonObjects());
        }

        void IEntryPoint.Initialize() { Initialize(); }

        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }

        void IEntryPoint.FinishInitialization() { FinishInitialization(); }

        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }
}
