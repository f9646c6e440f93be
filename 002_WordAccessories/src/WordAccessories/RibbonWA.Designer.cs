using Microsoft.Office.Tools.Ribbon;

namespace WordAccessories
{
    partial class RibbonWA : RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public RibbonWA()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            RibbonDialogLauncher ribbonDialogLauncherImpl1 = this.Factory.CreateRibbonDialogLauncher();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonWA));
            RibbonDialogLauncher ribbonDialogLauncherImpl2 = this.Factory.CreateRibbonDialogLauncher();
            RibbonDropDownItem ribbonDropDownItemImpl1 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl2 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl3 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl4 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl5 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl6 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl7 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl8 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl9 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl10 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl11 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl12 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl13 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl14 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl15 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl16 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl17 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl18 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl19 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl20 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl21 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl22 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl23 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl24 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl25 = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem ribbonDropDownItemImpl26 = this.Factory.CreateRibbonDropDownItem();
            RibbonDialogLauncher ribbonDialogLauncherImpl3 = this.Factory.CreateRibbonDialogLauncher();
            this.tabWA = this.Factory.CreateRibbonTab();
            this.grpNikud = this.Factory.CreateRibbonGroup();
            this.qamats = this.Factory.CreateRibbonButton();
            this.hatafQamats = this.Factory.CreateRibbonButton();
            this.removeNikud = this.Factory.CreateRibbonButton();
            this.patah = this.Factory.CreateRibbonButton();
            this.hatafPatah = this.Factory.CreateRibbonButton();
            this.btnUndo = this.Factory.CreateRibbonButton();
            this.segol = this.Factory.CreateRibbonButton();
            this.hatafSegol = this.Factory.CreateRibbonButton();
            this.btnGoBack = this.Factory.CreateRibbonButton();
            this.qubuts = this.Factory.CreateRibbonButton();
            this.shuruq = this.Factory.CreateRibbonButton();
            this.btnGoFrwrd = this.Factory.CreateRibbonButton();
            this.holam = this.Factory.CreateRibbonButton();
            this.holamHaserVav = this.Factory.CreateRibbonButton();
            this.btnGoNextNotMenukad = this.Factory.CreateRibbonButton();
            this.tsere = this.Factory.CreateRibbonButton();
            this.hiriq = this.Factory.CreateRibbonButton();
            this.shva = this.Factory.CreateRibbonButton();
            this.shindot = this.Factory.CreateRibbonButton();
            this.sindot = this.Factory.CreateRibbonButton();
            this.meteg = this.Factory.CreateRibbonButton();
            this.dagesh = this.Factory.CreateRibbonButton();
            this.rafe = this.Factory.CreateRibbonButton();
            this.maqaf = this.Factory.CreateRibbonButton();
            this.grpImud = this.Factory.CreateRibbonGroup();
            this.btnFirstWord = this.Factory.CreateRibbonButton();
            this.btnLastLine = this.Factory.CreateRibbonButton();
            this.mnuCancelImud = this.Factory.CreateRibbonMenu();
            this.btnCancelFW = this.Factory.CreateRibbonButton();
            this.btnCancelLLC = this.Factory.CreateRibbonButton();
            this.separator5 = this.Factory.CreateRibbonSeparator();
            this.ddFormatItem = this.Factory.CreateRibbonDropDown();
            this.buttonGroup1 = this.Factory.CreateRibbonButtonGroup();
            this.btnPlus = this.Factory.CreateRibbonButton();
            this.btnMinus = this.Factory.CreateRibbonButton();
            this.btnFormatingDialog = this.Factory.CreateRibbonButton();
            this.mnuPic = this.Factory.CreateRibbonMenu();
            this.btnPicColumn = this.Factory.CreateRibbonButton();
            this.btnPicPage = this.Factory.CreateRibbonButton();
            this.btnPicSplit = this.Factory.CreateRibbonButton();
            this.menu1 = this.Factory.CreateRibbonMenu();
            this.button1 = this.Factory.CreateRibbonButton();
            this.btnFixTabs = this.Factory.CreateRibbonButton();
            this.btnWideLetters = this.Factory.CreateRibbonButton();
            this.mnuBalanceColumns = this.Factory.CreateRibbonMenu();
            this.btnBalanceColumns = this.Factory.CreateRibbonButton();
            this.btnBalanceColumnsThisPage = this.Factory.CreateRibbonButton();
            this.grpLines = this.Factory.CreateRibbonGroup();
            this.ddLinesNum = this.Factory.CreateRibbonDropDown();
            this.ddNumeration = this.Factory.CreateRibbonDropDown();
            this.btnLines = this.Factory.CreateRibbonButton();
            this.ddLeader = this.Factory.CreateRibbonDropDown();
            this.ebSign = this.Factory.CreateRibbonEditBox();
            this.btn1Line = this.Factory.CreateRibbonButton();
            this.grpRef = this.Factory.CreateRibbonGroup();
            this.btnBookmark = this.Factory.CreateRibbonButton();
            this.btnRef = this.Factory.CreateRibbonButton();
            this.btnHyperlink = this.Factory.CreateRibbonButton();
            this.grpMiscellaneous = this.Factory.CreateRibbonGroup();
            this.mnuPasteAndFormat = this.Factory.CreateRibbonMenu();
            this.btnNoStyle = this.Factory.CreateRibbonButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.btnPasteDefineS = this.Factory.CreateRibbonButton();
            this.mnuReplace = this.Factory.CreateRibbonMenu();
            this.btnReplacements = this.Factory.CreateRibbonButton();
            this.mnuImportMistakes = this.Factory.CreateRibbonMenu();
            this.btnAllImportMistakes = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.btnRemoveCrLf = this.Factory.CreateRibbonButton();
            this.btnRemoveSpaces = this.Factory.CreateRibbonButton();
            this.btnCommas = this.Factory.CreateRibbonButton();
            this.btnEng2Heb = this.Factory.CreateRibbonButton();
            this.btnOCR = this.Factory.CreateRibbonButton();
            this.mnuParentheses = this.Factory.CreateRibbonMenu();
            this.btnParenthesesAll = this.Factory.CreateRibbonButton();
            this.separator6 = this.Factory.CreateRibbonSeparator();
            this.btnParenthesesRound = this.Factory.CreateRibbonButton();
            this.btnParenthesesSquare = this.Factory.CreateRibbonButton();
            this.btnPisuk = this.Factory.CreateRibbonButton();
            this.btnMissParentheses = this.Factory.CreateRibbonButton();
            this.btnReverseHeb = this.Factory.CreateRibbonButton();
            this.mnuFindHighlight = this.Factory.CreateRibbonMenu();
            this.button9 = this.Factory.CreateRibbonButton();
            this.separator11 = this.Factory.CreateRibbonSeparator();
            this.button10 = this.Factory.CreateRibbonButton();
            this.button11 = this.Factory.CreateRibbonButton();
            this.button12 = this.Factory.CreateRibbonButton();
            this.button13 = this.Factory.CreateRibbonButton();
            this.button14 = this.Factory.CreateRibbonButton();
            this.button15 = this.Factory.CreateRibbonButton();
            this.separator9 = this.Factory.CreateRibbonSeparator();
            this.mnuRemoveHighlights = this.Factory.CreateRibbonMenu();
            this.button2 = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.button3 = this.Factory.CreateRibbonButton();
            this.button4 = this.Factory.CreateRibbonButton();
            this.button5 = this.Factory.CreateRibbonButton();
            this.button6 = this.Factory.CreateRibbonButton();
            this.button7 = this.Factory.CreateRibbonButton();
            this.button8 = this.Factory.CreateRibbonButton();
            this.btnAutoCorrect = this.Factory.CreateRibbonButton();
            this.mnuTOC = this.Factory.CreateRibbonMenu();
            this.btnAddTC = this.Factory.CreateRibbonButton();
            this.separator8 = this.Factory.CreateRibbonSeparator();
            this.btnTOC = this.Factory.CreateRibbonButton();
            this.btnTOCNewDoc = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.chkTOCDialog = this.Factory.CreateRibbonCheckBox();
            this.btnShowHide = this.Factory.CreateRibbonButton();
            this.separator7 = this.Factory.CreateRibbonSeparator();
            this.btnSearch = this.Factory.CreateRibbonButton();
            this.grpHelp = this.Factory.CreateRibbonGroup();
            this.btnHelp = this.Factory.CreateRibbonButton();
            this.btnAbout = this.Factory.CreateRibbonButton();
            this.tabWA.SuspendLayout();
            this.grpNikud.SuspendLayout();
            this.grpImud.SuspendLayout();
            this.buttonGroup1.SuspendLayout();
            this.grpLines.SuspendLayout();
            this.grpRef.SuspendLayout();
            this.grpMiscellaneous.SuspendLayout();
            this.grpHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWA
            // 
            this.tabWA.Groups.Add(this.grpNikud);
            this.tabWA.Groups.Add(this.grpImud);
            this.tabWA.Groups.Add(this.grpLines);
            this.tabWA.Groups.Add(this.grpRef);
            this.tabWA.Groups.Add(this.grpMiscellaneous);
            this.tabWA.Groups.Add(this.grpHelp);
            this.tabWA.KeyTip = "A";
            this.tabWA.Label = "עזרים";
            this.tabWA.Name = "tabWA";
            // 
            // grpNikud
            // 
            ribbonDialogLauncherImpl1.ScreenTip = "הגדרות";
            this.grpNikud.DialogLauncher = ribbonDialogLauncherImpl1;
            this.grpNikud.Items.Add(this.qamats);
            this.grpNikud.Items.Add(this.hatafQamats);
            this.grpNikud.Items.Add(this.removeNikud);
            this.grpNikud.Items.Add(this.patah);
            this.grpNikud.Items.Add(this.hatafPatah);
            this.grpNikud.Items.Add(this.btnUndo);
            this.grpNikud.Items.Add(this.segol);
            this.grpNikud.Items.Add(this.hatafSegol);
            this.grpNikud.Items.Add(this.btnGoBack);
            this.grpNikud.Items.Add(this.qubuts);
            this.grpNikud.Items.Add(this.shuruq);
            this.grpNikud.Items.Add(this.btnGoFrwrd);
            this.grpNikud.Items.Add(this.holam);
            this.grpNikud.Items.Add(this.holamHaserVav);
            this.grpNikud.Items.Add(this.btnGoNextNotMenukad);
            this.grpNikud.Items.Add(this.tsere);
            this.grpNikud.Items.Add(this.hiriq);
            this.grpNikud.Items.Add(this.shva);
            this.grpNikud.Items.Add(this.shindot);
            this.grpNikud.Items.Add(this.sindot);
            this.grpNikud.Items.Add(this.meteg);
            this.grpNikud.Items.Add(this.dagesh);
            this.grpNikud.Items.Add(this.rafe);
            this.grpNikud.Items.Add(this.maqaf);
            this.grpNikud.Label = "ניקוד";
            this.grpNikud.Name = "grpNikud";
            this.grpNikud.DialogLauncherClick += new RibbonControlEventHandler(this.grpNikud_DialogLauncherClick);
            // 
            // qamats
            // 
            this.qamats.Image = ((System.Drawing.Image)(resources.GetObject("qamats.Image")));
            this.qamats.KeyTip = "נק";
            this.qamats.Label = "button1";
            this.qamats.Name = "qamats";
            this.qamats.ScreenTip = "קמץ";
            this.qamats.ShowImage = true;
            this.qamats.ShowLabel = false;
            this.qamats.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // hatafQamats
            // 
            this.hatafQamats.Image = ((System.Drawing.Image)(resources.GetObject("hatafQamats.Image")));
            this.hatafQamats.KeyTip = "חק";
            this.hatafQamats.Label = "button1";
            this.hatafQamats.Name = "hatafQamats";
            this.hatafQamats.ScreenTip = "חטף קמץ";
            this.hatafQamats.ShowImage = true;
            this.hatafQamats.ShowLabel = false;
            this.hatafQamats.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // removeNikud
            // 
            this.removeNikud.KeyTip = "הנ";
            this.removeNikud.Label = "button1";
            this.removeNikud.Name = "removeNikud";
            this.removeNikud.OfficeImageId = "InkEraseMode";
            this.removeNikud.ScreenTip = "הסר ניקוד";
            this.removeNikud.ShowImage = true;
            this.removeNikud.ShowLabel = false;
            this.removeNikud.SuperTip = "מסיר ניקוד מהאות שלפני הסמן, או מהטקסט הנבחר.";
            this.removeNikud.Click += new RibbonControlEventHandler(this.removeNikud_Click);
            // 
            // patah
            // 
            this.patah.Image = ((System.Drawing.Image)(resources.GetObject("patah.Image")));
            this.patah.KeyTip = "נפ";
            this.patah.Label = "button1";
            this.patah.Name = "patah";
            this.patah.ScreenTip = "פתח";
            this.patah.ShowImage = true;
            this.patah.ShowLabel = false;
            this.patah.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // hatafPatah
            // 
            this.hatafPatah.Image = ((System.Drawing.Image)(resources.GetObject("hatafPatah.Image")));
            this.hatafPatah.KeyTip = "חפ";
            this.hatafPatah.Label = "button1";
            this.hatafPatah.Name = "hatafPatah";
            this.hatafPatah.ScreenTip = "חטף פתח";
            this.hatafPatah.ShowImage = true;
            this.hatafPatah.ShowLabel = false;
            this.hatafPatah.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.KeyTip = "בט";
            this.btnUndo.Label = "button1";
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.OfficeImageId = "Undo";
            this.btnUndo.ScreenTip = "ביטול";
            this.btnUndo.ShowImage = true;
            this.btnUndo.ShowLabel = false;
            this.btnUndo.SuperTip = "ביטול פעולה אחרונה (Ctrl+Z)";
            this.btnUndo.Click += new RibbonControlEventHandler(this.btnUndo_Click);
            // 
            // segol
            // 
            this.segol.Image = ((System.Drawing.Image)(resources.GetObject("segol.Image")));
            this.segol.KeyTip = "נס";
            this.segol.Label = "button1";
            this.segol.Name = "segol";
            this.segol.ScreenTip = "סגול";
            this.segol.ShowImage = true;
            this.segol.ShowLabel = false;
            this.segol.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // hatafSegol
            // 
            this.hatafSegol.Image = ((System.Drawing.Image)(resources.GetObject("hatafSegol.Image")));
            this.hatafSegol.KeyTip = "חס";
            this.hatafSegol.Label = "button1";
            this.hatafSegol.Name = "hatafSegol";
            this.hatafSegol.ScreenTip = "חטף סגול";
            this.hatafSegol.ShowImage = true;
            this.hatafSegol.ShowLabel = false;
            this.hatafSegol.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // btnGoBack
            // 
            this.btnGoBack.Image = ((System.Drawing.Image)(resources.GetObject("btnGoBack.Image")));
            this.btnGoBack.KeyTip = "אח";
            this.btnGoBack.Label = "button1";
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.ScreenTip = "אחורה";
            this.btnGoBack.ShowImage = true;
            this.btnGoBack.ShowLabel = false;
            this.btnGoBack.SuperTip = "חזור לאות הקודמת";
            this.btnGoBack.Click += new RibbonControlEventHandler(this.btnGoBack_Click);
            // 
            // qubuts
            // 
            this.qubuts.Image = ((System.Drawing.Image)(resources.GetObject("qubuts.Image")));
            this.qubuts.KeyTip = "נב";
            this.qubuts.Label = "button1";
            this.qubuts.Name = "qubuts";
            this.qubuts.ScreenTip = "קובוץ";
            this.qubuts.ShowImage = true;
            this.qubuts.ShowLabel = false;
            this.qubuts.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // shuruq
            // 
            this.shuruq.Image = ((System.Drawing.Image)(resources.GetObject("shuruq.Image")));
            this.shuruq.KeyTip = "נש";
            this.shuruq.Label = "button1";
            this.shuruq.Name = "shuruq";
            this.shuruq.ScreenTip = "שורוק";
            this.shuruq.ShowImage = true;
            this.shuruq.ShowLabel = false;
            this.shuruq.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // btnGoFrwrd
            // 
            this.btnGoFrwrd.Image = ((System.Drawing.Image)(resources.GetObject("btnGoFrwrd.Image")));
            this.btnGoFrwrd.KeyTip = "קד";
            this.btnGoFrwrd.Label = "button1";
            this.btnGoFrwrd.Name = "btnGoFrwrd";
            this.btnGoFrwrd.ScreenTip = "קדימה";
            this.btnGoFrwrd.ShowImage = true;
            this.btnGoFrwrd.ShowLabel = false;
            this.btnGoFrwrd.SuperTip = "דלג לאות הבאה";
            this.btnGoFrwrd.Click += new RibbonControlEventHandler(this.btnGoFrwrd_Click);
            // 
            // holam
            // 
            this.holam.Image = ((System.Drawing.Image)(resources.GetObject("holam.Image")));
            this.holam.KeyTip = "נח";
            this.holam.Label = "button1";
            this.holam.Name = "holam";
            this.holam.ScreenTip = "חולם";
            this.holam.ShowImage = true;
            this.holam.ShowLabel = false;
            this.holam.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // holamHaserVav
            // 
            this.holamHaserVav.Image = ((System.Drawing.Image)(resources.GetObject("holamHaserVav.Image")));
            this.holamHaserVav.KeyTip = "חח";
            this.holamHaserVav.Label = "button1";
            this.holamHaserVav.Name = "holamHaserVav";
            this.holamHaserVav.ScreenTip = "חולם חסר ויו";
            this.holamHaserVav.ShowImage = true;
            this.holamHaserVav.ShowLabel = false;
            this.holamHaserVav.SuperTip = "מיועד לויו מנוקדת בחולם חסר, מוצג משמאל לאות. ישנם פונטים שאינם תומכים";
            this.holamHaserVav.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // btnGoNextNotMenukad
            // 
            this.btnGoNextNotMenukad.Image = ((System.Drawing.Image)(resources.GetObject("btnGoNextNotMenukad.Image")));
            this.btnGoNextNotMenukad.KeyTip = "קק";
            this.btnGoNextNotMenukad.Label = "button1";
            this.btnGoNextNotMenukad.Name = "btnGoNextNotMenukad";
            this.btnGoNextNotMenukad.ScreenTip = "קדימה+";
            this.btnGoNextNotMenukad.ShowImage = true;
            this.btnGoNextNotMenukad.ShowLabel = false;
            this.btnGoNextNotMenukad.SuperTip = "דלג לאות הבאה שאינה מנוקדת";
            this.btnGoNextNotMenukad.Click += new RibbonControlEventHandler(this.btnGoNextNotMenukad_Click);
            // 
            // tsere
            // 
            this.tsere.Image = ((System.Drawing.Image)(resources.GetObject("tsere.Image")));
            this.tsere.KeyTip = "נצ";
            this.tsere.Label = "button1";
            this.tsere.Name = "tsere";
            this.tsere.ScreenTip = "צירי";
            this.tsere.ShowImage = true;
            this.tsere.ShowLabel = false;
            this.tsere.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // hiriq
            // 
            this.hiriq.Image = ((System.Drawing.Image)(resources.GetObject("hiriq.Image")));
            this.hiriq.KeyTip = "נר";
            this.hiriq.Label = "button1";
            this.hiriq.Name = "hiriq";
            this.hiriq.ScreenTip = "חיריק";
            this.hiriq.ShowImage = true;
            this.hiriq.ShowLabel = false;
            this.hiriq.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // shva
            // 
            this.shva.Image = ((System.Drawing.Image)(resources.GetObject("shva.Image")));
            this.shva.KeyTip = "שו";
            this.shva.Label = "button1";
            this.shva.Name = "shva";
            this.shva.ScreenTip = "שוא";
            this.shva.ShowImage = true;
            this.shva.ShowLabel = false;
            this.shva.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // shindot
            // 
            this.shindot.Image = ((System.Drawing.Image)(resources.GetObject("shindot.Image")));
            this.shindot.KeyTip = "שי";
            this.shindot.Label = "button1";
            this.shindot.Name = "shindot";
            this.shindot.ScreenTip = "שין ימנית";
            this.shindot.ShowImage = true;
            this.shindot.ShowLabel = false;
            this.shindot.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // sindot
            // 
            this.sindot.Image = ((System.Drawing.Image)(resources.GetObject("sindot.Image")));
            this.sindot.KeyTip = "שש";
            this.sindot.Label = "button1";
            this.sindot.Name = "sindot";
            this.sindot.ScreenTip = "שין שמאלית";
            this.sindot.ShowImage = true;
            this.sindot.ShowLabel = false;
            this.sindot.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // meteg
            // 
            this.meteg.Image = ((System.Drawing.Image)(resources.GetObject("meteg.Image")));
            this.meteg.KeyTip = "נמ";
            this.meteg.Label = "button1";
            this.meteg.Name = "meteg";
            this.meteg.ScreenTip = "מתג";
            this.meteg.ShowImage = true;
            this.meteg.ShowLabel = false;
            this.meteg.SuperTip = "קבע לפני ניקוד, להסרה לחץ שוב. ברוב הגופנים אין תמיכה טובה";
            this.meteg.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // dagesh
            // 
            this.dagesh.Image = ((System.Drawing.Image)(resources.GetObject("dagesh.Image")));
            this.dagesh.KeyTip = "דג";
            this.dagesh.Label = "button1";
            this.dagesh.Name = "dagesh";
            this.dagesh.ScreenTip = "דגש";
            this.dagesh.ShowImage = true;
            this.dagesh.ShowLabel = false;
            this.dagesh.SuperTip = "הדגש בראשונה ואח\"כ נקד. להסרת דגש לחץ שוב";
            this.dagesh.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // rafe
            // 
            this.rafe.Image = ((System.Drawing.Image)(resources.GetObject("rafe.Image")));
            this.rafe.KeyTip = "רפ";
            this.rafe.Label = "button1";
            this.rafe.Name = "rafe";
            this.rafe.ScreenTip = "רפה";
            this.rafe.ShowImage = true;
            this.rafe.ShowLabel = false;
            this.rafe.SuperTip = "קבע לפני ניקוד, להסרה לחץ שוב.";
            this.rafe.Click += new RibbonControlEventHandler(this.btnNikud_Click);
            // 
            // maqaf
            // 
            this.maqaf.Image = ((System.Drawing.Image)(resources.GetObject("maqaf.Image")));
            this.maqaf.KeyTip = "מק";
            this.maqaf.Label = "button1";
            this.maqaf.Name = "maqaf";
            this.maqaf.ScreenTip = "מקף";
            this.maqaf.ShowImage = true;
            this.maqaf.ShowLabel = false;
            this.maqaf.SuperTip = "אם הסמן עומד לפני/אחרי רווח, המקף יחליף אותו";
            this.maqaf.Click += new RibbonControlEventHandler(this.maqaf_Click);
            // 
            // grpImud
            // 
            ribbonDialogLauncherImpl2.ScreenTip = "הגדרות";
            this.grpImud.DialogLauncher = ribbonDialogLauncherImpl2;
            this.grpImud.Items.Add(this.btnFirstWord);
            this.grpImud.Items.Add(this.btnLastLine);
            this.grpImud.Items.Add(this.mnuCancelImud);
            this.grpImud.Items.Add(this.separator5);
            this.grpImud.Items.Add(this.ddFormatItem);
            this.grpImud.Items.Add(this.buttonGroup1);
            this.grpImud.Items.Add(this.mnuPic);
            this.grpImud.Items.Add(this.menu1);
            this.grpImud.Items.Add(this.btnWideLetters);
            this.grpImud.Items.Add(this.mnuBalanceColumns);
            this.grpImud.Label = "עימוד";
            this.grpImud.Name = "grpImud";
            this.grpImud.DialogLauncherClick += new RibbonControlEventHandler(this.grpImud_DialogLauncherClick);
            // 
            // btnFirstWord
            // 
            this.btnFirstWord.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstWord.Image")));
            this.btnFirstWord.KeyTip = "מפ";
            this.btnFirstWord.Label = "מילת פתיח";
            this.btnFirstWord.Name = "btnFirstWord";
            this.btnFirstWord.ScreenTip = "עיצוב מילה ראשונה בפיסקה";
            this.btnFirstWord.ShowImage = true;
            this.btnFirstWord.SuperTip = "חל על בחירה, אם לא נבחר טקסט - על כל המסמך";
            this.btnFirstWord.Click += new RibbonControlEventHandler(this.btnFirstWord_Click);
            // 
            // btnLastLine
            // 
            this.btnLastLine.Image = ((System.Drawing.Image)(resources.GetObject("btnLastLine.Image")));
            this.btnLastLine.KeyTip = "שא";
            this.btnLastLine.Label = "שורה אחרונה";
            this.btnLastLine.Name = "btnLastLine";
            this.btnLastLine.ScreenTip = "מרכוז שורה אחרונה";
            this.btnLastLine.ShowImage = true;
            this.btnLastLine.SuperTip = "חל על בחירה, אם לא נבחר טקסט - על כל המסמך.\r\rאם שינוי פסקאות גרם לשיבוש - הפעל שוב את הפקודה לתיקון";
            this.btnLastLine.Click += new RibbonControlEventHandler(this.btnLastLine_Click);
            // 
            // mnuCancelImud
            // 
            this.mnuCancelImud.Items.Add(this.btnCancelFW);
            this.mnuCancelImud.Items.Add(this.btnCancelLLC);
            this.mnuCancelImud.KeyTip = "הע";
            this.mnuCancelImud.Label = "הסרת עיצוב";
            this.mnuCancelImud.Name = "mnuCancelImud";
            this.mnuCancelImud.OfficeImageId = "Undo";
            this.mnuCancelImud.ScreenTip = "ביטול פעולות עימוד";
            this.mnuCancelImud.ShowImage = true;
            // 
            // btnCancelFW
            // 
            this.btnCancelFW.Label = "מילת פתיח";
            this.btnCancelFW.Name = "btnCancelFW";
            this.btnCancelFW.ShowImage = true;
            this.btnCancelFW.Click += new RibbonControlEventHandler(this.btnCancelFW_Click);
            // 
            // btnCancelLLC
            // 
            this.btnCancelLLC.Label = "שורה אחרונה";
            this.btnCancelLLC.Name = "btnCancelLLC";
            this.btnCancelLLC.ShowImage = true;
            this.btnCancelLLC.Click += new RibbonControlEventHandler(this.btnCancelLLC_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // ddFormatItem
            // 
            ribbonDropDownItemImpl1.Label = "גודל גופן";
            ribbonDropDownItemImpl2.Label = "קנה מידה";
            ribbonDropDownItemImpl3.Label = "בין תוים";
            ribbonDropDownItemImpl4.Label = "בין מילים";
            ribbonDropDownItemImpl5.Label = "בין שורות";
            ribbonDropDownItemImpl6.Label = "לפני פיסקה";
            ribbonDropDownItemImpl7.Label = "אחרי פיסקה";
            ribbonDropDownItemImpl8.Label = "בין טורים";
            ribbonDropDownItemImpl9.Label = "שוליים י/ש";
            ribbonDropDownItemImpl10.Label = "שוליים ע/ת";
            ribbonDropDownItemImpl11.Label = "כל השוליים";
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl1);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl2);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl3);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl4);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl5);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl6);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl7);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl8);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl9);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl10);
            this.ddFormatItem.Items.Add(ribbonDropDownItemImpl11);
            this.ddFormatItem.KeyTip = "כ";
            this.ddFormatItem.Label = "dropDown1";
            this.ddFormatItem.Name = "ddFormatItem";
            this.ddFormatItem.ScreenTip = "בחר עיצוב לכוונון";
            this.ddFormatItem.ShowLabel = false;
            this.ddFormatItem.SizeString = "בין שורות א";
            this.ddFormatItem.SelectionChanged += new RibbonControlEventHandler(this.ddFormatItem_SelectionChanged);
            // 
            // buttonGroup1
            // 
            this.buttonGroup1.Items.Add(this.btnPlus);
            this.buttonGroup1.Items.Add(this.btnMinus);
            this.buttonGroup1.Items.Add(this.btnFormatingDialog);
            this.buttonGroup1.Name = "buttonGroup1";
            // 
            // btnPlus
            // 
            this.btnPlus.Image = ((System.Drawing.Image)(resources.GetObject("btnPlus.Image")));
            this.btnPlus.KeyTip = "+";
            this.btnPlus.Label = "+";
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.ScreenTip = "הגדל";
            this.btnPlus.ShowImage = true;
            this.btnPlus.ShowLabel = false;
            this.btnPlus.SuperTip = "חל על בחירה";
            this.btnPlus.Click += new RibbonControlEventHandler(this.btnPlus_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.Image = ((System.Drawing.Image)(resources.GetObject("btnMinus.Image")));
            this.btnMinus.KeyTip = "-";
            this.btnMinus.Label = "-";
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.ScreenTip = "הקטן";
            this.btnMinus.ShowImage = true;
            this.btnMinus.ShowLabel = false;
            this.btnMinus.SuperTip = "חל על בחירה";
            this.btnMinus.Click += new RibbonControlEventHandler(this.btnMinus_Click);
            // 
            // btnFormatingDialog
            // 
            this.btnFormatingDialog.KeyTip = "דש";
            this.btnFormatingDialog.Label = "button1";
            this.btnFormatingDialog.Name = "btnFormatingDialog";
            this.btnFormatingDialog.OfficeImageId = "ControlTabControl";
            this.btnFormatingDialog.ScreenTip = "פתח תיבת דו־שיח של וורד";
            this.btnFormatingDialog.ShowImage = true;
            this.btnFormatingDialog.ShowLabel = false;
            this.btnFormatingDialog.Click += new RibbonControlEventHandler(this.btnFormatingDialog_Click);
            // 
            // mnuPic
            // 
            this.mnuPic.Items.Add(this.btnPicColumn);
            this.mnuPic.Items.Add(this.btnPicPage);
            this.mnuPic.Items.Add(this.btnPicSplit);
            this.mnuPic.KeyTip = "תמ";
            this.mnuPic.Label = "תמונות";
            this.mnuPic.Name = "mnuPic";
            this.mnuPic.OfficeImageId = "PictureInsertFromFile";
            this.mnuPic.ScreenTip = "טיפול בתמונות";
            this.mnuPic.ShowImage = true;
            // 
            // btnPicColumn
            // 
            this.btnPicColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnPicColumn.Image")));
            this.btnPicColumn.Label = "רוחב טור";
            this.btnPicColumn.Name = "btnPicColumn";
            this.btnPicColumn.ScreenTip = "התאמת תמונה לרוחב טור";
            this.btnPicColumn.ShowImage = true;
            this.btnPicColumn.SuperTip = "רלוונטי למסמך בעל שני טורים. במסמך בעל טור אחד התוצאה זהה לרוחב עמוד";
            this.btnPicColumn.Click += new RibbonControlEventHandler(this.btnPicColumn_Click);
            // 
            // btnPicPage
            // 
            this.btnPicPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPicPage.Image")));
            this.btnPicPage.Label = "רוחב עמוד";
            this.btnPicPage.Name = "btnPicPage";
            this.btnPicPage.ScreenTip = "התאמת תמונה לרוחב עמוד";
            this.btnPicPage.ShowImage = true;
            this.btnPicPage.Click += new RibbonControlEventHandler(this.btnPicPage_Click);
            // 
            // btnPicSplit
            // 
            this.btnPicSplit.Image = ((System.Drawing.Image)(resources.GetObject("btnPicSplit.Image")));
            this.btnPicSplit.Label = "פיצול";
            this.btnPicSplit.Name = "btnPicSplit";
            this.btnPicSplit.ScreenTip = "פיצול תמונה לשנים ע\"מ שחלקה השני יוכל לעבור לעמוד/לטור הבא";
            this.btnPicSplit.ShowImage = true;
            this.btnPicSplit.SuperTip = "ניתן לשלוט בגובהו של כל חלק באמצעות הפונקציה 'חתוך' של וורד.";
            this.btnPicSplit.Click += new RibbonControlEventHandler(this.btnPicSplit_Click);
            // 
            // menu1
            // 
            this.menu1.Items.Add(this.button1);
            this.menu1.Items.Add(this.btnFixTabs);
            this.menu1.KeyTip = "ט";
            this.menu1.Label = "עצירות טאב";
            this.menu1.Name = "menu1";
            this.menu1.OfficeImageId = "InsertAlignmentTab";
            this.menu1.ShowImage = true;
            // 
            // button1
            // 
            this.button1.Label = "קבע במרכז ובשמאל";
            this.button1.Name = "button1";
            this.button1.ScreenTip = "קבע במרכז העמוד/הטור טאב ממורכז, וטאב נוסף מיושר לשמאל - בשמאל העמוד";
            this.button1.ShowImage = true;
            this.button1.SuperTip = "הטאבים הקודמים יוסרו. חל על בחירה, בהעדר בחירה - על פיסקה נוכחית.\u200F";
            this.button1.Click += new RibbonControlEventHandler(this.btnTabsLeftCenter);
            // 
            // btnFixTabs
            // 
            this.btnFixTabs.Label = "התאם טאבים לשוליים";
            this.btnFixTabs.Name = "btnFixTabs";
            this.btnFixTabs.OfficeImageId = "AlignLeft";
            this.btnFixTabs.ScreenTip = "כאשר הטאב האחרון מיושר לשמאל - מצמיד אותו לשוליים ומזיז את שאר הטאבים בהתאמה";
            this.btnFixTabs.ShowImage = true;
            this.btnFixTabs.SuperTip = "חל על בחירה. בהעדר בחירה - על פיסקה נוכחית";
            this.btnFixTabs.Click += new RibbonControlEventHandler(this.btnFixTabs_Click);
            // 
            // btnWideLetters
            // 
            this.btnWideLetters.Image = ((System.Drawing.Image)(resources.GetObject("btnWideLetters.Image")));
            this.btnWideLetters.KeyTip = "מא";
            this.btnWideLetters.Label = "מﬨח אותיות";
            this.btnWideLetters.Name = "btnWideLetters";
            this.btnWideLetters.ScreenTip = "מתח אותיות למראה אמנותי";
            this.btnWideLetters.ShowImage = true;
            this.btnWideLetters.SuperTip = "פועל רק עם פונטים נתמכים.";
            this.btnWideLetters.Click += new RibbonControlEventHandler(this.btnWideLetters_Click);
            // 
            // mnuBalanceColumns
            // 
            this.mnuBalanceColumns.Image = ((System.Drawing.Image)(resources.GetObject("mnuBalanceColumns.Image")));
            this.mnuBalanceColumns.Items.Add(this.btnBalanceColumns);
            this.mnuBalanceColumns.Items.Add(this.btnBalanceColumnsThisPage);
            this.mnuBalanceColumns.KeyTip = "יט";
            this.mnuBalanceColumns.Label = "יישור טורים";
            this.mnuBalanceColumns.Name = "mnuBalanceColumns";
            this.mnuBalanceColumns.OfficeImageId = "ColumnsDialog";
            this.mnuBalanceColumns.ScreenTip = "מיישר טורים כך שיסתיימו בשוה.";
            this.mnuBalanceColumns.ShowImage = true;
            this.mnuBalanceColumns.SuperTip = "בנוסף, מסיר שורות ריקות בתחילת טור.\r\rניתן לקבוע את אופן היישור במסך הגדרות";
            // 
            // btnBalanceColumns
            // 
            this.btnBalanceColumns.Image = ((System.Drawing.Image)(resources.GetObject("btnBalanceColumns.Image")));
            this.btnBalanceColumns.KeyTip = "*";
            this.btnBalanceColumns.Label = "מכאן ואילך";
            this.btnBalanceColumns.Name = "btnBalanceColumns";
            this.btnBalanceColumns.OfficeImageId = "ColumnsDialog";
            this.btnBalanceColumns.ScreenTip = "מחפש מהעמוד הנוכחי, ועד לסוף המסמך.";
            this.btnBalanceColumns.ShowImage = true;
            this.btnBalanceColumns.Click += new RibbonControlEventHandler(this.btnBalanceColumns_Click);
            // 
            // btnBalanceColumnsThisPage
            // 
            this.btnBalanceColumnsThisPage.Image = ((System.Drawing.Image)(resources.GetObject("btnBalanceColumnsThisPage.Image")));
            this.btnBalanceColumnsThisPage.KeyTip = "נ";
            this.btnBalanceColumnsThisPage.Label = "עמוד נוכחי";
            this.btnBalanceColumnsThisPage.Name = "btnBalanceColumnsThisPage";
            this.btnBalanceColumnsThisPage.OfficeImageId = "ColumnsDialog";
            this.btnBalanceColumnsThisPage.ScreenTip = "מיישר בעמוד הנוכחי בלבד.";
            this.btnBalanceColumnsThisPage.ShowImage = true;
            this.btnBalanceColumnsThisPage.Click += new RibbonControlEventHandler(this.btnBalanceColumnsThisPage_Click);
            // 
            // grpLines
            // 
            this.grpLines.Items.Add(this.ddLinesNum);
            this.grpLines.Items.Add(this.ddNumeration);
            this.grpLines.Items.Add(this.btnLines);
            this.grpLines.Items.Add(this.ddLeader);
            this.grpLines.Items.Add(this.ebSign);
            this.grpLines.Items.Add(this.btn1Line);
            this.grpLines.Label = "קוים";
            this.grpLines.Name = "grpLines";
            // 
            // ddLinesNum
            // 
            ribbonDropDownItemImpl12.Label = "1";
            ribbonDropDownItemImpl13.Label = "2";
            ribbonDropDownItemImpl14.Label = "3";
            ribbonDropDownItemImpl15.Label = "4";
            ribbonDropDownItemImpl16.Label = "5";
            ribbonDropDownItemImpl17.Label = "6";
            ribbonDropDownItemImpl18.Label = "7";
            ribbonDropDownItemImpl19.Label = "8";
            ribbonDropDownItemImpl20.Label = "9";
            ribbonDropDownItemImpl21.Label = "10";
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl12);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl13);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl14);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl15);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl16);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl17);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl18);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl19);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl20);
            this.ddLinesNum.Items.Add(ribbonDropDownItemImpl21);
            this.ddLinesNum.Label = "קוים";
            this.ddLinesNum.Name = "ddLinesNum";
            this.ddLinesNum.ScreenTip = "מס' קוים למתיחה";
            this.ddLinesNum.ShowLabel = false;
            this.ddLinesNum.SizeString = "אבג";
            // 
            // ddNumeration
            // 
            ribbonDropDownItemImpl22.Label = "ללא";
            ribbonDropDownItemImpl23.Label = "123";
            ribbonDropDownItemImpl24.Label = "אבג";
            this.ddNumeration.Items.Add(ribbonDropDownItemImpl22);
            this.ddNumeration.Items.Add(ribbonDropDownItemImpl23);
            this.ddNumeration.Items.Add(ribbonDropDownItemImpl24);
            this.ddNumeration.Label = "מספור";
            this.ddNumeration.Name = "ddNumeration";
            this.ddNumeration.ScreenTip = "מספור קוים";
            this.ddNumeration.ShowLabel = false;
            this.ddNumeration.SizeString = "אבג";
            this.ddNumeration.SelectionChanged += new RibbonControlEventHandler(this.ddNumeration_SelectionChanged);
            // 
            // btnLines
            // 
            this.btnLines.Image = ((System.Drawing.Image)(resources.GetObject("btnLines.Image")));
            this.btnLines.KeyTip = "מת";
            this.btnLines.Label = "מתח";
            this.btnLines.Name = "btnLines";
            this.btnLines.ScreenTip = "מתח קוים";
            this.btnLines.ShowImage = true;
            this.btnLines.SuperTip = "מותח מספר קוים בהתאם להגדרות";
            this.btnLines.Click += new RibbonControlEventHandler(this.btnLines_Click);
            // 
            // ddLeader
            // 
            ribbonDropDownItemImpl25.Label = "קו";
            ribbonDropDownItemImpl26.Label = "נקודות";
            this.ddLeader.Items.Add(ribbonDropDownItemImpl25);
            this.ddLeader.Items.Add(ribbonDropDownItemImpl26);
            this.ddLeader.Label = "מסלול";
            this.ddLeader.Name = "ddLeader";
            this.ddLeader.ScreenTip = "סוג קו";
            this.ddLeader.ShowLabel = false;
            this.ddLeader.SizeString = "אבג";
            this.ddLeader.SuperTip = "קביעת המסלול של הטאב";
            // 
            // ebSign
            // 
            this.ebSign.Label = "סימן";
            this.ebSign.Name = "ebSign";
            this.ebSign.ScreenTip = "סימן אחרי מספר";
            this.ebSign.ShowLabel = false;
            this.ebSign.SizeString = "אב";
            this.ebSign.Text = ")";
            // 
            // btn1Line
            // 
            this.btn1Line.Image = ((System.Drawing.Image)(resources.GetObject("btn1Line.Image")));
            this.btn1Line.KeyTip = "קו";
            this.btn1Line.Label = "קו";
            this.btn1Line.Name = "btn1Line";
            this.btn1Line.ScreenTip = "קו בודד";
            this.btn1Line.ShowImage = true;
            this.btn1Line.SuperTip = "מותח קו בודד ללא מספור";
            this.btn1Line.Click += new RibbonControlEventHandler(this.btn1Line_Click);
            // 
            // grpRef
            // 
            this.grpRef.Items.Add(this.btnBookmark);
            this.grpRef.Items.Add(this.btnRef);
            this.grpRef.Items.Add(this.btnHyperlink);
            this.grpRef.Label = "קישורים";
            this.grpRef.Name = "grpRef";
            // 
            // btnBookmark
            // 
            this.btnBookmark.KeyTip = "סי";
            this.btnBookmark.Label = "סימניה";
            this.btnBookmark.Name = "btnBookmark";
            this.btnBookmark.OfficeImageId = "BookmarkInsert";
            this.btnBookmark.ScreenTip = "צור סימניה במיקום הנוכחי";
            this.btnBookmark.ShowImage = true;
            this.btnBookmark.SuperTip = "לאחר מכן תוכל ליצור הפניה מקושרת במסמך הנוכחי, או היפר קישור בכל מסמך שהוא.";
            this.btnBookmark.Click += new RibbonControlEventHandler(this.btnBookmark_Click);
            // 
            // btnRef
            // 
            this.btnRef.Enabled = false;
            this.btnRef.KeyTip = "המ";
            this.btnRef.Label = "הפניה מקושרת";
            this.btnRef.Name = "btnRef";
            this.btnRef.OfficeImageId = "CrossReferenceInsert";
            this.btnRef.ScreenTip = "צור הפניה מקושרת";
            this.btnRef.ShowImage = true;
            this.btnRef.SuperTip = "תיווצר הפניה למיקום אותו סימנת תחילה באמצעות סימניה";
            this.btnRef.Click += new RibbonControlEventHandler(this.btnRef_Click);
            // 
            // btnHyperlink
            // 
            this.btnHyperlink.Enabled = false;
            this.btnHyperlink.KeyTip = "הק";
            this.btnHyperlink.Label = "היפר קישור";
            this.btnHyperlink.Name = "btnHyperlink";
            this.btnHyperlink.OfficeImageId = "HyperlinkInsert";
            this.btnHyperlink.ScreenTip = "צור היפר קישור";
            this.btnHyperlink.ShowImage = true;
            this.btnHyperlink.SuperTip = "יווצר קישור למיקום אותו סימנת תחילה באמצעות סימניה";
            this.btnHyperlink.Click += new RibbonControlEventHandler(this.btnHyperlink_Click);
            // 
            // grpMiscellaneous
            // 
            ribbonDialogLauncherImpl3.ScreenTip = "הגדרות";
            this.grpMiscellaneous.DialogLauncher = ribbonDialogLauncherImpl3;
            this.grpMiscellaneous.Items.Add(this.mnuPasteAndFormat);
            this.grpMiscellaneous.Items.Add(this.mnuReplace);
            this.grpMiscellaneous.Items.Add(this.mnuFindHighlight);
            this.grpMiscellaneous.Items.Add(this.btnAutoCorrect);
            this.grpMiscellaneous.Items.Add(this.mnuTOC);
            this.grpMiscellaneous.Items.Add(this.btnShowHide);
            this.grpMiscellaneous.Items.Add(this.separator7);
            this.grpMiscellaneous.Items.Add(this.btnSearch);
            this.grpMiscellaneous.Label = "שונות";
            this.grpMiscellaneous.Name = "grpMiscellaneous";
            this.grpMiscellaneous.DialogLauncherClick += new RibbonControlEventHandler(this.grpMiscellaneous_DialogLauncherClick);
            // 
            // mnuPasteAndFormat
            // 
            this.mnuPasteAndFormat.Dynamic = true;
            this.mnuPasteAndFormat.Items.Add(this.btnNoStyle);
            this.mnuPasteAndFormat.Items.Add(this.separator3);
            this.mnuPasteAndFormat.Items.Add(this.btnPasteDefineS);
            this.mnuPasteAndFormat.KeyTip = "הו";
            this.mnuPasteAndFormat.Label = "הדבק ועצב";
            this.mnuPasteAndFormat.Name = "mnuPasteAndFormat";
            this.mnuPasteAndFormat.OfficeImageId = "Paste";
            this.mnuPasteAndFormat.ScreenTip = "מדביק ומעצב את הטקסט שהודבק";
            this.mnuPasteAndFormat.ShowImage = true;
            this.mnuPasteAndFormat.SuperTip = "ניתן להגדיר סגנון להחלה, ו/או ביצוע החלפות מוגדרות מראש";
            // 
            // btnNoStyle
            // 
            this.btnNoStyle.Label = "ללא סגנון";
            this.btnNoStyle.Name = "btnNoStyle";
            this.btnNoStyle.ScreenTip = "מדביק (מזג עיצוב)";
            this.btnNoStyle.ShowImage = true;
            this.btnNoStyle.SuperTip = "בוחר את הטקסט שהודבק כדי שתוכל לעצבו כרצונך";
            this.btnNoStyle.Click += new RibbonControlEventHandler(this.btnNoStyle_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // btnPasteDefineS
            // 
            this.btnPasteDefineS.Label = "הגדר סגנונות...";
            this.btnPasteDefineS.Name = "btnPasteDefineS";
            this.btnPasteDefineS.OfficeImageId = "StylesPane";
            this.btnPasteDefineS.ShowImage = true;
            this.btnPasteDefineS.Click += new RibbonControlEventHandler(this.btnPasteDefineS_Click);
            // 
            // mnuReplace
            // 
            this.mnuReplace.Items.Add(this.btnReplacements);
            this.mnuReplace.Items.Add(this.mnuImportMistakes);
            this.mnuReplace.Items.Add(this.btnPisuk);
            this.mnuReplace.Items.Add(this.btnMissParentheses);
            this.mnuReplace.Items.Add(this.btnReverseHeb);
            this.mnuReplace.KeyTip = "הח";
            this.mnuReplace.Label = "החלפות";
            this.mnuReplace.Name = "mnuReplace";
            this.mnuReplace.OfficeImageId = "ReplaceDialog";
            this.mnuReplace.ScreenTip = "מבצע החלפות מוגדרות מראש";
            this.mnuReplace.ShowImage = true;
            this.mnuReplace.SuperTip = "חל על בחירה, אם לא נבחר טקסט - על כל המסמך";
            // 
            // btnReplacements
            // 
            this.btnReplacements.Label = "החלפות משתמש";
            this.btnReplacements.Name = "btnReplacements";
            this.btnReplacements.OfficeImageId = "ReplaceDialog";
            this.btnReplacements.ScreenTip = "פתח את מנהל ההחלפות";
            this.btnReplacements.ShowImage = true;
            this.btnReplacements.SuperTip = "מאפשר להגדיר ולבצע ברצף שורה של החלפות";
            this.btnReplacements.Click += new RibbonControlEventHandler(this.btnReplacements_Click);
            // 
            // mnuImportMistakes
            // 
            this.mnuImportMistakes.Items.Add(this.btnAllImportMistakes);
            this.mnuImportMistakes.Items.Add(this.separator2);
            this.mnuImportMistakes.Items.Add(this.btnRemoveCrLf);
            this.mnuImportMistakes.Items.Add(this.btnRemoveSpaces);
            this.mnuImportMistakes.Items.Add(this.btnCommas);
            this.mnuImportMistakes.Items.Add(this.btnEng2Heb);
            this.mnuImportMistakes.Items.Add(this.btnOCR);
            this.mnuImportMistakes.Items.Add(this.mnuParentheses);
            this.mnuImportMistakes.Label = "שיבושי יבוא";
            this.mnuImportMistakes.Name = "mnuImportMistakes";
            this.mnuImportMistakes.ScreenTip = "תיקון שיבושי יבוא נפוצים";
            this.mnuImportMistakes.ShowImage = true;
            this.mnuImportMistakes.SuperTip = "מתקן שיבושים אופייניים ליבוא מOCR וכדו'";
            // 
            // btnAllImportMistakes
            // 
            this.btnAllImportMistakes.Label = "הכל (מלבד היפוך סוגריים)";
            this.btnAllImportMistakes.Name = "btnAllImportMistakes";
            this.btnAllImportMistakes.ShowImage = true;
            this.btnAllImportMistakes.Click += new RibbonControlEventHandler(this.btnAllImportMistakes_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // btnRemoveCrLf
            // 
            this.btnRemoveCrLf.Label = "הסר מעברי שורה מיותרים";
            this.btnRemoveCrLf.Name = "btnRemoveCrLf";
            this.btnRemoveCrLf.ShowImage = true;
            this.btnRemoveCrLf.SuperTip = "מחליף מעבר שורה בודד לרווח, מעבר שורה כפול מוחלף לבודד";
            this.btnRemoveCrLf.Click += new RibbonControlEventHandler(this.btnRemoveCrLf_Click);
            // 
            // btnRemoveSpaces
            // 
            this.btnRemoveSpaces.Label = "הסר רווחים כפולים";
            this.btnRemoveSpaces.Name = "btnRemoveSpaces";
            this.btnRemoveSpaces.ShowImage = true;
            this.btnRemoveSpaces.SuperTip = "מחליף רווח לבן (רווחים סמוכים ותוי טאב) ברווח בודד ";
            this.btnRemoveSpaces.Click += new RibbonControlEventHandler(this.btnRemoveSpaces_Click);
            // 
            // btnCommas
            // 
            this.btnCommas.Label = "גרשיים";
            this.btnCommas.Name = "btnCommas";
            this.btnCommas.ShowImage = true;
            this.btnCommas.SuperTip = "גרשיים וגרש לועזיים לעבריים, גרש כפול לגרשיים";
            this.btnCommas.Click += new RibbonControlEventHandler(this.btnCommas_Click);
            // 
            // btnEng2Heb
            // 
            this.btnEng2Heb.Label = "אנגלית לעברית";
            this.btnEng2Heb.Name = "btnEng2Heb";
            this.btnEng2Heb.ShowImage = true;
            this.btnEng2Heb.SuperTip = "ביבוא של טקסט עברי, רווחים וסימני פיסוק מוגדרים לעתים כאנגלית. גורם לשיבושי עיצוב";
            this.btnEng2Heb.Click += new RibbonControlEventHandler(this.btnEng2Heb_Click);
            // 
            // btnOCR
            // 
            this.btnOCR.Label = "פענוח שגוי";
            this.btnOCR.Name = "btnOCR";
            this.btnOCR.ShowImage = true;
            this.btnOCR.SuperTip = "מתקן פענוח שגוי של OCR. ניתן לערוך רשימת שגיאות בהגדרות";
            this.btnOCR.Visible = false;
            this.btnOCR.Click += new RibbonControlEventHandler(this.btnOCR_Click);
            // 
            // mnuParentheses
            // 
            this.mnuParentheses.Items.Add(this.btnParenthesesAll);
            this.mnuParentheses.Items.Add(this.separator6);
            this.mnuParentheses.Items.Add(this.btnParenthesesRound);
            this.mnuParentheses.Items.Add(this.btnParenthesesSquare);
            this.mnuParentheses.Label = "הפוך סוגריים";
            this.mnuParentheses.Name = "mnuParentheses";
            this.mnuParentheses.ShowImage = true;
            // 
            // btnParenthesesAll
            // 
            this.btnParenthesesAll.Label = "הכל";
            this.btnParenthesesAll.Name = "btnParenthesesAll";
            this.btnParenthesesAll.ShowImage = true;
            this.btnParenthesesAll.Click += new RibbonControlEventHandler(this.btnParenthesesAll_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // btnParenthesesRound
            // 
            this.btnParenthesesRound.Label = "עגולים";
            this.btnParenthesesRound.Name = "btnParenthesesRound";
            this.btnParenthesesRound.ShowImage = true;
            this.btnParenthesesRound.Click += new RibbonControlEventHandler(this.btnParenthesesRound_Click);
            // 
            // btnParenthesesSquare
            // 
            this.btnParenthesesSquare.Label = "מרובעים";
            this.btnParenthesesSquare.Name = "btnParenthesesSquare";
            this.btnParenthesesSquare.ShowImage = true;
            this.btnParenthesesSquare.Click += new RibbonControlEventHandler(this.btnParenthesesSquare_Click);
            // 
            // btnPisuk
            // 
            this.btnPisuk.Label = "פיסוק שגוי";
            this.btnPisuk.Name = "btnPisuk";
            this.btnPisuk.ScreenTip = "מתקן סימני פיסוק שגויים";
            this.btnPisuk.ShowImage = true;
            this.btnPisuk.SuperTip = "רווח מיותר לפני סימן פיסוק, או חסר רווח לאחריו";
            this.btnPisuk.Click += new RibbonControlEventHandler(this.btnPisuk_Click);
            // 
            // btnMissParentheses
            // 
            this.btnMissParentheses.Label = "סוגריים חסרים";
            this.btnMissParentheses.Name = "btnMissParentheses";
            this.btnMissParentheses.ScreenTip = "סימון סוגריים שנפתחו ויתכן שלא נסגרו";
            this.btnMissParentheses.ShowImage = true;
            this.btnMissParentheses.SuperTip = "מסמן באדום פותח שאחריו פותח נוסף ללא סוגר ביניהם";
            this.btnMissParentheses.Click += new RibbonControlEventHandler(this.btnMissParentheses_Click);
            // 
            // btnReverseHeb
            // 
            this.btnReverseHeb.Label = "תקן עברית הפוכה";
            this.btnReverseHeb.Name = "btnReverseHeb";
            this.btnReverseHeb.ScreenTip = "הופך את סדר התוים";
            this.btnReverseHeb.ShowImage = true;
            this.btnReverseHeb.SuperTip = "שימושי גם להיפוך טקסט ישר, לשימוש בתוכנות המציגות עברית הפוכה";
            this.btnReverseHeb.Click += new RibbonControlEventHandler(this.btnReverseHeb_Click);
            // 
            // mnuFindHighlight
            // 
            this.mnuFindHighlight.Items.Add(this.button9);
            this.mnuFindHighlight.Items.Add(this.separator11);
            this.mnuFindHighlight.Items.Add(this.button10);
            this.mnuFindHighlight.Items.Add(this.button11);
            this.mnuFindHighlight.Items.Add(this.button12);
            this.mnuFindHighlight.Items.Add(this.button13);
            this.mnuFindHighlight.Items.Add(this.button14);
            this.mnuFindHighlight.Items.Add(this.button15);
            this.mnuFindHighlight.Items.Add(this.separator9);
            this.mnuFindHighlight.Items.Add(this.mnuRemoveHighlights);
            this.mnuFindHighlight.KeyTip = "מס";
            this.mnuFindHighlight.Label = "מצא סימון";
            this.mnuFindHighlight.Name = "mnuFindHighlight";
            this.mnuFindHighlight.OfficeImageId = "FindNext";
            this.mnuFindHighlight.ScreenTip = "מצא טקסט מסומן בצבע שתבחר";
            this.mnuFindHighlight.ShowImage = true;
            this.mnuFindHighlight.SuperTip = "מחפש ממיקום הסמן ועד לסוף המסמך. לחיפוש בהערות שוליים יש למקם את הסמן בהערות שוליים.\r\rמאפשר גם להסיר בבת אחת סימונים בצבע שתבחר.";
            // 
            // button9
            // 
            this.button9.Label = "כל צבע";
            this.button9.Name = "button9";
            this.button9.ShowImage = true;
            this.button9.Tag = "0";
            this.button9.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // separator11
            // 
            this.separator11.Name = "separator11";
            // 
            // button10
            // 
            this.button10.Label = "צהוב";
            this.button10.Name = "button10";
            this.button10.ShowImage = true;
            this.button10.Tag = "1";
            this.button10.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // button11
            // 
            this.button11.Label = "ירוק";
            this.button11.Name = "button11";
            this.button11.ShowImage = true;
            this.button11.Tag = "2";
            this.button11.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // button12
            // 
            this.button12.Label = "טורקיז";
            this.button12.Name = "button12";
            this.button12.ShowImage = true;
            this.button12.Tag = "3";
            this.button12.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // button13
            // 
            this.button13.Label = "סגול";
            this.button13.Name = "button13";
            this.button13.ShowImage = true;
            this.button13.Tag = "4";
            this.button13.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // button14
            // 
            this.button14.Label = "כחול";
            this.button14.Name = "button14";
            this.button14.ShowImage = true;
            this.button14.Tag = "5";
            this.button14.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // button15
            // 
            this.button15.Label = "אדום";
            this.button15.Name = "button15";
            this.button15.ShowImage = true;
            this.button15.Tag = "6";
            this.button15.Click += new RibbonControlEventHandler(this.FindHighligth);
            // 
            // separator9
            // 
            this.separator9.Name = "separator9";
            // 
            // mnuRemoveHighlights
            // 
            this.mnuRemoveHighlights.Items.Add(this.button2);
            this.mnuRemoveHighlights.Items.Add(this.separator1);
            this.mnuRemoveHighlights.Items.Add(this.button3);
            this.mnuRemoveHighlights.Items.Add(this.button4);
            this.mnuRemoveHighlights.Items.Add(this.button5);
            this.mnuRemoveHighlights.Items.Add(this.button6);
            this.mnuRemoveHighlights.Items.Add(this.button7);
            this.mnuRemoveHighlights.Items.Add(this.button8);
            this.mnuRemoveHighlights.Label = "הסר סימונים";
            this.mnuRemoveHighlights.Name = "mnuRemoveHighlights";
            this.mnuRemoveHighlights.OfficeImageId = "InkEraser";
            this.mnuRemoveHighlights.ScreenTip = "מסיר סימוני צבע";
            this.mnuRemoveHighlights.ShowImage = true;
            this.mnuRemoveHighlights.SuperTip = "חל על בחירה, אם לא נבחר טקסט - על כל המסמך";
            // 
            // button2
            // 
            this.button2.Label = "כל הסימונים";
            this.button2.Name = "button2";
            this.button2.ShowImage = true;
            this.button2.Tag = "0";
            this.button2.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // button3
            // 
            this.button3.Label = "צהוב";
            this.button3.Name = "button3";
            this.button3.ShowImage = true;
            this.button3.Tag = "1";
            this.button3.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // button4
            // 
            this.button4.Label = "ירוק";
            this.button4.Name = "button4";
            this.button4.ShowImage = true;
            this.button4.Tag = "2";
            this.button4.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // button5
            // 
            this.button5.Label = "טורקיז";
            this.button5.Name = "button5";
            this.button5.ShowImage = true;
            this.button5.Tag = "3";
            this.button5.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // button6
            // 
            this.button6.Label = "סגול";
            this.button6.Name = "button6";
            this.button6.ShowImage = true;
            this.button6.Tag = "4";
            this.button6.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // button7
            // 
            this.button7.Label = "כחול";
            this.button7.Name = "button7";
            this.button7.ShowImage = true;
            this.button7.Tag = "5";
            this.button7.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // button8
            // 
            this.button8.Label = "אדום";
            this.button8.Name = "button8";
            this.button8.ShowImage = true;
            this.button8.Tag = "6";
            this.button8.Click += new RibbonControlEventHandler(this.RemoveHighlights);
            // 
            // btnAutoCorrect
            // 
            this.btnAutoCorrect.KeyTip = "תש";
            this.btnAutoCorrect.Label = "תיקון שגיאות";
            this.btnAutoCorrect.Name = "btnAutoCorrect";
            this.btnAutoCorrect.OfficeImageId = "AutoCorrect";
            this.btnAutoCorrect.ScreenTip = "הוסף ערכי תיקון שגיאות אוטומטי";
            this.btnAutoCorrect.ShowImage = true;
            this.btnAutoCorrect.SuperTip = "מאפשר הוספת מילים כולל אותיות שימוש";
            this.btnAutoCorrect.Click += new RibbonControlEventHandler(this.btnAutoCorrect_Click);
            // 
            // mnuTOC
            // 
            this.mnuTOC.Items.Add(this.btnAddTC);
            this.mnuTOC.Items.Add(this.separator8);
            this.mnuTOC.Items.Add(this.btnTOC);
            this.mnuTOC.Items.Add(this.btnTOCNewDoc);
            this.mnuTOC.Items.Add(this.separator4);
            this.mnuTOC.Items.Add(this.chkTOCDialog);
            this.mnuTOC.KeyTip = "תע";
            this.mnuTOC.Label = "תוכן ענינים";
            this.mnuTOC.Name = "mnuTOC";
            this.mnuTOC.OfficeImageId = "TableOfContentsGallery";
            this.mnuTOC.ScreenTip = "צור תוכן ענינים כטקסט";
            this.mnuTOC.ShowImage = true;
            this.mnuTOC.SuperTip = "יוצר תוכן ענינים כטקסט הניתן לעריכה. אינו משתנה באופן אוטומטי עם שינוי המסמך.";
            // 
            // btnAddTC
            // 
            this.btnAddTC.Label = "הוסף ערך";
            this.btnAddTC.Name = "btnAddTC";
            this.btnAddTC.OfficeImageId = "TableOfContentsAddTextGallery";
            this.btnAddTC.ScreenTip = "הוסף שדה ערך תוכן ענינים.";
            this.btnAddTC.ShowImage = true;
            this.btnAddTC.SuperTip = resources.GetString("btnAddTC.SuperTip");
            this.btnAddTC.Click += new RibbonControlEventHandler(this.btnAddTC_Click);
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // btnTOC
            // 
            this.btnTOC.KeyTip = "נ";
            this.btnTOC.Label = "מסמך נוכחי";
            this.btnTOC.Name = "btnTOC";
            this.btnTOC.ScreenTip = "הוסף תוכן ענינים כטקסט במסמך הנוכחי";
            this.btnTOC.ShowImage = true;
            this.btnTOC.Click += new RibbonControlEventHandler(this.btnTOC_Click);
            // 
            // btnTOCNewDoc
            // 
            this.btnTOCNewDoc.KeyTip = "ח";
            this.btnTOCNewDoc.Label = "מסמך חדש";
            this.btnTOCNewDoc.Name = "btnTOCNewDoc";
            this.btnTOCNewDoc.ScreenTip = "הוסף תוכן ענינים כטקסט במסמך חדש";
            this.btnTOCNewDoc.ShowImage = true;
            this.btnTOCNewDoc.Click += new RibbonControlEventHandler(this.btnTOCNewDoc_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // chkTOCDialog
            // 
            this.chkTOCDialog.KeyTip = "ה";
            this.chkTOCDialog.Label = "פתח דו-שיח";
            this.chkTOCDialog.Name = "chkTOCDialog";
            this.chkTOCDialog.ScreenTip = "האם לפתוח תיבת דו-שיח של וורד לפני יצירת תוכן ענינים";
            this.chkTOCDialog.SuperTip = "כאשר מסומן, תפתח תיבת דו-שיח של וורד שתוכל להגדיר באמצעותה את תוכן הענינים. אחרת - תוכן הענינים יווצר עם הגדרות מומלצות";
            this.chkTOCDialog.Click += new RibbonControlEventHandler(this.chkTOCDialog_Click);
            // 
            // btnShowHide
            // 
            this.btnShowHide.KeyTip = "הה";
            this.btnShowHide.Label = "הצג/הסתר";
            this.btnShowHide.Name = "btnShowHide";
            this.btnShowHide.OfficeImageId = "ParagraphMarks";
            this.btnShowHide.ShowImage = true;
            this.btnShowHide.Click += new RibbonControlEventHandler(this.btnShowHide_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // btnSearch
            // 
            this.btnSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSearch.KeyTip = "חנ";
            this.btnSearch.Label = "חיפוש נושא";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.OfficeImageId = "FindDialog";
            this.btnSearch.ScreenTip = "חיפוש נושא לפי מילות מפתח";
            this.btnSearch.ShowImage = true;
            this.btnSearch.Click += new RibbonControlEventHandler(this.btnSearch_Click);
            // 
            // grpHelp
            // 
            this.grpHelp.Items.Add(this.btnHelp);
            this.grpHelp.Items.Add(this.btnAbout);
            this.grpHelp.Name = "grpHelp";
            // 
            // btnHelp
            // 
            this.btnHelp.KeyTip = "ע";
            this.btnHelp.Label = "עזרה";
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.OfficeImageId = "Help";
            this.btnHelp.ScreenTip = "עזרה";
            this.btnHelp.ShowImage = true;
            this.btnHelp.Click += new RibbonControlEventHandler(this.btnHelp_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.KeyTip = "או";
            this.btnAbout.Label = "אודות";
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.OfficeImageId = "Info";
            this.btnAbout.ShowImage = true;
            this.btnAbout.Click += new RibbonControlEventHandler(this.btnAbout_Click);
            // 
            // RibbonWA
            // 
            this.Name = "RibbonWA";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tabWA);
            this.Load += new RibbonUIEventHandler(this.RibbonWA_Load);
            this.tabWA.ResumeLayout(false);
            this.tabWA.PerformLayout();
            this.grpNikud.ResumeLayout(false);
            this.grpNikud.PerformLayout();
            this.grpImud.ResumeLayout(false);
            this.grpImud.PerformLayout();
            this.buttonGroup1.ResumeLayout(false);
            this.buttonGroup1.PerformLayout();
            this.grpLines.ResumeLayout(false);
            this.grpLines.PerformLayout();
            this.grpRef.ResumeLayout(false);
            this.grpRef.PerformLayout();
            this.grpMiscellaneous.ResumeLayout(false);
            this.grpMiscellaneous.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            this.grpHelp.PerformLayout();
            this.ResumeLayout(false);
        }

        internal RibbonTab tabWA;
        internal RibbonGroup grpNikud;
        internal RibbonGroup grpLines;
        internal RibbonEditBox ebSign;
        internal RibbonGroup grpImud;
        internal RibbonMenu mnuCancelImud;
        internal RibbonDropDown ddLinesNum;
        internal RibbonDropDown ddNumeration;
        internal RibbonGroup grpMiscellaneous;
        internal RibbonMenu mnuReplace;
        internal RibbonGroup grpHelp;
        internal RibbonSeparator separator5;
        internal RibbonDropDown ddFormatItem;
        internal RibbonButtonGroup buttonGroup1;
        internal RibbonMenu mnuPasteAndFormat;
        internal RibbonSeparator separator3;
        internal RibbonMenu mnuPic;
        internal RibbonDropDown ddLeader;
        internal RibbonGroup grpRef;
        internal RibbonSeparator separator7;
        internal RibbonMenu mnuImportMistakes;
        internal RibbonSeparator separator2;
        internal RibbonMenu mnuParentheses;
        internal RibbonSeparator separator6;
        internal RibbonMenu mnuTOC;
        internal RibbonCheckBox chkTOCDialog;
        internal RibbonSeparator separator4;
        internal RibbonSeparator separator8;
        internal RibbonMenu menu1;
        internal RibbonMenu mnuRemoveHighlights;
        internal RibbonSeparator separator1;
        internal RibbonMenu mnuFindHighlight;
        internal RibbonSeparator separator11;
        internal RibbonSeparator separator9;
        internal RibbonMenu mnuBalanceColumns;
        internal RibbonButton qamats;
        internal RibbonButton hatafQamats;
        internal RibbonButton removeNikud;
        internal RibbonButton patah;
        internal RibbonButton hatafPatah;
        internal RibbonButton btnUndo;
        internal RibbonButton segol;
        internal RibbonButton hatafSegol;
        internal RibbonButton btnGoBack;
        internal RibbonButton qubuts;
        internal RibbonButton shuruq;
        internal RibbonButton btnGoFrwrd;
        internal RibbonButton holam;
        internal RibbonButton holamHaserVav;
        internal RibbonButton btnGoNextNotMenukad;
        internal RibbonButton tsere;
        internal RibbonButton hiriq;
        internal RibbonButton shva;
        internal RibbonButton shindot;
        internal RibbonButton sindot;
        internal RibbonButton meteg;
        internal RibbonButton dagesh;
        internal RibbonButton rafe;
        internal RibbonButton maqaf;
        internal RibbonButton btnFirstWord;
        internal RibbonButton btnLastLine;
        internal RibbonButton btnCancelFW;
        internal RibbonButton btnCancelLLC;
        internal RibbonButton btnPlus;
        internal RibbonButton btnMinus;
        internal RibbonButton btnFormatingDialog;
        internal RibbonButton btnPicColumn;
        internal RibbonButton btnPicPage;
        internal RibbonButton btnPicSplit;
        internal RibbonButton button1;
        internal RibbonButton btnFixTabs;
        internal RibbonButton btnWideLetters;
        internal RibbonButton btnBalanceColumns;
        internal RibbonButton btnBalanceColumnsThisPage;
        internal RibbonButton btnLines;
        internal RibbonButton btn1Line;
        internal RibbonButton btnBookmark;
        internal RibbonButton btnRef;
        internal RibbonButton btnHyperlink;
        internal RibbonButton btnNoStyle;
        internal RibbonButton btnPasteDefineS;
        internal RibbonButton btnReplacements;
        internal RibbonButton btnAllImportMistakes;
        internal RibbonButton btnRemoveCrLf;
        internal RibbonButton btnRemoveSpaces;
        internal RibbonButton btnCommas;
        internal RibbonButton btnEng2Heb;
        internal RibbonButton btnOCR;
        internal RibbonButton btnParenthesesAll;
        internal RibbonButton btnParenthesesRound;
        internal RibbonButton btnParenthesesSquare;
        internal RibbonButton btnPisuk;
        internal RibbonButton btnMissParentheses;
        internal RibbonButton btnReverseHeb;
        internal RibbonButton button9;
        internal RibbonButton button10;
        internal RibbonButton button11;
        internal RibbonButton button12;
        internal RibbonButton button13;
        internal RibbonButton button14;
        internal RibbonButton button15;
        internal RibbonButton button2;
        internal RibbonButton button3;
        internal RibbonButton button4;
        internal RibbonButton button5;
        internal RibbonButton button6;
        internal RibbonButton button7;
        internal RibbonButton button8;
        internal RibbonButton btnAutoCorrect;
        internal RibbonButton btnAddTC;
        internal RibbonButton btnTOC;
        internal RibbonButton btnTOCNewDoc;
        internal RibbonButton btnShowHide;
        internal RibbonButton btnSearch;
        internal RibbonButton btnHelp;
        internal RibbonButton btnAbout;
    }
}
