using System;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

namespace WAHeader
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Static, so static helpers and the ribbon can reach Word. It is null until Startup has
        /// run.
        /// </summary>
        public static Word.Application app;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            app = this.Application;
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Word calls this to obtain the Ribbon XML provider; no designer ribbons are used.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new RibbonHeader();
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
