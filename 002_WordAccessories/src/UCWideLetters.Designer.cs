using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public partial class UCWideLetters
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnUnwide = new System.Windows.Forms.Button();
            this.btnWide = new System.Windows.Forms.Button();
            this.btnNothing = new System.Windows.Forms.Button();
            this.btnLehadrat = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.selectableLable8 = new WordAccessories.SelectableLable();
            this.selectableLable7 = new WordAccessories.SelectableLable();
            this.selectableLable6 = new WordAccessories.SelectableLable();
            this.selectableLable5 = new WordAccessories.SelectableLable();
            this.selectableLable4 = new WordAccessories.SelectableLable();
            this.selectableLable3 = new WordAccessories.SelectableLable();
            this.selectableLable2 = new WordAccessories.SelectableLable();
            this.selectableLable1 = new WordAccessories.SelectableLable();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnUnwide
            // 
            this.btnUnwide.AutoSize = true;
            this.btnUnwide.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnUnwide.Location = new System.Drawing.Point(33, 205);
            this.btnUnwide.Name = "btnUnwide";
            this.btnUnwide.Size = new System.Drawing.Size(98, 32);
            this.btnUnwide.TabIndex = 17;
            this.btnUnwide.Text = "&בטל מתיחה";
            this.toolTip1.SetToolTip(this.btnUnwide, "בטל הרחבה של האותיות שנבחרו");
            this.btnUnwide.UseVisualStyleBackColor = true;
            this.btnUnwide.Click += new System.EventHandler(this.btnWide_Click);
            // 
            // btnWide
            // 
            this.btnWide.AutoSize = true;
            this.btnWide.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnWide.Location = new System.Drawing.Point(148, 205);
            this.btnWide.Name = "btnWide";
            this.btnWide.Size = new System.Drawing.Size(75, 32);
            this.btnWide.TabIndex = 16;
            this.btnWide.Text = "&מתח";
            this.toolTip1.SetToolTip(this.btnWide, "הרחב את האותיות שנבחרו");
            this.btnWide.UseVisualStyleBackColor = true;
            this.btnWide.Click += new System.EventHandler(this.btnWide_Click);
            // 
            // btnNothing
            // 
            this.btnNothing.AutoSize = true;
            this.btnNothing.Location = new System.Drawing.Point(9, 105);
            this.btnNothing.Name = "btnNothing";
            this.btnNothing.Size = new System.Drawing.Size(75, 32);
            this.btnNothing.TabIndex = 15;
            this.btnNothing.Text = "&כלום";
            this.toolTip1.SetToolTip(this.btnNothing, "בטל בחירה מכל האותיות");
            this.btnNothing.UseVisualStyleBackColor = true;
            this.btnNothing.Click += new System.EventHandler(this.btnNothing_Click);
            // 
            // btnLehadrat
            // 
            this.btnLehadrat.AutoSize = true;
            this.btnLehadrat.Location = new System.Drawing.Point(94, 105);
            this.btnLehadrat.Name = "btnLehadrat";
            this.btnLehadrat.Size = new System.Drawing.Size(75, 32);
            this.btnLehadrat.TabIndex = 14;
            this.btnLehadrat.Text = "&להדרת";
            this.toolTip1.SetToolTip(this.btnLehadrat, "בחר את האותיות \'להדרת\'\r\nאותן מקובל להרחיב בכתיבת סת\"ם בעת הצורך");
            this.btnLehadrat.UseVisualStyleBackColor = true;
            this.btnLehadrat.Click += new System.EventHandler(this.btnLehadrat_Click);
            // 
            // btnAll
            // 
            this.btnAll.AutoSize = true;
            this.btnAll.Location = new System.Drawing.Point(179, 105);
            this.btnAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(68, 32);
            this.btnAll.TabIndex = 13;
            this.btnAll.Text = "&הכל";
            this.toolTip1.SetToolTip(this.btnAll, "בחר את כל האותיות הניתנות להרחבה");
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // selectableLable8
            // 
            this.selectableLable8.AutoSize = true;
            this.selectableLable8.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable8.Location = new System.Drawing.Point(1, 47);
            this.selectableLable8.Name = "selectableLable8";
            this.selectableLable8.Selected = false;
            this.selectableLable8.Size = new System.Drawing.Size(32, 29);
            this.selectableLable8.TabIndex = 25;
            this.selectableLable8.Text = "ת";
            // 
            // selectableLable7
            // 
            this.selectableLable7.AutoSize = true;
            this.selectableLable7.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable7.Location = new System.Drawing.Point(35, 47);
            this.selectableLable7.Name = "selectableLable7";
            this.selectableLable7.Selected = false;
            this.selectableLable7.Size = new System.Drawing.Size(29, 29);
            this.selectableLable7.TabIndex = 24;
            this.selectableLable7.Text = "ר";
            // 
            // selectableLable6
            // 
            this.selectableLable6.AutoSize = true;
            this.selectableLable6.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable6.Location = new System.Drawing.Point(66, 47);
            this.selectableLable6.Name = "selectableLable6";
            this.selectableLable6.Selected = false;
            this.selectableLable6.Size = new System.Drawing.Size(31, 29);
            this.selectableLable6.TabIndex = 23;
            this.selectableLable6.Text = "ם";
            // 
            // selectableLable5
            // 
            this.selectableLable5.AutoSize = true;
            this.selectableLable5.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable5.Location = new System.Drawing.Point(99, 47);
            this.selectableLable5.Name = "selectableLable5";
            this.selectableLable5.Selected = false;
            this.selectableLable5.Size = new System.Drawing.Size(29, 29);
            this.selectableLable5.TabIndex = 22;
            this.selectableLable5.Text = "ל";
            // 
            // selectableLable4
            // 
            this.selectableLable4.AutoSize = true;
            this.selectableLable4.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable4.Location = new System.Drawing.Point(130, 47);
            this.selectableLable4.Name = "selectableLable4";
            this.selectableLable4.Selected = false;
            this.selectableLable4.Size = new System.Drawing.Size(29, 29);
            this.selectableLable4.TabIndex = 21;
            this.selectableLable4.Text = "כ";
            // 
            // selectableLable3
            // 
            this.selectableLable3.AutoSize = true;
            this.selectableLable3.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable3.Location = new System.Drawing.Point(161, 47);
            this.selectableLable3.Name = "selectableLable3";
            this.selectableLable3.Selected = false;
            this.selectableLable3.Size = new System.Drawing.Size(31, 29);
            this.selectableLable3.TabIndex = 20;
            this.selectableLable3.Text = "ה";
            // 
            // selectableLable2
            // 
            this.selectableLable2.AutoSize = true;
            this.selectableLable2.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable2.Location = new System.Drawing.Point(194, 47);
            this.selectableLable2.Name = "selectableLable2";
            this.selectableLable2.Selected = false;
            this.selectableLable2.Size = new System.Drawing.Size(29, 29);
            this.selectableLable2.TabIndex = 19;
            this.selectableLable2.Text = "ד";
            // 
            // selectableLable1
            // 
            this.selectableLable1.AutoSize = true;
            this.selectableLable1.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.selectableLable1.Location = new System.Drawing.Point(225, 47);
            this.selectableLable1.Name = "selectableLable1";
            this.selectableLable1.Selected = false;
            this.selectableLable1.Size = new System.Drawing.Size(31, 29);
            this.selectableLable1.TabIndex = 18;
            this.selectableLable1.Text = "א";
            // 
            // UCWideLetters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectableLable8);
            this.Controls.Add(this.selectableLable7);
            this.Controls.Add(this.selectableLable6);
            this.Controls.Add(this.selectableLable5);
            this.Controls.Add(this.selectableLable4);
            this.Controls.Add(this.selectableLable3);
            this.Controls.Add(this.selectableLable2);
            this.Controls.Add(this.selectableLable1);
            this.Controls.Add(this.btnUnwide);
            this.Controls.Add(this.btnWide);
            this.Controls.Add(this.btnNothing);
            this.Controls.Add(this.btnLehadrat);
            this.Controls.Add(this.btnAll);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Name = "UCWideLetters";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(185, 250);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnUnwide;
        private System.Windows.Forms.Button btnWide;
        private System.Windows.Forms.Button btnNothing;
        private System.Windows.Forms.Button btnLehadrat;
        private System.Windows.Forms.Button btnAll;

        #region fields

        enum WideLetters
        {
            WIDE_ALEPH = 'ﬡ',
            WIDE_DALET = 'ﬢ',
            WIDE_HE = 'ﬣ',
            WIDE_KAF = 'ﬤ',
            WIDE_LAMED = 'ﬥ',
            WIDE_FINALMEM = 'ﬦ',
            WIDE_RESH = 'ﬧ',
            WIDE_TAV = 'ﬨ'
        };

        enum Letters
        {
            ALEPH = 'א',
            DALET = 'ד',
            HE = 'ה',
            KAF = 'כ',
            LAMED = 'ל',
            FINALMEM = 'ם',
            RESH = 'ר',
            TAV = 'ת',
        };
        #endregion

        private SelectableLable selectableLable1;
        private SelectableLable selectableLable2;
        private SelectableLable selectableLable3;
        private SelectableLable selectableLable4;
        private SelectableLable selectableLable5;
        private SelectableLable selectableLable6;
        private SelectableLable selectableLable7;
        private SelectableLable selectableLable8;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
