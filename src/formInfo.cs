using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace DupCodeFinder
{
    public class formInfo : Form
    {
        #region Vom Windows Form Designer generierter Code

        private System.ComponentModel.IContainer components;

        private Button btnClose;
        private Label lblProdName;
        private Label lblDesc;
        private Label lblVersion;
        private Label lblCopy;
        private Label lblRights;
        private PictureBox picIcon;

        /// <summary>
        /// The component container is released only when disposing is true; the base call runs in
        /// both cases so the form's own resources are always freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the picture boxes are put in begin-init state before properties
        /// are set, then resumed in reverse order, so controls are not re-laid out after each
        /// property change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formInfo));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblProdName = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.lblRights = new System.Windows.Forms.Label();
            this.lnkEMail = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.grpAuthor = new System.Windows.Forms.GroupBox();
            this.rtfCredits = new System.Windows.Forms.RichTextBox();
            this.tcAbout = new System.Windows.Forms.TabControl();
            this.tabReg = new System.Windows.Forms.TabPage();
            this.txtReg = new System.Windows.Forms.TextBox();
            this.tabLang = new System.Windows.Forms.TabPage();
            this.picLang = new System.Windows.Forms.PictureBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblTranslatorName = new System.Windows.Forms.Label();
            this.lblTranslator = new System.Windows.Forms.Label();
            this.lblLangWebsite = new System.Windows.Forms.Label();
            this.lnkLangEMail = new System.Windows.Forms.LinkLabel();
            this.lblLangEMail = new System.Windows.Forms.Label();
            this.lnkLangWebsite = new System.Windows.Forms.LinkLabel();
            this.tabCredits = new System.Windows.Forms.TabPage();
            this.txtCredits = new System.Windows.Forms.TextBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.grpAuthor.SuspendLayout();
            this.tcAbout.SuspendLayout();
            this.tabReg.SuspendLayout();
            this.tabLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLang)).BeginInit();
            this.tabCredits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(273, 285);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(123, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblProdName
            // 
            this.lblProdName.AutoSize = true;
            this.lblProdName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdName.Location = new System.Drawing.Point(66, 9);
            this.lblProdName.Name = "lblProdName";
            this.lblProdName.Size = new System.Drawing.Size(16, 13);
            this.lblProdName.TabIndex = 6;
            this.lblProdName.Text = "#";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(66, 24);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(15, 13);
            this.lblDesc.TabIndex = 7;
            this.lblDesc.Text = "#";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(66, 39);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(15, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "#";
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(9, 63);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(164, 13);
            this.lblCopy.TabIndex = 9;
            this.lblCopy.Text = "Copyright © Max Muster";
            // 
            // lblRights
            // 
            this.lblRights.AutoSize = true;
            this.lblRights.Location = new System.Drawing.Point(9, 78);
            this.lblRights.Name = "lblRights";
            this.lblRights.Size = new System.Drawing.Size(126, 13);
            this.lblRights.TabIndex = 10;
            this.lblRights.Text = "Alle Rechte vorbehalten.";
            // 
            // lnkEMail
            // 
            this.lnkEMail.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkEMail.AutoSize = true;
            this.lnkEMail.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkEMail.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkEMail.Location = new System.Drawing.Point(114, 33);
            this.lnkEMail.Name = "lnkEMail";
            this.lnkEMail.Size = new System.Drawing.Size(74, 13);
            this.lnkEMail.TabIndex = 19;
            this.lnkEMail.TabStop = true;
            this.lnkEMail.Text = "info@codetools.example";
            this.lnkEMail.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEMail_LinkClicked);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkWebsite.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkWebsite.Location = new System.Drawing.Point(114, 18);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(74, 13);
            this.lnkWebsite.TabIndex = 18;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "www.codetools.example";
            this.lnkWebsite.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(9, 33);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(39, 13);
            this.lblEMail.TabIndex = 17;
            this.lblEMail.Text = "E-Mail:";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(9, 18);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(56, 13);
            this.lblWebsite.TabIndex = 16;
            this.lblWebsite.Text = "Webseite:";
            // 
            // grpAuthor
            // 
            this.grpAuthor.Controls.Add(this.lblWebsite);
            this.grpAuthor.Controls.Add(this.lnkEMail);
            this.grpAuthor.Controls.Add(this.lblEMail);
            this.grpAuthor.Controls.Add(this.lnkWebsite);
            this.grpAuthor.Location = new System.Drawing.Point(9, 99);
            this.grpAuthor.Name = "grpAuthor";
            this.grpAuthor.Size = new System.Drawing.Size(387, 57);
            this.grpAuthor.TabIndex = 20;
            this.grpAuthor.TabStop = false;
            this.grpAuthor.Text = "Autor";
            // 
            // rtfCredits
            // 
            this.rtfCredits.BackColor = System.Drawing.SystemColors.Window;
            this.rtfCredits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfCredits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfCredits.Location = new System.Drawing.Point(3, 3);
            this.rtfCredits.Name = "rtfCredits";
            this.rtfCredits.ReadOnly = true;
            this.rtfCredits.Size = new System.Drawing.Size(373, 79);
            this.rtfCredits.TabIndex = 23;
            this.rtfCredits.Text = "";
            this.rtfCredits.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtfCredits_LinkClicked);
            // 
            // tcAbout
            // 
            this.tcAbout.Controls.Add(this.tabReg);
            this.tcAbout.Controls.Add(this.tabLang);
            this.tcAbout.Controls.Add(this.tabCredits);
            this.tcAbout.Location = new System.Drawing.Point(9, 165);
            this.tcAbout.Name = "tcAbout";
            this.tcAbout.SelectedIndex = 0;
            this.tcAbout.Size = new System.Drawing.Size(387, 111);
            this.tcAbout.TabIndex = 24;
            // 
            // tabReg
            // 
            this.tabReg.Controls.Add(this.txtReg);
            this.tabReg.Location = new System.Drawing.Point(4, 22);
            this.tabReg.Name = "tabReg";
            this.tabReg.Padding = new System.Windows.Forms.Padding(3);
            this.tabReg.Size = new System.Drawing.Size(379, 85);
            this.tabReg.TabIndex = 2;
            this.tabReg.Text = "Registrierung";
            this.tabReg.UseVisualStyleBackColor = true;
            // 
            // txtReg
            // 
            this.txtReg.BackColor = System.Drawing.SystemColors.Window;
            this.txtReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtReg.Location = new System.Drawing.Point(3, 3);
            this.txtReg.Multiline = true;
            this.txtReg.Name = "txtReg";
            this.txtReg.ReadOnly = true;
            this.txtReg.Size = new System.Drawing.Size(373, 79);
            this.txtReg.TabIndex = 1;
            this.txtReg.WordWrap = false;
            // 
            // tabLang
            // 
            this.tabLang.Controls.Add(this.picLang);
            this.tabLang.Controls.Add(this.lblLanguage);
            this.tabLang.Controls.Add(this.lblTranslatorName);
            this.tabLang.Controls.Add(this.lblTranslator);
            this.tabLang.Controls.Add(this.lblLangWebsite);
            this.tabLang.Controls.Add(this.lnkLangEMail);
            this.tabLang.Controls.Add(this.lblLangEMail);
            this.tabLang.Controls.Add(this.lnkLangWebsite);
            this.tabLang.Location = new System.Drawing.Point(4, 22);
            this.tabLang.Name = "tabLang";
            this.tabLang.Padding = new System.Windows.Forms.Padding(3);
            this.tabLang.Size = new System.Drawing.Size(379, 85);
            this.tabLang.TabIndex = 3;
            this.tabLang.Text = "Übersetzung";
            this.tabLang.UseVisualStyleBackColor = true;
            // 
            // picLang
            // 
            this.picLang.Image = ((System.Drawing.Image)(resources.GetObject("picLang.Image")));
            this.picLang.Location = new System.Drawing.Point(54, 10);
            this.picLang.Name = "picLang";
            this.picLang.Size = new System.Drawing.Size(47, 11);
            this.picLang.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLang.TabIndex = 29;
            this.picLang.TabStop = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.Location = new System.Drawing.Point(111, 9);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(53, 13);
            this.lblLanguage.TabIndex = 30;
            this.lblLanguage.Text = "Deutsch";
            // 
            // lblTranslatorName
            // 
            this.lblTranslatorName.AutoSize = true;
            this.lblTranslatorName.Location = new System.Drawing.Point(111, 27);
            this.lblTranslatorName.Name = "lblTranslatorName";
            this.lblTranslatorName.Size = new System.Drawing.Size(101, 13);
            this.lblTranslatorName.TabIndex = 28;
            this.lblTranslatorName.Text = "Max Muster";
            // 
            // lblTranslator
            // 
            this.lblTranslator.AutoSize = true;
            this.lblTranslator.Location = new System.Drawing.Point(9, 27);
            this.lblTranslator.Name = "lblTranslator";
            this.lblTranslator.Size = new System.Drawing.Size(56, 13);
            this.lblTranslator.TabIndex = 27;
            this.lblTranslator.Text = "Übersetzer:";
            // 
            // lblLangWebsite
            // 
            this.lblLangWebsite.AutoSize = true;
            this.lblLangWebsite.Location = new System.Drawing.Point(9, 45);
            this.lblLangWebsite.Name = "lblLangWebsite";
            this.lblLangWebsite.Size = new System.Drawing.Size(56, 13);
            this.lblLangWebsite.TabIndex = 23;
            this.lblLangWebsite.Text = "Webseite:";
            // 
            // lnkLangEMail
            // 
            this.lnkLangEMail.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangEMail.AutoSize = true;
            this.lnkLangEMail.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangEMail.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangEMail.Location = new System.Drawing.Point(111, 60);
            this.lnkLangEMail.Name = "lnkLangEMail";
            this.lnkLangEMail.Size = new System.Drawing.Size(74, 13);
            this.lnkLangEMail.TabIndex = 26;
            this.lnkLangEMail.TabStop = true;
            this.lnkLangEMail.Text = "info@codetools.example";
            this.lnkLangEMail.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLangEMail_LinkClicked);
            // 
            // lblLangEMail
            // 
            this.lblLangEMail.AutoSize = true;
            this.lblLangEMail.Location = new System.Drawing.Point(9, 60);
            this.lblLangEMail.Name = "lblLangEMail";
            this.lblLangEMail.Size = new System.Drawing.Size(39, 13);
            this.lblLangEMail.TabIndex = 24;
            this.lblLangEMail.Text = "E-Mail:";
            // 
            // lnkLangWebsite
            // 
            this.lnkLangWebsite.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangWebsite.AutoSize = true;
            this.lnkLangWebsite.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lnkLangWebsite.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangWebsite.Location = new System.Drawing.Point(111, 45);
            this.lnkLangWebsite.Name = "lnkLangWebsite";
            this.lnkLangWebsite.Size = new System.Drawing.Size(74, 13);
            this.lnkLangWebsite.TabIndex = 25;
            this.lnkLangWebsite.TabStop = true;
            this.lnkLangWebsite.Text = "www.codetools.example";
            this.lnkLangWebsite.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lnkLangWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLangWebsite_LinkClicked);
            // 
            // tabCredits
            // 
            this.tabCredits.BackColor = System.Drawing.Color.White;
            this.tabCredits.Controls.Add(this.rtfCredits);
            this.tabCredits.Controls.Add(this.txtCredits);
            this.tabCredits.Location = new System.Drawing.Point(4, 22);
            this.tabCredits.Name = "tabCredits";
            this.tabCredits.Padding = new System.Windows.Forms.Padding(3);
            this.tabCredits.Size = new System.Drawing.Size(379, 85);
            this.tabCredits.TabIndex = 1;
            this.tabCredits.Text = "Danksagung";
            // 
            // txtCredits
            // 
            this.txtCredits.BackColor = System.Drawing.SystemColors.Window;
            this.txtCredits.Location = new System.Drawing.Point(6, 6);
            this.txtCredits.MaxLength = 0;
            this.txtCredits.Multiline = true;
            this.txtCredits.Name = "txtCredits";
            this.txtCredits.ReadOnly = true;
            this.txtCredits.Size = new System.Drawing.Size(366, 72);
            this.txtCredits.TabIndex = 24;
            this.txtCredits.TabStop = false;
            this.txtCredits.Enter += new System.EventHandler(this.txtCredits_Enter);
            // 
            // picIcon
            // 
            this.picIcon.Image = global::DupCodeFinder.Properties.Resources.bg32;
            this.picIcon.Location = new System.Drawing.Point(18, 15);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 11;
            this.picIcon.TabStop = false;
            // 
            // formInfo
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(406, 319);
            this.Controls.Add(this.tcAbout);
            this.Controls.Add(this.grpAuthor);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblRights);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblProdName);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info über";
            this.Load += new System.EventHandler(this.formInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formInfo_KeyDown);
            this.grpAuthor.ResumeLayout(false);
            this.grpAuthor.PerformLayout();
            this.tcAbout.ResumeLayout(false);
            this.tabReg.ResumeLayout(false);
            this.tabReg.PerformLayout();
            this.tabLang.ResumeLayout(false);
            this.tabLang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLang)).EndInit();
            this.tabCredits.ResumeLayout(false);
            this.tabCredits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// These controls are created and placed inside InitializeComponent like the fields above;
        /// the handlers below read and change them.
        /// </summary>
        private LinkLabel lnkEMail;
        private LinkLabel lnkWebsite;
        private Label lblEMail;
        private Label lblWebsite;
        private GroupBox grpAuthor;
        private RichTextBox rtfCredits;
        private TabControl tcAbout;
        private TabPage tabCredits;
        private TabPage tabReg;
        private TextBox txtReg;
        private TextBox txtCredits;
        private TabPage tabLang;
        private PictureBox picLang;
        private Label lblLanguage;
        private Label lblTranslatorName;
        private Label lblTranslator;
        private Label lblLangWebsite;
        private LinkLabel lnkLangEMail;
        private Label lblLangEMail;
        private LinkLabel lnkLangWebsite;

        /// <summary>
        /// InitializeComponent must run here because the Load handler writes into the controls it
        /// creates.
        /// </summary>
        public formInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after the designer has set the placeholder "#" texts, and replaces them
        /// with the version resource values of the executing assembly's file.
        /// </summary>
        private void UpdateLanguage()
        {
            // Information über das Programm laden
            System.IO.FileInfo file = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(file.FullName);

            // Programminformationen übernehmen
            this.Text = "Info über " + version.ProductName;
            this.lblProdName.Text = version.ProductName;
            this.lblDesc.Text = "Findet doppelten Programmcode in Quellcode-Dateien";
            this.lblVersion.Text = "Version " + version.ProductVersion;
            this.lblCopy.Text = version.LegalCopyright;

            // Registrierungstext laden
            this.tabReg.Text = "Registrierung";
            this.txtReg.Text = "Kostenlose Version";

            // Danksagung einlesen
            rtfCredits.Clear();

            // A font style only applies to text inserted after it is set as SelectionFont, so the
            // heading font is set before SelectedText. Setting SelectionLength to 0 leaves no text
            // selected, so the next insertion adds to the text rather than replacing it.
            Font fnFnt = new Font(rtfCredits.Font, FontStyle.Bold);
            rtfCredits.SelectionFont = fnFnt;
            rtfCredits.SelectionIndent = 0;
            rtfCredits.SelectedText = "Icons\r\n";
            rtfCredits.SelectionLength = 0;

            // This switches back to the control's normal font and a 10-pixel indent for the body
            // lines below the bold heading.
            rtfCredits.SelectionFont = rtfCredits.Font;
            rtfCredits.SelectionIndent = 10;
            // RichTextBox detects URLs by default, so the address in this text becomes clickable
            // and raises rtfCredits_LinkClicked.
            rtfCredits.SelectedText = "Icons von Paul Beispiel\r\nWebseite: http://www.famfamfam.com/lab/icons/silk/";
            rtfCredits.SelectionLength = 0;
        }

        private void formInfo_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process browser = new Process();
                browser.StartInfo.FileName = "http://www.codetools.example/";
                // With shell execute, the URL opens in the user's default browser rather than
                // being run as a program. If this fails for any reason, the catch block shows an
                // error box instead of letting the exception escape.
                browser.StartInfo.UseShellExecute = true;
                browser.Start();
            }
            catch
            {
                MessageBox.Show(this, "Ihr Standard-Webbrowser konnte nicht geöffnet werden.",
                    "Standard-Webbrowser nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lnkEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(file.FullName);

                Process mail = new Process();
                // The subject is built from the version resource, for example ProductName "Tool"
                // and version "1.2" give "Tool 1.2".
                string sSubject = string.Format("{0} {1}", version.ProductName, version.ProductVersion);
                // UrlEncode turns spaces into '+', which a mailto link would show as a literal
                // plus sign. Replacing it gives "Tool%201.2".
                sSubject = System.Web.HttpUtility.UrlEncode(sSubject).Replace("+", "%20");
                mail.StartInfo.FileName = "mailto:info@codetools.example?subject=" + sSubject;
                mail.StartInfo.UseShellExecute = true;
                mail.Start();
            }
            catch
            {
                MessageBox.Show(this, "Ihr Standard-Mailclient konnte nicht geöffnet werden.",
                    "Standard-Mailclient nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lnkLangWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process browser = new Process();
                browser.StartInfo.FileName = "http://www.codetools.example";
                browser.StartInfo.UseShellExecute = true;
                browser.Start();
            }
            catch
            {
                MessageBox.Show(this, "Ihr Standard-Webbrowser konnte nicht geöffnet werden.",
                    "Standard-Webbrowser nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lnkLangEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(file.FullName);

                Process mail = new Process();
                // The language-file subject follows the same encoding steps as in
                // lnkEMail_LinkClicked.
                string sSubject = string.Format("Language file for {0}", version.ProductName);
                sSubject = System.Web.HttpUtility.UrlEncode(sSubject).Replace("+", "%20");
                mail.StartInfo.FileName = "mailto:info@codetools.example?subject=" + sSubject;
                mail.StartInfo.UseShellExecute = true;
                mail.Start();
            }
            catch
            {
                MessageBox.Show(this, "Ihr Standard-Mailclient konnte nicht geöffnet werden.",
                    "Standard-Mailclient nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This handler, like the dialog's CancelButton, closes the form when Escape is pressed.
        /// </summary>
        private void formInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void rtfCredits_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process browser = new Process();
                // The clicked text is passed to the shell as it is, so a web link opens in the
                // browser and a mailto link opens in the mail client.
                browser.StartInfo.FileName = e.LinkText;
                browser.StartInfo.UseShellExecute = true;
                browser.Start();
            }
            catch
            {
                // The error message is chosen from the link's scheme, ignoring case: "mailto:"
                // gets the mail-client message and anything else gets the browser message.
                if (e.LinkText.StartsWith("mailto:", StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show(this, "Ihr Standard-Mailclient konnte nicht geöffnet werden.",
                    "Standard-Mailclient nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "Ihr Standard-Webbrowser konnte nicht geöffnet werden.",
                    "Standard-Webbrowser nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// The read-only text box sits under the rich text box in the credits tab. Passing focus on
        /// means keyboard input goes to the rich text box.
        /// </summary>
        private void txtCredits_Enter(object sender, EventArgs e)
        {
            rtfCredits.Focus();
        }
    }
}
