namespace WordAccessories
{
    partial class fSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.cmsOperations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiImportMistakes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPunctuation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRevParenthese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHebRev = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUserReps = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblRemoveStylePasteTab = new System.Windows.Forms.Label();
            this.cmbPasteDefs = new System.Windows.Forms.ComboBox();
            this.llAddOperation = new System.Windows.Forms.LinkLabel();
            this.llRemoveOperation = new System.Windows.Forms.LinkLabel();
            this.chkSkipFirstPara = new System.Windows.Forms.CheckBox();
            this.btnNewPasteDef = new System.Windows.Forms.Button();
            this.btnSavePasteDef = new System.Windows.Forms.Button();
            this.btnRemovePasteDef = new System.Windows.Forms.Button();
            this.chkPossibilityMistake = new System.Windows.Forms.CheckBox();
            this.linkLabelOcrMistakes = new System.Windows.Forms.LinkLabel();
            this.tpPaste = new System.Windows.Forms.TabPage();
            this.txtPasteDefName = new System.Windows.Forms.TextBox();
            this.cmbStylesPasteTab = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lstOperations = new System.Windows.Forms.ListBox();
            this.tpNikud = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkSplitInSectionEnd = new System.Windows.Forms.CheckBox();
            this.chkRemoveBlankRows = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSaveDefs = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudSkipIfSmaller = new System.Windows.Forms.NumericUpDown();
            this.cmbSkipIfAlignment = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkRafeReplaceDagesh = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.cmsOperations.SuspendLayout();
            this.tpPaste.SuspendLayout();
            this.tpNikud.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkipIfSmaller)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsOperations
            // 
            this.cmsOperations.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiImportMistakes,
            this.tsmiPunctuation,
            this.tsmiRevParenthese,
            this.tsmiHebRev,
            this.toolStripSeparator1,
            this.tsmiUserReps});
            this.cmsOperations.Name = "cmsOperations";
            this.cmsOperations.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmsOperations.ShowCheckMargin = true;
            this.cmsOperations.ShowImageMargin = false;
            this.cmsOperations.Size = new System.Drawing.Size(201, 130);
            this.cmsOperations.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsOperations_ItemClicked);
            // 
            // tsmiImportMistakes
            // 
            this.tsmiImportMistakes.Name = "tsmiImportMistakes";
            this.tsmiImportMistakes.Size = new System.Drawing.Size(200, 24);
            this.tsmiImportMistakes.Text = "שיבושי יבוא נפוצים";
            // 
            // tsmiPunctuation
            // 
            this.tsmiPunctuation.Name = "tsmiPunctuation";
            this.tsmiPunctuation.Size = new System.Drawing.Size(200, 24);
            this.tsmiPunctuation.Text = "פיסוק שגוי";
            // 
            // tsmiRevParenthese
            // 
            this.tsmiRevParenthese.Name = "tsmiRevParenthese";
            this.tsmiRevParenthese.Size = new System.Drawing.Size(200, 24);
            this.tsmiRevParenthese.Text = "היפוך סוגריים";
            // 
            // tsmiHebRev
            // 
            this.tsmiHebRev.Name = "tsmiHebRev";
            this.tsmiHebRev.Size = new System.Drawing.Size(200, 24);
            this.tsmiHebRev.Text = "היפוך עברית";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // tsmiUserReps
            // 
            this.tsmiUserReps.Name = "tsmiUserReps";
            this.tsmiUserReps.Size = new System.Drawing.Size(200, 24);
            this.tsmiUserReps.Text = "החלפות משתמש";
            // 
            // lblRemoveStylePasteTab
            // 
            this.lblRemoveStylePasteTab.AutoSize = true;
            this.lblRemoveStylePasteTab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRemoveStylePasteTab.Location = new System.Drawing.Point(9, 101);
            this.lblRemoveStylePasteTab.Name = "lblRemoveStylePasteTab";
            this.lblRemoveStylePasteTab.Size = new System.Drawing.Size(16, 17);
            this.lblRemoveStylePasteTab.TabIndex = 13;
            this.lblRemoveStylePasteTab.Text = "X";
            this.toolTip1.SetToolTip(this.lblRemoveStylePasteTab, "הסר סגנון");
            this.lblRemoveStylePasteTab.Click += new System.EventHandler(this.lblRemoveStylePD_Click);
            // 
            // cmbPasteDefs
            // 
            this.cmbPasteDefs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPasteDefs.FormattingEnabled = true;
            this.cmbPasteDefs.Location = new System.Drawing.Point(81, 15);
            this.cmbPasteDefs.Name = "cmbPasteDefs";
            this.cmbPasteDefs.Size = new System.Drawing.Size(219, 25);
            this.cmbPasteDefs.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbPasteDefs, "בחר סגנון שמור להצגת/שינוי פרטים");
            this.cmbPasteDefs.SelectionChangeCommitted += new System.EventHandler(this.cmbPasteDefs_SelectionChangeCommitted);
            // 
            // llAddOperation
            // 
            this.llAddOperation.AutoSize = true;
            this.llAddOperation.Location = new System.Drawing.Point(19, 181);
            this.llAddOperation.Name = "llAddOperation";
            this.llAddOperation.Size = new System.Drawing.Size(54, 17);
            this.llAddOperation.TabIndex = 4;
            this.llAddOperation.TabStop = true;
            this.llAddOperation.Text = "הוסף...";
            this.toolTip1.SetToolTip(this.llAddOperation, "הוסף החלפה/ות לביצוע");
            this.llAddOperation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAddOperation_LinkClicked);
            // 
            // llRemoveOperation
            // 
            this.llRemoveOperation.AutoSize = true;
            this.llRemoveOperation.Location = new System.Drawing.Point(71, 181);
            this.llRemoveOperation.Name = "llRemoveOperation";
            this.llRemoveOperation.Size = new System.Drawing.Size(37, 17);
            this.llRemoveOperation.TabIndex = 12;
            this.llRemoveOperation.TabStop = true;
            this.llRemoveOperation.Text = "הסר";
            this.toolTip1.SetToolTip(this.llRemoveOperation, "הסר את ההחלפה שנבחרה ברשימה");
            this.llRemoveOperation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRemoveOperation_LinkClicked);
            // 
            // chkSkipFirstPara
            // 
            this.chkSkipFirstPara.AutoSize = true;
            this.chkSkipFirstPara.Location = new System.Drawing.Point(44, 141);
            this.chkSkipFirstPara.Name = "chkSkipFirstPara";
            this.chkSkipFirstPara.Size = new System.Drawing.Size(233, 21);
            this.chkSkipFirstPara.TabIndex = 3;
            this.chkSkipFirstPara.Text = "דלג על פיסקה ראשונה (כותרת)";
            this.toolTip1.SetToolTip(this.chkSkipFirstPara, "מחיל סגנון מהפסקה השניה ואילך (נועד לטקסט עם כותרת)");
            this.chkSkipFirstPara.UseVisualStyleBackColor = true;
            // 
            // btnNewPasteDef
            // 
            this.btnNewPasteDef.Location = new System.Drawing.Point(21, 15);
            this.btnNewPasteDef.Name = "btnNewPasteDef";
            this.btnNewPasteDef.Size = new System.Drawing.Size(54, 25);
            this.btnNewPasteDef.TabIndex = 7;
            this.btnNewPasteDef.Text = "&חדש";
            this.toolTip1.SetToolTip(this.btnNewPasteDef, "הוסף הגדרת סגנון חדש");
            this.btnNewPasteDef.UseVisualStyleBackColor = true;
            this.btnNewPasteDef.Click += new System.EventHandler(this.btnNewPasteDef_Click);
            // 
            // btnSavePasteDef
            // 
            this.btnSavePasteDef.Location = new System.Drawing.Point(19, 348);
            this.btnSavePasteDef.Name = "btnSavePasteDef";
            this.btnSavePasteDef.Size = new System.Drawing.Size(83, 33);
            this.btnSavePasteDef.TabIndex = 6;
            this.btnSavePasteDef.Text = "&שמור";
            this.toolTip1.SetToolTip(this.btnSavePasteDef, "שמור הגדרה נוכחית");
            this.btnSavePasteDef.UseVisualStyleBackColor = true;
            this.btnSavePasteDef.Click += new System.EventHandler(this.btnSavePasteDef_Click);
            // 
            // btnRemovePasteDef
            // 
            this.btnRemovePasteDef.Location = new System.Drawing.Point(215, 348);
            this.btnRemovePasteDef.Name = "btnRemovePasteDef";
            this.btnRemovePasteDef.Size = new System.Drawing.Size(83, 33);
            this.btnRemovePasteDef.TabIndex = 8;
            this.btnRemovePasteDef.Text = "&מחק";
            this.toolTip1.SetToolTip(this.btnRemovePasteDef, "הסר הגדרה נוכחית");
            this.btnRemovePasteDef.UseVisualStyleBackColor = true;
            this.btnRemovePasteDef.Click += new System.EventHandler(this.btnRemovePasteDef_Click);
            // 
            // chkPossibilityMistake
            // 
            this.chkPossibilityMistake.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPossibilityMistake.Checked = true;
            this.chkPossibilityMistake.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPossibilityMistake.Location = new System.Drawing.Point(6, 28);
            this.chkPossibilityMistake.Name = "chkPossibilityMistake";
            this.chkPossibilityMistake.Size = new System.Drawing.Size(284, 21);
            this.chkPossibilityMistake.TabIndex = 0;
            this.chkPossibilityMistake.Text = "פיסוק שגוי: סמן בצבע מקרים מסופקים";
            this.toolTip1.SetToolTip(this.chkPossibilityMistake, "שגיאות ברורות מתוקנות ללא סימון.\r\nכאשר לא ברור שמדובר בשגיאה\r\nאו שלא ניתן להחליט על דרך התיקון,\r\nניתן לסמן בצבע אדום - לבחירתך.");
            this.chkPossibilityMistake.UseVisualStyleBackColor = true;
            this.chkPossibilityMistake.CheckedChanged += new System.EventHandler(this.chkPossibilityMistake_CheckedChanged);
            // 
            // linkLabelOcrMistakes
            // 
            this.linkLabelOcrMistakes.AutoEllipsis = true;
            this.linkLabelOcrMistakes.Location = new System.Drawing.Point(6, 56);
            this.linkLabelOcrMistakes.Name = "linkLabelOcrMistakes";
            this.linkLabelOcrMistakes.Size = new System.Drawing.Size(284, 17);
            this.linkLabelOcrMistakes.TabIndex = 1;
            this.linkLabelOcrMistakes.TabStop = true;
            this.linkLabelOcrMistakes.Text = "פתח מיקום ברירת מחדל של קובץ החלפות משתמש";
            this.linkLabelOcrMistakes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOcrMistakes_LinkClicked);
            // 
            // tpPaste
            // 
            this.tpPaste.Controls.Add(this.txtPasteDefName);
            this.tpPaste.Controls.Add(this.btnRemovePasteDef);
            this.tpPaste.Controls.Add(this.btnSavePasteDef);
            this.tpPaste.Controls.Add(this.btnNewPasteDef);
            this.tpPaste.Controls.Add(this.chkSkipFirstPara);
            this.tpPaste.Controls.Add(this.llRemoveOperation);
            this.tpPaste.Controls.Add(this.cmbStylesPasteTab);
            this.tpPaste.Controls.Add(this.label2);
            this.tpPaste.Controls.Add(this.llAddOperation);
            this.tpPaste.Controls.Add(this.label11);
            this.tpPaste.Controls.Add(this.label3);
            this.tpPaste.Controls.Add(this.lstOperations);
            this.tpPaste.Controls.Add(this.cmbPasteDefs);
            this.tpPaste.Controls.Add(this.lblRemoveStylePasteTab);
            this.tpPaste.Location = new System.Drawing.Point(4, 26);
            this.tpPaste.Name = "tpPaste";
            this.tpPaste.Padding = new System.Windows.Forms.Padding(3);
            this.tpPaste.Size = new System.Drawing.Size(320, 427);
            this.tpPaste.TabIndex = 1;
            this.tpPaste.Text = "הדבק ועצב";
            this.tpPaste.UseVisualStyleBackColor = true;
            this.tpPaste.Enter += new System.EventHandler(this.tpPaste_Enter);
            // 
            // txtPasteDefName
            // 
            this.txtPasteDefName.Location = new System.Drawing.Point(26, 58);
            this.txtPasteDefName.Name = "txtPasteDefName";
            this.txtPasteDefName.Size = new System.Drawing.Size(207, 24);
            this.txtPasteDefName.TabIndex = 1;
            // 
            // cmbStylesPasteTab
            // 
            this.cmbStylesPasteTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStylesPasteTab.FormattingEnabled = true;
            this.cmbStylesPasteTab.Location = new System.Drawing.Point(25, 98);
            this.cmbStylesPasteTab.Name = "cmbStylesPasteTab";
            this.cmbStylesPasteTab.Size = new System.Drawing.Size(208, 25);
            this.cmbStylesPasteTab.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "החלפות לביצוע";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(237, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 17);
            this.label11.TabIndex = 7;
            this.label11.Text = "שם תצוגה";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "החל סגנון";
            // 
            // lstOperations
            // 
            this.lstOperations.FormattingEnabled = true;
            this.lstOperations.ItemHeight = 17;
            this.lstOperations.Location = new System.Drawing.Point(19, 204);
            this.lstOperations.Name = "lstOperations";
            this.lstOperations.Size = new System.Drawing.Size(279, 123);
            this.lstOperations.TabIndex = 5;
            // 
            // tpNikud
            // 
            this.tpNikud.Controls.Add(this.groupBox4);
            this.tpNikud.Controls.Add(this.groupBox3);
            this.tpNikud.Controls.Add(this.btnSaveDefs);
            this.tpNikud.Controls.Add(this.groupBox2);
            this.tpNikud.Controls.Add(this.groupBox1);
            this.tpNikud.Location = new System.Drawing.Point(4, 26);
            this.tpNikud.Name = "tpNikud";
            this.tpNikud.Padding = new System.Windows.Forms.Padding(3);
            this.tpNikud.Size = new System.Drawing.Size(320, 427);
            this.tpNikud.TabIndex = 0;
            this.tpNikud.Text = "שונות";
            this.tpNikud.UseVisualStyleBackColor = true;
            this.tpNikud.Enter += new System.EventHandler(this.tpNikud_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkSplitInSectionEnd);
            this.groupBox4.Controls.Add(this.chkRemoveBlankRows);
            this.groupBox4.Location = new System.Drawing.Point(7, 299);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(305, 88);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "יישור טורים";
            // 
            // chkSplitInSectionEnd
            // 
            this.chkSplitInSectionEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSplitInSectionEnd.Location = new System.Drawing.Point(6, 52);
            this.chkSplitInSectionEnd.Name = "chkSplitInSectionEnd";
            this.chkSplitInSectionEnd.Size = new System.Drawing.Size(284, 21);
            this.chkSplitInSectionEnd.TabIndex = 1;
            this.chkSplitInSectionEnd.Text = "פצל טור לחלקים שוים בסוף מקטע";
            this.chkSplitInSectionEnd.UseVisualStyleBackColor = true;
            this.chkSplitInSectionEnd.CheckedChanged += new System.EventHandler(this.chkFindBlankAlsoEnd_CheckedChanged);
            // 
            // chkRemoveBlankRows
            // 
            this.chkRemoveBlankRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRemoveBlankRows.Location = new System.Drawing.Point(6, 25);
            this.chkRemoveBlankRows.Name = "chkRemoveBlankRows";
            this.chkRemoveBlankRows.Size = new System.Drawing.Size(284, 21);
            this.chkRemoveBlankRows.TabIndex = 0;
            this.chkRemoveBlankRows.Text = "הסר שורות ריקות בתחילת טור/עמוד";
            this.chkRemoveBlankRows.UseVisualStyleBackColor = true;
            this.chkRemoveBlankRows.CheckedChanged += new System.EventHandler(this.chkFindBlankAlsoEnd_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkLabelOcrMistakes);
            this.groupBox3.Controls.Add(this.chkPossibilityMistake);
            this.groupBox3.Location = new System.Drawing.Point(7, 201);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(305, 89);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "החלפות";
            // 
            // btnSaveDefs
            // 
            this.btnSaveDefs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSaveDefs.Location = new System.Drawing.Point(3, 394);
            this.btnSaveDefs.Name = "btnSaveDefs";
            this.btnSaveDefs.Size = new System.Drawing.Size(314, 30);
            this.btnSaveDefs.TabIndex = 3;
            this.btnSaveDefs.Text = "שמור";
            this.btnSaveDefs.UseVisualStyleBackColor = true;
            this.btnSaveDefs.Click += new System.EventHandler(this.btnSaveDefs_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.nudSkipIfSmaller);
            this.groupBox2.Controls.Add(this.cmbSkipIfAlignment);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(7, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(305, 114);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "מילת פתיח ומרכוז שורה אחרונה";
            // 
            // nudSkipIfSmaller
            // 
            this.nudSkipIfSmaller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSkipIfSmaller.Location = new System.Drawing.Point(72, 50);
            this.nudSkipIfSmaller.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudSkipIfSmaller.Name = "nudSkipIfSmaller";
            this.nudSkipIfSmaller.Size = new System.Drawing.Size(52, 24);
            this.nudSkipIfSmaller.TabIndex = 1;
            this.nudSkipIfSmaller.ValueChanged += new System.EventHandler(this.nudSkipIfSmaller_ValueChanged);
            // 
            // cmbSkipIfAlignment
            // 
            this.cmbSkipIfAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSkipIfAlignment.FormattingEnabled = true;
            this.cmbSkipIfAlignment.Items.AddRange(new object[] {
            "לשני הצדדים",
            "לשני הצדדים או לימין"});
            this.cmbSkipIfAlignment.Location = new System.Drawing.Point(6, 76);
            this.cmbSkipIfAlignment.Name = "cmbSkipIfAlignment";
            this.cmbSkipIfAlignment.Size = new System.Drawing.Size(141, 25);
            this.cmbSkipIfAlignment.TabIndex = 2;
            this.cmbSkipIfAlignment.SelectionChangeCommitted += new System.EventHandler(this.cmbSkipIfAlignment_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(231, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 17);
            this.label9.TabIndex = 3;
            this.label9.Text = "דלג אם:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(153, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 17);
            this.label8.TabIndex = 2;
            this.label8.Text = "השורות אינן מיושרות";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(130, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(163, 17);
            this.label7.TabIndex = 1;
            this.label7.Text = "מס\' תוים בפיסקה קטן מ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkRafeReplaceDagesh);
            this.groupBox1.Location = new System.Drawing.Point(7, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 59);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ניקוד";
            // 
            // chkRafeReplaceDagesh
            // 
            this.chkRafeReplaceDagesh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRafeReplaceDagesh.AutoSize = true;
            this.chkRafeReplaceDagesh.Checked = true;
            this.chkRafeReplaceDagesh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRafeReplaceDagesh.Location = new System.Drawing.Point(121, 25);
            this.chkRafeReplaceDagesh.Name = "chkRafeReplaceDagesh";
            this.chkRafeReplaceDagesh.Size = new System.Drawing.Size(169, 21);
            this.chkRafeReplaceDagesh.TabIndex = 0;
            this.chkRafeReplaceDagesh.Text = "סימן רפה מחליף דגש";
            this.chkRafeReplaceDagesh.UseVisualStyleBackColor = true;
            this.chkRafeReplaceDagesh.CheckedChanged += new System.EventHandler(this.chkRafeReplaceDagesh_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpNikud);
            this.tabControl1.Controls.Add(this.tpPaste);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(328, 457);
            this.tabControl1.TabIndex = 1;
            // 
            // fSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 457);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.Text = "אפשרויות";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fSettings_FormClosed);
            this.Load += new System.EventHandler(this.fSettings_Load);
            this.cmsOperations.ResumeLayout(false);
            this.tpPaste.ResumeLayout(false);
            this.tpPaste.PerformLayout();
            this.tpNikud.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkipIfSmaller)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip cmsOperations;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportMistakes;
        private System.Windows.Forms.ToolStripMenuItem tsmiRevParenthese;
        private System.Windows.Forms.ToolStripMenuItem tsmiPunctuation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tpPaste;
        private System.Windows.Forms.TextBox txtPasteDefName;
        private System.Windows.Forms.Button btnRemovePasteDef;
        private System.Windows.Forms.Button btnSavePasteDef;
        private System.Windows.Forms.Button btnNewPasteDef;
        private System.Windows.Forms.CheckBox chkSkipFirstPara;
        private System.Windows.Forms.LinkLabel llRemoveOperation;
        private System.Windows.Forms.ComboBox cmbStylesPasteTab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llAddOperation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstOperations;
        private System.Windows.Forms.ComboBox cmbPasteDefs;
        private System.Windows.Forms.Label lblRemoveStylePasteTab;
        private System.Windows.Forms.TabPage tpNikud;
        private System.Windows.Forms.Button btnSaveDefs;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudSkipIfSmaller;
        private System.Windows.Forms.ComboBox cmbSkipIfAlignment;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkRafeReplaceDagesh;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem tsmiUserReps;
        private System.Windows.Forms.ToolStripMenuItem tsmiHebRev;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkPossibilityMistake;
        private System.Windows.Forms.LinkLabel linkLabelOcrMistakes;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkRemoveBlankRows;
        private System.Windows.Forms.CheckBox chkSplitInSectionEnd;
    }
}
