namespace WordAccessories
{
    partial class fAutoCorrect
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
            this.lblWrong = new System.Windows.Forms.Label();
            this.txtWrong = new System.Windows.Forms.TextBox();
            this.lblRight = new System.Windows.Forms.Label();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.chkPrefixes = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWrong
            // 
            this.lblWrong.AutoSize = true;
            this.lblWrong.Location = new System.Drawing.Point(12, 12);
            this.lblWrong.Name = "lblWrong";
            this.lblWrong.Size = new System.Drawing.Size(42, 17);
            this.lblWrong.TabIndex = 0;
            this.lblWrong.Text = "שגוי:";
            // 
            // txtWrong
            // 
            this.txtWrong.Location = new System.Drawing.Point(12, 32);
            this.txtWrong.Name = "txtWrong";
            this.txtWrong.Size = new System.Drawing.Size(256, 24);
            this.txtWrong.TabIndex = 1;
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(12, 64);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(42, 17);
            this.lblRight.TabIndex = 2;
            this.lblRight.Text = "תקין:";
            // 
            // txtRight
            // 
            this.txtRight.Location = new System.Drawing.Point(12, 84);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(256, 24);
            this.txtRight.TabIndex = 3;
            // 
            // chkPrefixes
            // 
            this.chkPrefixes.AutoSize = true;
            this.chkPrefixes.Location = new System.Drawing.Point(12, 118);
            this.chkPrefixes.Name = "chkPrefixes";
            this.chkPrefixes.Size = new System.Drawing.Size(150, 21);
            this.chkPrefixes.TabIndex = 4;
            this.chkPrefixes.Text = "כולל אותיות שימוש";
            this.chkPrefixes.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 150);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(256, 30);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "הוסף";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // fAutoCorrect
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 192);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chkPrefixes);
            this.Controls.Add(this.txtRight);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.txtWrong);
            this.Controls.Add(this.lblWrong);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAutoCorrect";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.Text = "הוספת ערכי תיקון שגיאות";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fAutoCorrect_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblWrong;
        private System.Windows.Forms.TextBox txtWrong;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.TextBox txtRight;
        private System.Windows.Forms.CheckBox chkPrefixes;
        private System.Windows.Forms.Button btnAdd;
    }
}
