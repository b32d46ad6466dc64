/*
 * Shows the duplicate-line matches held in CL and the two files involved, side by side. All three
 * lists run in virtual mode and build rows on demand from CL. Selecting a match sets both file
 * combo boxes. Their change handlers store the chosen CodeFiles index in Tag and size the line
 * lists, and then the matched line ranges are selected. CL must be assigned before the form loads.
 */
namespace DupCodeFinder {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    
    public class formDupCode : System.Windows.Forms.Form {
        /// <summary>
        /// Read by Load and by every handler, so it has to be set before the form is shown.
        /// </summary>
        public CodeList CL;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer scDupCode;
        private System.Windows.Forms.ListView lvMatches;
        private System.Windows.Forms.ColumnHeader colMatchesFile1;
        private System.Windows.Forms.ColumnHeader colMatchesLine1;
        private System.Windows.Forms.ColumnHeader colMatchesFile2;
        private System.Windows.Forms.ColumnHeader colMatchesLine2;
        private System.Windows.Forms.ColumnHeader colMatchesCount;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvLines1;
        private System.Windows.Forms.ColumnHeader colLines1Icon;
        private System.Windows.Forms.ColumnHeader colLines1LineNumber;
        private System.Windows.Forms.ColumnHeader colLines1LineText;
        private System.Windows.Forms.ComboBox cmbFiles1;
        private System.Windows.Forms.ListView lvLines2;
        private System.Windows.Forms.ColumnHeader colLines2LineNumber;
        private System.Windows.Forms.ColumnHeader colLines2LineText;
        private System.Windows.Forms.ComboBox cmbFiles2;
        private System.Windows.Forms.ColumnHeader colLines2Icon;
        private System.Windows.Forms.StatusStrip ssDupCode;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotal;
        public formDupCode() {
            this.InitializeComponent();
        }
        private void formDupCode_Load(object sender, System.EventArgs e) {
            // In virtual mode only the count is set here; the rows come from
            // lvMatches_RetrieveVirtualItem.
            this.lvMatches.VirtualListSize = this.CL.CodeMatches.Count;
            this.cmbFiles1.BeginUpdate();
            this.cmbFiles2.BeginUpdate();
            // Both combo boxes list the file names in CodeFiles order, so any match's file can be
            // chosen on either side.
            for (int i = 0; (i < this.CL.CodeFiles.Count); i = (i + 1)) {
                this.cmbFiles1.Items.Add(this.CL.CodeFiles[i].FileName);
                this.cmbFiles2.Items.Add(this.CL.CodeFiles[i].FileName);
            }
            this.cmbFiles1.EndUpdate();
            this.cmbFiles2.EndUpdate();
            this.lvMatches.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.lvMatches.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            // Selecting the first row raises SelectedIndexChanged, which fills both line panes
            // straight away.
            if ((this.lvMatches.Items.Count > 0)) {
                this.lvMatches.SelectedIndices.Add(0);
            }
            this.tsslTotal.Text = (this.CL.CodeMatches.Count.ToString("#,##0") + " doppelte Zeilen");
        }
        private void lvMatches_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e) {
            e.Item = new ListViewItem();  
            e.Item.Text = this.CL.CodeMatches[e.ItemIndex].Filename1;  
            e.Item.SubItems.Add(this.CL.CodeMatches[e.ItemIndex].LineNumberStart1.ToString("#,##0"));  
            e.Item.SubItems.Add(this.CL.CodeMatches[e.ItemIndex].Filename2);  
            e.Item.SubItems.Add(this.CL.CodeMatches[e.ItemIndex].LineNumberStart2.ToString("#,##0"));
            e.Item.SubItems.Add(this.CL.CodeMatches[e.ItemIndex].LineCount.ToString("#,##0"));

        }
        private void lvMatches_SelectedIndexChanged(object sender, System.EventArgs e) {
            // While the selection moves, the handler can run with nothing selected; that pass is
            // ignored.
            if ((this.lvMatches.SelectedIndices.Count != 1)) {
                return;
            }
            CodeList.CodeMatch CM = this.CL.CodeMatches[this.lvMatches.SelectedIndices[0]];
            // On a drop-down list, setting Text selects the matching item. When the file changes,
            // this runs the combo handler, which sets VirtualListSize before the row indices below
            // are selected.
            this.cmbFiles1.Text = CM.Filename1;
            this.cmbFiles2.Text = CM.Filename2;
            this.lvLines1.SelectedIndices.Clear();
            this.lvLines2.SelectedIndices.Clear();
            // Line numbers count from 1 and list indices from 0, and the end is inclusive: start
            // 10 and end 12 select indices 9, 10 and 11.
            for (int i = (CM.LineNumberStart1 - 1); (i < CM.LineNumberEnd1); i = (i + 1)) {
                this.lvLines1.SelectedIndices.Add(i);
            }
            // Scrolling to the end first and then to the start leaves the first duplicated line in
            // view when the range is taller than the pane.
            this.lvLines1.Items[(CM.LineNumberEnd1 - 1)].EnsureVisible();
            this.lvLines1.Items[(CM.LineNumberStart1 - 1)].EnsureVisible();
            for (int i = (CM.LineNumberStart2 - 1); (i < CM.LineNumberEnd2); i = (i + 1)) {
                this.lvLines2.SelectedIndices.Add(i);
            }
            this.lvLines2.Items[(CM.LineNumberEnd2 - 1)].EnsureVisible();
            this.lvLines2.Items[(CM.LineNumberStart2 - 1)].EnsureVisible();
        }
        private void cmbFiles1_SelectedIndexChanged(object sender, System.EventArgs e) {
            // An index of -1 leaves the pane as it was.
            int index = this.CL.GetCodeFileIndexByFileName(this.cmbFiles1.Text);
            if ((index > -1)) {
                // The index stored in Tag is what lvLines1_RetrieveVirtualItem reads to find the
                // file.
                this.cmbFiles1.Tag = index;
                this.lvLines1.VirtualListSize = this.CL.CodeFiles[index].OriginalLines.Count;
                // Scrolling to the last row makes the longest line numbers get realized, so the
                // auto-size that follows fits the widest number. An empty file has no row to
                // scroll to and no column to size.
                if ((this.CL.CodeFiles[index].OriginalLines.Count > 0)) {
                    this.lvLines1.EnsureVisible((this.CL.CodeFiles[index].OriginalLines.Count - 1));
                    this.lvLines1.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    // A width of -2 makes the list view size the text column itself; being the
                    // last column, it takes up the remaining width.
                    this.lvLines1.Columns[2].Width = -2;
                }
            }
        }
        /// <summary>
        /// Works like cmbFiles1_SelectedIndexChanged, but for the right-hand pane.
        /// </summary>
        private void cmbFiles2_SelectedIndexChanged(object sender, System.EventArgs e) {
            int index = this.CL.GetCodeFileIndexByFileName(this.cmbFiles2.Text);
            if ((index > -1)) {
                this.cmbFiles2.Tag = index;
                this.lvLines2.VirtualListSize = this.CL.CodeFiles[index].OriginalLines.Count;
                if ((this.CL.CodeFiles[index].OriginalLines.Count > 0)) {
                    this.lvLines2.EnsureVisible((this.CL.CodeFiles[index].OriginalLines.Count - 1));
                    this.lvLines2.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    this.lvLines2.Columns[2].Width = -2;
                }
            }
        }
        private void lvLines1_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e) {
            // Tag stays null until a file is chosen; until then no item is supplied.
            if ((this.cmbFiles1.Tag == null)) {
                return;
            }
            int index = ((int)(this.cmbFiles1.Tag));
            e.Item = new ListViewItem();
            // The first column is the zero-width icon column, so its text is left empty.
            e.Item.Text = "";
            e.Item.SubItems.Add(this.CL.CodeFiles[index].OriginalLines[e.ItemIndex].LineNumber.ToString("#,##0"));
            e.Item.SubItems.Add(this.CL.CodeFiles[index].OriginalLines[e.ItemIndex].Line);  
            
        }
        private void lvLines2_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e) {
            if ((this.cmbFiles2.Tag == null)) {
                return;
            }
            int index = ((int)(this.cmbFiles2.Tag));
            e.Item = new ListViewItem();
            e.Item.Text = "";
            e.Item.SubItems.Add(this.CL.CodeFiles[index].OriginalLines[e.ItemIndex].LineNumber.ToString("#,##0"));
            e.Item.SubItems.Add(this.CL.CodeFiles[index].OriginalLines[e.ItemIndex].Line);  
        }
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a top pane for the match list and a bottom pane split into two file views, each a
        /// combo box above a line list. It also connects the Load, selection and virtual-item
        /// handlers.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formDupCode));
            this.scDupCode = new System.Windows.Forms.SplitContainer();
            this.lvMatches = new System.Windows.Forms.ListView();
            this.colMatchesFile1 = new System.Windows.Forms.ColumnHeader();
            this.colMatchesLine1 = new System.Windows.Forms.ColumnHeader();
            this.colMatchesFile2 = new System.Windows.Forms.ColumnHeader();
            this.colMatchesLine2 = new System.Windows.Forms.ColumnHeader();
            this.colMatchesCount = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvLines1 = new System.Windows.Forms.ListView();
            this.colLines1Icon = new System.Windows.Forms.ColumnHeader();
            this.colLines1LineNumber = new System.Windows.Forms.ColumnHeader();
            this.colLines1LineText = new System.Windows.Forms.ColumnHeader();
            this.cmbFiles1 = new System.Windows.Forms.ComboBox();
            this.lvLines2 = new System.Windows.Forms.ListView();
            this.colLines2Icon = new System.Windows.Forms.ColumnHeader();
            this.colLines2LineNumber = new System.Windows.Forms.ColumnHeader();
            this.colLines2LineText = new System.Windows.Forms.ColumnHeader();
            this.cmbFiles2 = new System.Windows.Forms.ComboBox();
            this.ssDupCode = new System.Windows.Forms.StatusStrip();
            this.tsslTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.scDupCode.Panel1.SuspendLayout();
            this.scDupCode.Panel2.SuspendLayout();
            this.scDupCode.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ssDupCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // scDupCode
            // 
            this.scDupCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDupCode.Location = new System.Drawing.Point(0, 0);
            this.scDupCode.Name = "scDupCode";
            this.scDupCode.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scDupCode.Panel1
            // 
            this.scDupCode.Panel1.Controls.Add(this.lvMatches);
            // 
            // scDupCode.Panel2
            // 
            this.scDupCode.Panel2.Controls.Add(this.splitContainer2);
            this.scDupCode.Size = new System.Drawing.Size(606, 423);
            this.scDupCode.SplitterDistance = 121;
            this.scDupCode.TabIndex = 3;
            // 
            // lvMatches
            // 
            this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMatchesFile1,
            this.colMatchesLine1,
            this.colMatchesFile2,
            this.colMatchesLine2,
            this.colMatchesCount});
            this.lvMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMatches.FullRowSelect = true;
            this.lvMatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMatches.HideSelection = false;
            this.lvMatches.Location = new System.Drawing.Point(0, 0);
            this.lvMatches.MultiSelect = false;
            this.lvMatches.Name = "lvMatches";
            this.lvMatches.ShowGroups = false;
            this.lvMatches.ShowItemToolTips = true;
            this.lvMatches.Size = new System.Drawing.Size(606, 121);
            this.lvMatches.TabIndex = 2;
            this.lvMatches.UseCompatibleStateImageBehavior = false;
            this.lvMatches.View = System.Windows.Forms.View.Details;
            this.lvMatches.VirtualMode = true;
            this.lvMatches.SelectedIndexChanged += new System.EventHandler(this.lvMatches_SelectedIndexChanged);
            this.lvMatches.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvMatches_RetrieveVirtualItem);
            // 
            // colMatchesFile1
            // 
            this.colMatchesFile1.Text = "Dateiname";
            this.colMatchesFile1.Width = 150;
            // 
            // colMatchesLine1
            // 
            this.colMatchesLine1.Text = "Zeile";
            this.colMatchesLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMatchesLine1.Width = 80;
            // 
            // colMatchesFile2
            // 
            this.colMatchesFile2.Text = "Dateiname";
            this.colMatchesFile2.Width = 150;
            // 
            // colMatchesLine2
            // 
            this.colMatchesLine2.Text = "Zeile";
            this.colMatchesLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMatchesLine2.Width = 80;
            // 
            // colMatchesCount
            // 
            this.colMatchesCount.Text = "Zeilenanzahl";
            this.colMatchesCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMatchesCount.Width = 80;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvLines1);
            this.splitContainer2.Panel1.Controls.Add(this.cmbFiles1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvLines2);
            this.splitContainer2.Panel2.Controls.Add(this.cmbFiles2);
            this.splitContainer2.Size = new System.Drawing.Size(606, 298);
            this.splitContainer2.SplitterDistance = 290;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvLines1
            // 
            this.lvLines1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLines1Icon,
            this.colLines1LineNumber,
            this.colLines1LineText});
            this.lvLines1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLines1.FullRowSelect = true;
            this.lvLines1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvLines1.HideSelection = false;
            this.lvLines1.Location = new System.Drawing.Point(0, 21);
            this.lvLines1.Name = "lvLines1";
            this.lvLines1.ShowGroups = false;
            this.lvLines1.Size = new System.Drawing.Size(290, 277);
            this.lvLines1.TabIndex = 3;
            this.lvLines1.UseCompatibleStateImageBehavior = false;
            this.lvLines1.View = System.Windows.Forms.View.Details;
            this.lvLines1.VirtualMode = true;
            this.lvLines1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLines1_RetrieveVirtualItem);
            // 
            // colLines1Icon
            // 
            this.colLines1Icon.Text = "";
            this.colLines1Icon.Width = 0;
            // 
            // colLines1LineNumber
            // 
            this.colLines1LineNumber.Text = "Zeile";
            this.colLines1LineNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colLines1LineNumber.Width = 80;
            // 
            // colLines1LineText
            // 
            this.colLines1LineText.Text = "Text";
            // 
            // cmbFiles1
            // 
            this.cmbFiles1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFiles1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiles1.FormattingEnabled = true;
            this.cmbFiles1.Location = new System.Drawing.Point(0, 0);
            this.cmbFiles1.MaxDropDownItems = 16;
            this.cmbFiles1.Name = "cmbFiles1";
            this.cmbFiles1.Size = new System.Drawing.Size(290, 21);
            this.cmbFiles1.TabIndex = 2;
            this.cmbFiles1.SelectedIndexChanged += new System.EventHandler(this.cmbFiles1_SelectedIndexChanged);
            // 
            // lvLines2
            // 
            this.lvLines2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLines2Icon,
            this.colLines2LineNumber,
            this.colLines2LineText});
            this.lvLines2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLines2.FullRowSelect = true;
            this.lvLines2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvLines2.HideSelection = false;
            this.lvLines2.Location = new System.Drawing.Point(0, 21);
            this.lvLines2.Name = "lvLines2";
            this.lvLines2.ShowGroups = false;
            this.lvLines2.Size = new System.Drawing.Size(312, 277);
            this.lvLines2.TabIndex = 3;
            this.lvLines2.UseCompatibleStateImageBehavior = false;
            this.lvLines2.View = System.Windows.Forms.View.Details;
            this.lvLines2.VirtualMode = true;
            this.lvLines2.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvLines2_RetrieveVirtualItem);
            // 
            // colLines2Icon
            // 
            this.colLines2Icon.Text = "";
            this.colLines2Icon.Width = 0;
            // 
            // colLines2LineNumber
            // 
            this.colLines2LineNumber.Text = "Zeile";
            this.colLines2LineNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colLines2LineNumber.Width = 80;
            // 
            // colLines2LineText
            // 
            this.colLines2LineText.Text = "Text";
            // 
            // cmbFiles2
            // 
            this.cmbFiles2.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFiles2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFiles2.FormattingEnabled = true;
            this.cmbFiles2.Location = new System.Drawing.Point(0, 0);
            this.cmbFiles2.MaxDropDownItems = 16;
            this.cmbFiles2.Name = "cmbFiles2";
            this.cmbFiles2.Size = new System.Drawing.Size(312, 21);
            this.cmbFiles2.TabIndex = 3;
            this.cmbFiles2.SelectedIndexChanged += new System.EventHandler(this.cmbFiles2_SelectedIndexChanged);
            // 
            // ssDupCode
            // 
            this.ssDupCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTotal});
            this.ssDupCode.Location = new System.Drawing.Point(0, 423);
            this.ssDupCode.Name = "ssDupCode";
            this.ssDupCode.Size = new System.Drawing.Size(606, 22);
            this.ssDupCode.TabIndex = 3;
            this.ssDupCode.Text = "statusStrip1";
            // 
            // tsslTotal
            // 
            this.tsslTotal.Name = "tsslTotal";
            this.tsslTotal.Size = new System.Drawing.Size(89, 17);
            this.tsslTotal.Text = "0 doppelte Zeilen";
            // 
            // formDupCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(606, 445);
            this.Controls.Add(this.scDupCode);
            this.Controls.Add(this.ssDupCode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formDupCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Doppelte Codezeilen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formDupCode_Load);
            this.scDupCode.Panel1.ResumeLayout(false);
            this.scDupCode.Panel2.ResumeLayout(false);
            this.scDupCode.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ssDupCode.ResumeLayout(false);
            this.ssDupCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
