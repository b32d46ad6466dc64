/*
 * A fixed dialog where the user edits regular expressions, one per line, that mark files to skip.
 * OK or Cancel sets the DialogResult, and the caller reads and writes the public txtPatterns box.
 * On load, the label's left offset is used as a common margin to stretch the label and text box
 * across the dialog.
 */
namespace DupCodeFinder {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class formIgnoredFiles : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblDescription;
        public System.Windows.Forms.TextBox txtPatterns;
        public formIgnoredFiles() {
            this.InitializeComponent();
        }
        private void formIgnoredFiles_Load(object sender, System.EventArgs e) {
            // At the designed sizes, a client width of 451 with a left edge of 9 gives width 433.
            // The text box top is 36 + 9 = 45, and its height is 306 - 45 - 9 = 252, which stops
            // one margin above the OK button.
            this.lblDescription.Width = (this.ClientSize.Width - (this.lblDescription.Left * 2));
            this.txtPatterns.Width = (this.ClientSize.Width - (this.txtPatterns.Left * 2));
            this.txtPatterns.Top = (this.lblDescription.Bottom + this.txtPatterns.Left);
            this.txtPatterns.Height = ((this.btnOk.Top - this.txtPatterns.Top) 
                        - this.txtPatterns.Left);
        }
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.txtPatterns = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtPatterns
            // 
            this.txtPatterns.Location = new System.Drawing.Point(9, 42);
            this.txtPatterns.Multiline = true;
            this.txtPatterns.Name = "txtPatterns";
            this.txtPatterns.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPatterns.Size = new System.Drawing.Size(432, 255);
            this.txtPatterns.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::DupCodeFinder.Properties.Resources.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(306, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(135, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::DupCodeFinder.Properties.Resources.Ok;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(168, 306);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(135, 24);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(9, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(432, 27);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Dateien welche auf einen der folgenden regulären Ausdrücke zutreffen werden nicht" +
                " verarbeitet (ein Ausdruck pro Zeile):";
            // 
            // formIgnoredFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(451, 340);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtPatterns);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formIgnoredFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ignorierte Dateien";
            this.Load += new System.EventHandler(this.formIgnoredFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
