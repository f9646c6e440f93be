namespace WordAccessories
{
    partial class fShowHide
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
            this.chkHiddenText = new System.Windows.Forms.CheckBox();
            this.chkFieldCodes = new System.Windows.Forms.CheckBox();
            this.chkHighlight = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkHiddenText
            // 
            this.chkHiddenText.Location = new System.Drawing.Point(12, 12);
            this.chkHiddenText.Name = "chkHiddenText";
            this.chkHiddenText.Size = new System.Drawing.Size(236, 21);
            this.chkHiddenText.TabIndex = 0;
            this.chkHiddenText.Text = "טקסט מוסתר";
            this.chkHiddenText.UseVisualStyleBackColor = true;
            // 
            // chkFieldCodes
            // 
            this.chkFieldCodes.Location = new System.Drawing.Point(12, 39);
            this.chkFieldCodes.Name = "chkFieldCodes";
            this.chkFieldCodes.Size = new System.Drawing.Size(236, 21);
            this.chkFieldCodes.TabIndex = 1;
            this.chkFieldCodes.Text = "קודי שדות";
            this.chkFieldCodes.UseVisualStyleBackColor = true;
            // 
            // chkHighlight
            // 
            this.chkHighlight.Location = new System.Drawing.Point(12, 66);
            this.chkHighlight.Name = "chkHighlight";
            this.chkHighlight.Size = new System.Drawing.Size(236, 21);
            this.chkHighlight.TabIndex = 2;
            this.chkHighlight.Text = "סימון בצבע";
            this.chkHighlight.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(158, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "אישור";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(62, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "ביטול";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fShowHide
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(260, 142);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkHighlight);
            this.Controls.Add(this.chkFieldCodes);
            this.Controls.Add(this.chkHiddenText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fShowHide";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "הצג/הסתר";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox chkHiddenText;
        private System.Windows.Forms.CheckBox chkFieldCodes;
        private System.Windows.Forms.CheckBox chkHighlight;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
