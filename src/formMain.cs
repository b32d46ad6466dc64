/*
 * Runs a duplicate-line search from a settings window. On load the controls are filled from
 * HlpMain.Settings.LastOptions, and on close they are written back and saved. The search button
 * checks the folder and mask and collects the files for each ';'-separated mask. It skips files
 * that match an ignore pattern and loads the rest into CL with the chosen parse options. It then
 * asks CL for matches of at least the line threshold and shows them in formDupCode. Progress is
 * shared state: file loading and CL's per-comparison end events both add privOneFilePercent to
 * privFilePercent, and Application.DoEvents keeps Cancel clickable during the run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace DupCodeFinder {
  /// <summary>
  /// Main window with the search settings.
  /// </summary>
  public class formMain : Form {

    /// <summary>
    /// Progress share of one step, set per run to 100 / (n·n + n) for n collected files. Example: n
    /// = 4 gives 100 / 20 = 5 percent per step.
    /// </summary>
    private double privOneFilePercent;
    /// <summary>
    /// Running progress percentage, reset at each search start and raised by file loading and by
    /// GetCodeMatches_ProcessEnd.
    /// </summary>
    private double privFilePercent;
    /// <summary>
    /// True while btnDupCode_Click runs; its finally block clears it, and formMain_FormClosing
    /// refuses to close while it is set.
    /// </summary>
    private bool privAnalyzingInProgress;

    private IContainer components;
    private StatusStrip ssMain;
    private FolderBrowserDialog dlgFolder;
    private ToolStripProgressBar tspbProgress;
    private ToolStripStatusLabel tsslText;
    private Button btnCancel;
    private GroupBox grpDupCode;
    private NumericUpDown nudTabulatorSpaceCount;
    private NumericUpDown nudLineThreshold;
    private Button btnPathSel;
    private ComboBox cmbIngoreComments;
    private CheckBox chkIgnoreComments;
    private CheckBox chkIgnoreEmptyLines;
    private CheckBox chkTrimLines;
    private CheckBox chkReplaceTabulators;
    private CheckBox chkCaseSensitive;
    private CheckBox chkIncludeSubFolders;
    private Label lblLines1;
    private Label lblSpaces1;
    private Label lblLineThreshold;
    private Label lblFileMask;
    private Label lblDirectory;
    private Button btnDupCode;
    private ComboBox cmbFileMask;
    private ComboBox cmbPath;
    private Button btnExit;
    private MenuStrip mnuMain;
    private ToolStripMenuItem mnuFile;
    private ToolStripMenuItem mnuFileExit;
    private ToolStripMenuItem mnuHelp;
    private ToolStripMenuItem mnuHelpWebsite;
    private ToolStripMenuItem mnuHelpEMail;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem mnuHelpAbout;
    private ToolStripMenuItem mnuHelpSupport;
    private CheckBox chkIgnoreMultiSpace;
    private ToolStripMenuItem mnuExtras;
    private ToolStripMenuItem mnuExtrasIgnoredFiles;

    /// <summary>
    /// A single CodeList reused for every run; it is cleared at each search start and handed to the
    /// result form.
    /// </summary>
    private CodeList CL = new CodeList();

    public formMain() {
      InitializeComponent();
    }

    private void formMain_Load(object sender, EventArgs e) {
      if (!HlpMain.Initialize()) {
        MessageBox.Show("The application can't be initialized successfully!", "Initialization failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        Application.Exit();
      }

      HlpMain.LoadSettings();

      // Hooked once at load, so each comparison inside CL.GetCodeMatches updates the status text
      // on start and the progress bar on end.
      CL.GetCodeMatchesProcessStartEvent += new CodeList.GetCodeMatchesProcessStartHandler(GetCodeMatches_ProcessStart);
      CL.GetCodeMatchesProcessEndEvent += new CodeList.GetCodeMatchesProcessEndHandler(GetCodeMatches_ProcessEnd);

      tspbProgress.Visible = false;

      cmbPath.Text = HlpMain.Settings.LastOptions.Path;
      cmbFileMask.Text = HlpMain.Settings.LastOptions.Mask;

      foreach (string path in HlpMain.Settings.LastOptions.PathList) {
        cmbPath.Items.Add(path);
      }

      foreach (string mask in HlpMain.Settings.LastOptions.MaskList) {
        cmbFileMask.Items.Add(mask);
      }

      chkIncludeSubFolders.Checked = HlpMain.Settings.LastOptions.IncludeSubFolders;
      chkCaseSensitive.Checked = HlpMain.Settings.LastOptions.CaseSensitive;
      chkTrimLines.Checked = HlpMain.Settings.LastOptions.TrimLines;
      chkIgnoreEmptyLines.Checked = HlpMain.Settings.LastOptions.IgnoreEmptyLines;
      chkIgnoreMultiSpace.Checked = HlpMain.Settings.LastOptions.IgnoreMultiSpace;
      chkIgnoreComments.Checked = HlpMain.Settings.LastOptions.IgnoreComments;
      chkReplaceTabulators.Checked = HlpMain.Settings.LastOptions.ReplaceTabulators;
      nudTabulatorSpaceCount.Value = HlpMain.Settings.LastOptions.TabulatorSpaceCount;
      cmbIngoreComments.SelectedIndex = (int)HlpMain.Settings.LastOptions.CommentStyle - 1;
      nudLineThreshold.Value = HlpMain.Settings.LastOptions.LineThreshold;
    }

    private void formMain_FormClosing(object sender, FormClosingEventArgs e) {
      // The search pumps messages with Application.DoEvents, so a close request can arrive
      // mid-run; it is refused until the run's finally block clears the flag.
      if (privAnalyzingInProgress) {
        e.Cancel = true;
        return;
      }

      // Both the current texts and the full dropdown histories are copied back, so the next load
      // restores them exactly.
      HlpMain.Settings.LastOptions.Path = cmbPath.Text.Trim();
      HlpMain.Settings.LastOptions.Mask = cmbFileMask.Text.Trim();

      HlpMain.Settings.LastOptions.PathList.Clear();
      foreach (string path in cmbPath.Items) {
        HlpMain.Settings.LastOptions.PathList.Add(path);
      }

      HlpMain.Settings.LastOptions.MaskList.Clear();
      foreach (string mask in cmbFileMask.Items) {
        HlpMain.Settings.LastOptions.MaskList.Add(mask);
      }

      HlpMain.Settings.LastOptions.IncludeSubFolders = chkIncludeSubFolders.Checked;
      HlpMain.Settings.LastOptions.CaseSensitive = chkCaseSensitive.Checked;
      HlpMain.Settings.LastOptions.CommentStyle = (CodeList.ECommentStyle)(cmbIngoreComments.SelectedIndex + 1);
      HlpMain.Settings.LastOptions.IgnoreComments = chkIgnoreComments.Checked;
      HlpMain.Settings.LastOptions.IgnoreEmptyLines = chkIgnoreEmptyLines.Checked;
      HlpMain.Settings.LastOptions.IgnoreMultiSpace = chkIgnoreMultiSpace.Checked;
      HlpMain.Settings.LastOptions.ReplaceTabulators = chkReplaceTabulators.Checked;
      HlpMain.Settings.LastOptions.TabulatorSpaceCount = (int)nudTabulatorSpaceCount.Value;
      HlpMain.Settings.LastOptions.TrimLines = chkTrimLines.Checked;
      HlpMain.Settings.LastOptions.LineThreshold = (int)nudLineThreshold.Value;

      HlpMain.SaveSettings();
    }

    private void mnuFileExit_Click(object sender, EventArgs e) {
      Close();
    }

    private void mnuExtrasIgnoredFiles_Click(object sender, EventArgs e) {
      formIgnoredFiles ignoredFilesForm = new formIgnoredFiles();

      // Patterns are edited one per line, with the caret placed at the end. Only OK replaces the
      // list, and blank lines are kept but skipped when matching.
      ignoredFilesForm.txtPatterns.Lines = HlpMain.Settings.General.IgnoredFiles.ToArray();
      ignoredFilesForm.txtPatterns.Select(ignoredFilesForm.txtPatterns.Text.Length, 0);

      if (ignoredFilesForm.ShowDialog() == DialogResult.OK) {
        HlpMain.Settings.General.IgnoredFiles = new List<string>(ignoredFilesForm.txtPatterns.Lines);
      }
      ignoredFilesForm.Dispose();
    }

    private void mnuHelpWebsite_Click(object sender, EventArgs e) {
      try {
        Process browser = new Process();
        // UseShellExecute hands the URL to the shell's default handler; any failure to start shows
        // a message instead of throwing.
        browser.StartInfo.FileName = "http://www.softhouse.example/dldupcodefind.php";
        browser.StartInfo.UseShellExecute = true;
        browser.Start();
      } catch {
        MessageBox.Show("Ihr Standard-Webbrowser konnte nicht geöffnet werden.", "Standard-Webbrowser nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void mnuHelpEMail_Click(object sender, EventArgs e) {
      try {
        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(HlpMain.Config.AppExeFile);
        Process mailClient = new Process();
        string subject = string.Format("{0} {1}", versionInfo.ProductName, versionInfo.ProductVersion);
        // UrlEncode turns spaces into '+', which mailto subjects would show literally, so they are
        // replaced with %20.
        subject = HttpUtility.UrlEncode(subject).Replace("+", "%20");
        mailClient.StartInfo.FileName = "mailto:info@softhouse.example?subject=" + subject;
        mailClient.StartInfo.UseShellExecute = true;
        mailClient.Start();
      } catch {
        MessageBox.Show("Ihr Standard-Mailclient konnte nicht geöffnet werden.", "Standard-Mailclient nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void mnuHelpSupport_Click(object sender, EventArgs e) {
      try {
        Process browser = new Process();
        browser.StartInfo.FileName = "http://www.softhouse.example/tecdonate.php";
        browser.StartInfo.UseShellExecute = true;
        browser.Start();
      } catch {
        MessageBox.Show("Ihr Standard-Webbrowser konnte nicht geöffnet werden.", "Standard-Webbrowser nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void mnuHelpAbout_Click(object sender, EventArgs e) {
      formInfo infoForm = new formInfo();
      infoForm.ShowDialog(Form.ActiveForm);
      infoForm.Dispose();
    }

    private void btnDirectorySel_Click(object sender, EventArgs e) {
      dlgFolder.Description = "Wählen Sie bitte den Ordner aus, der die zu analysierenden Quelldateien enthält:";
      // The dialog opens at the typed path; only OK overwrites the combo text.
      dlgFolder.SelectedPath = cmbPath.Text;

      if (dlgFolder.ShowDialog() == DialogResult.OK) {
        cmbPath.Text = dlgFolder.SelectedPath;
      }
    }

    private void btnDupCode_Click(object sender, EventArgs e) {
      try {
        // Set before validation, so every early return below still passes through the finally
        // block that clears it and restores the controls.
        privAnalyzingInProgress = true;

        if (!Directory.Exists(cmbPath.Text.Trim())) {
          MessageBox.Show("Der angegebene Ordner existiert nicht.\r\nBitte geben Sie einen gültigen Ordner an.", "Doppelte Codezeilen suchen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }

        if (cmbFileMask.Text.Trim() == "") {
          MessageBox.Show("Bitte geben Sie eine Dateimaske an, z.B. *.txt", "Doppelte Codezeilen suchen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }

        // Clearing results and resetting the cancel flag first keeps a previous run's files,
        // matches or cancel request from carrying over.
        CL.Clear();
        CL.CancelOperation = false;

        // Settings, start, exit and the File menu are disabled so nothing can change or restart
        // the run during DoEvents; only Cancel stays usable.
        this.Cursor = Cursors.AppStarting;
        grpDupCode.Enabled = false;
        btnDupCode.Enabled = false;
        btnExit.Enabled = false;
        mnuFile.Enabled = false;
        btnCancel.Enabled = true;

        CodeList.FileParseOptions parseOptions = new CodeList.FileParseOptions();
        parseOptions.CaseSensitive = chkCaseSensitive.Checked;
        parseOptions.CommentStyle = (CodeList.ECommentStyle)(cmbIngoreComments.SelectedIndex + 1);
        parseOptions.IgnoreComments = chkIgnoreComments.Checked;
        parseOptions.IgnoreEmptyLines = chkIgnoreEmptyLines.Checked;
        parseOptions.IgnoreMultiSpace = chkIgnoreMultiSpace.Checked;
        parseOptions.TrimLines = chkTrimLines.Checked;
        parseOptions.ReplaceTabulators = chkReplaceTabulators.Checked;
        parseOptions.TabulatorSpaceCount = (int)nudTabulatorSpaceCount.Value;

        SearchOption searchOption;
        if (chkIncludeSubFolders.Checked) {
          searchOption = SearchOption.AllDirectories;
        } else {
          searchOption = SearchOption.TopDirectoryOnly;
        }

        tspbProgress.Visible = true;

        try {
          string maskText = cmbFileMask.Text.Trim();
          bool ignoreFile;
          string[] masks;
          string[] fileNames;
          int offset;
          string[] foundFiles;

          // Collect all files of all masks separated by ";".
          masks = maskText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
          fileNames = new string[0];
          offset = 0;

          foreach (string mask in masks) {
            foundFiles = Directory.GetFiles(cmbPath.Text.Trim(), mask, searchOption);
            offset = fileNames.Length;
            // The array grows by the new count, and the found names are copied starting at the old
            // length.
            Array.Resize<string>(ref fileNames, fileNames.Length + foundFiles.Length);
            Array.Copy(foundFiles, 0, fileNames, offset, foundFiles.Length);
          }

          // The divisor counts n load steps plus n·n comparison steps. With zero files it yields
          // infinity, but nothing adds it because the run ends at the empty-list check.
          privOneFilePercent = 100d / (fileNames.Length * fileNames.Length + fileNames.Length);
          privFilePercent = 0d;

          foreach (string fileName in fileNames) {
            ignoreFile = false;

            foreach (string pattern in HlpMain.Settings.General.IgnoredFiles) {
              // Patterns are regular expressions tested case-insensitively against the full path,
              // and the first hit excludes the file. An invalid pattern throws and is reported by
              // the catch below.
              if (!(pattern.Trim() == "") && Regex.IsMatch(fileName, pattern, RegexOptions.IgnoreCase)) {
                ignoreFile = true;
                break;
              }
            }

            if (!ignoreFile) {
              tsslText.Text = "Lade Datei \"" + Fnc.GetFileName(fileName) + "\"...";
              ssMain.Update();

              // A false result from AddFile ends the run without a message; the finally block
              // still restores the window.
              if (!CL.AddFile(fileName, parseOptions)) {
                return;
              }

              privFilePercent += privOneFilePercent;
              tspbProgress.Value = (int)privFilePercent;
              // Lets the status bar repaint and a Cancel click be handled between files.
              Application.DoEvents();
            }
          }
        } catch (Exception ex) {
          // An invalid mask, ignore pattern or folder ends the run with the reason shown.
          MessageBox.Show("Die Dateiliste konnte nicht erstellt werden.\r\n" + ex.Message, "Doppelte Codezeilen suchen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        // Also reached when every found file matched an ignore pattern.
        if (CL.CodeFiles.Count == 0) {
          MessageBox.Show("Es wurde keine Dateien mit den eingestellten Suchkriterien gefunden.", "Doppelte Codezeilen suchen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        if (!CL.GetCodeMatches((int)nudLineThreshold.Value)) {
          return;
        }

        if (CL.CodeMatches.Count == 0) {
          MessageBox.Show("Die Quelldateien enthalten keine doppelten Zeilen.", "Doppelte Codezeilen suchen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        // Path and mask enter the dropdown histories only after a run that produced matches.
        HlpMain.AddToComboList(cmbPath, cmbPath.Text.Trim(), 30);
        HlpMain.AddToComboList(cmbFileMask, cmbFileMask.Text.Trim(), 30);

        CL.CodeMatchesSort("LINECOUNT", true);

        formDupCode dupCodeForm = new formDupCode();
        // The result form gets the same CL instance and runs modally, so the in-progress flag
        // stays set until it closes.
        dupCodeForm.CL = CL;
        dupCodeForm.ShowDialog(this);
        dupCodeForm.Dispose();
      } finally {
        // Runs on every exit path, including validation failures, cancellation and caught errors,
        // returning the window to its idle state.
        privAnalyzingInProgress = false;
        tspbProgress.Value = 0;
        tspbProgress.Visible = false;
        tsslText.Text = "Bereit";
        grpDupCode.Enabled = true;
        btnDupCode.Enabled = true;
        btnExit.Enabled = true;
        mnuFile.Enabled = true;
        btnCancel.Enabled = false;
        this.Cursor = Cursors.Default;
      }
    }

    private void GetCodeMatches_ProcessStart(string sFileName1, string sFileName2) {
      // Only the file names, not the full paths, are shown; DoEvents processes a pending Cancel
      // between comparisons.
      tsslText.Text = "Suche nach doppelten Zeilen in \"" + Fnc.GetFileName(sFileName1) + "\" und \"" + Fnc.GetFileName(sFileName2) + "\"...";
      ssMain.Update();
      Application.DoEvents();
    }

    private void GetCodeMatches_ProcessEnd(string sFileName1, string sFileName2) {
      privFilePercent += privOneFilePercent;

      // The bar's Value cannot exceed its maximum of 100, so overshoot from rounding or extra
      // events is clamped.
      if (privFilePercent > 100d) {
        privFilePercent = 100d;
      }

      tspbProgress.Value = (int)privFilePercent;
      ssMain.Update();
      Application.DoEvents();
    }

    /// <summary>
    /// Also triggered by Escape, since this button is the form's CancelButton. It only sets
    /// CL.CancelOperation and disables itself so it cannot be pressed twice.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) {
      CL.CancelOperation = true;
      btnCancel.Enabled = false;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The tab-width box ranges 1–99 with default 2, and the line threshold box
    /// ranges 1–999 with default 3. The comment combo's item order must stay in step with the
    /// CommentStyle index mapping.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(formMain));
      ssMain = new StatusStrip();
      tspbProgress = new ToolStripProgressBar();
      tsslText = new ToolStripStatusLabel();
      dlgFolder = new FolderBrowserDialog();
      grpDupCode = new GroupBox();
      cmbPath = new ComboBox();
      cmbFileMask = new ComboBox();
      nudTabulatorSpaceCount = new NumericUpDown();
      nudLineThreshold = new NumericUpDown();
      btnPathSel = new Button();
      cmbIngoreComments = new ComboBox();
      chkIgnoreComments = new CheckBox();
      chkIgnoreMultiSpace = new CheckBox();
      chkIgnoreEmptyLines = new CheckBox();
      chkTrimLines = new CheckBox();
      chkReplaceTabulators = new CheckBox();
      chkCaseSensitive = new CheckBox();
      chkIncludeSubFolders = new CheckBox();
      lblLines1 = new Label();
      lblSpaces1 = new Label();
      lblLineThreshold = new Label();
      lblFileMask = new Label();
      lblDirectory = new Label();
      mnuMain = new MenuStrip();
      mnuFile = new ToolStripMenuItem();
      mnuFileExit = new ToolStripMenuItem();
      mnuExtras = new ToolStripMenuItem();
      mnuExtrasIgnoredFiles = new ToolStripMenuItem();
      mnuHelp = new ToolStripMenuItem();
      mnuHelpWebsite = new ToolStripMenuItem();
      mnuHelpEMail = new ToolStripMenuItem();
      mnuHelpSupport = new ToolStripMenuItem();
      toolStripMenuItem1 = new ToolStripSeparator();
      mnuHelpAbout = new ToolStripMenuItem();
      btnDupCode = new Button();
      btnCancel = new Button();
      btnExit = new Button();
      ssMain.SuspendLayout();
      grpDupCode.SuspendLayout();
      ((ISupportInitialize)nudTabulatorSpaceCount).BeginInit();
      ((ISupportInitialize)nudLineThreshold).BeginInit();
      mnuMain.SuspendLayout();
      this.SuspendLayout();
      //
      // ssMain
      //
      ssMain.Items.AddRange(new ToolStripItem[] { tspbProgress, tsslText });
      ssMain.Location = new Point(0, 331);
      ssMain.Name = "ssMain";
      ssMain.ShowItemToolTips = true;
      ssMain.Size = new Size(526, 22);
      ssMain.SizingGrip = false;
      ssMain.TabIndex = 2;
      //
      // tspbProgress
      //
      tspbProgress.Name = "tspbProgress";
      tspbProgress.Size = new Size(100, 16);
      //
      // tsslText
      //
      tsslText.AutoSize = false;
      tsslText.Name = "tsslText";
      tsslText.Size = new Size(409, 17);
      tsslText.Spring = true;
      tsslText.Text = "Bereit";
      tsslText.TextAlign = ContentAlignment.MiddleLeft;
      //
      // dlgFolder
      //
      dlgFolder.ShowNewFolderButton = false;
      //
      // grpDupCode
      //
      grpDupCode.Controls.Add(cmbPath);
      grpDupCode.Controls.Add(cmbFileMask);
      grpDupCode.Controls.Add(nudTabulatorSpaceCount);
      grpDupCode.Controls.Add(nudLineThreshold);
      grpDupCode.Controls.Add(btnPathSel);
      grpDupCode.Controls.Add(cmbIngoreComments);
      grpDupCode.Controls.Add(chkIgnoreComments);
      grpDupCode.Controls.Add(chkIgnoreMultiSpace);
      grpDupCode.Controls.Add(chkIgnoreEmptyLines);
      grpDupCode.Controls.Add(chkTrimLines);
      grpDupCode.Controls.Add(chkReplaceTabulators);
      grpDupCode.Controls.Add(chkCaseSensitive);
      grpDupCode.Controls.Add(chkIncludeSubFolders);
      grpDupCode.Controls.Add(lblLines1);
      grpDupCode.Controls.Add(lblSpaces1);
      grpDupCode.Controls.Add(lblLineThreshold);
      grpDupCode.Controls.Add(lblFileMask);
      grpDupCode.Controls.Add(lblDirectory);
      grpDupCode.Location = new Point(9, 33);
      grpDupCode.Name = "grpDupCode";
      grpDupCode.Size = new Size(507, 255);
      grpDupCode.TabIndex = 4;
      grpDupCode.TabStop = false;
      grpDupCode.Text = "Einstellungen";
      //
      // cmbPath
      //
      cmbPath.FormattingEnabled = true;
      cmbPath.Location = new Point(108, 18);
      cmbPath.Name = "cmbPath";
      cmbPath.Size = new Size(366, 21);
      cmbPath.TabIndex = 7;
      //
      // cmbFileMask
      //
      cmbFileMask.FormattingEnabled = true;
      cmbFileMask.Location = new Point(108, 42);
      cmbFileMask.Name = "cmbFileMask";
      cmbFileMask.Size = new Size(186, 21);
      cmbFileMask.TabIndex = 7;
      //
      // nudTabulatorSpaceCount
      //
      nudTabulatorSpaceCount.Location = new Point(207, 174);
      nudTabulatorSpaceCount.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      nudTabulatorSpaceCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nudTabulatorSpaceCount.Name = "nudTabulatorSpaceCount";
      nudTabulatorSpaceCount.Size = new Size(48, 21);
      nudTabulatorSpaceCount.TabIndex = 6;
      nudTabulatorSpaceCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
      //
      // nudLineThreshold
      //
      nudLineThreshold.Location = new Point(207, 222);
      nudLineThreshold.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
      nudLineThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nudLineThreshold.Name = "nudLineThreshold";
      nudLineThreshold.Size = new Size(48, 21);
      nudLineThreshold.TabIndex = 6;
      nudLineThreshold.Value = new decimal(new int[] { 3, 0, 0, 0 });
      //
      // btnPathSel
      //
      btnPathSel.Image = DupCodeFinder.Properties.Resources.FolderSelect;
      btnPathSel.Location = new Point(474, 17);
      btnPathSel.Name = "btnPathSel";
      btnPathSel.Size = new Size(24, 23);
      btnPathSel.TabIndex = 5;
      btnPathSel.UseVisualStyleBackColor = true;
      btnPathSel.Click += new EventHandler(btnDirectorySel_Click);
      //
      // cmbIngoreComments
      //
      cmbIngoreComments.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbIngoreComments.FormattingEnabled = true;
      cmbIngoreComments.Items.AddRange(new object[] {
        "Basic / Visual Basic",
        "C / C++ / C#",
        "Pascal / Object Pascal"});
      cmbIngoreComments.Location = new Point(207, 198);
      cmbIngoreComments.Name = "cmbIngoreComments";
      cmbIngoreComments.Size = new Size(150, 21);
      cmbIngoreComments.TabIndex = 4;
      //
      // chkIgnoreComments
      //
      chkIgnoreComments.AutoSize = true;
      chkIgnoreComments.Location = new Point(9, 201);
      chkIgnoreComments.Name = "chkIgnoreComments";
      chkIgnoreComments.Size = new Size(158, 17);
      chkIgnoreComments.TabIndex = 3;
      chkIgnoreComments.Text = "Kommentare ignorieren für:";
      chkIgnoreComments.UseVisualStyleBackColor = true;
      //
      // chkIgnoreMultiSpace
      //
      chkIgnoreMultiSpace.AutoSize = true;
      chkIgnoreMultiSpace.Location = new Point(9, 150);
      chkIgnoreMultiSpace.Name = "chkIgnoreMultiSpace";
      chkIgnoreMultiSpace.Size = new Size(241, 17);
      chkIgnoreMultiSpace.TabIndex = 3;
      chkIgnoreMultiSpace.Text = "Aufeinander folgende Leerzeichen ignorieren";
      chkIgnoreMultiSpace.UseVisualStyleBackColor = true;
      //
      // chkIgnoreEmptyLines
      //
      chkIgnoreEmptyLines.AutoSize = true;
      chkIgnoreEmptyLines.Location = new Point(9, 126);
      chkIgnoreEmptyLines.Name = "chkIgnoreEmptyLines";
      chkIgnoreEmptyLines.Size = new Size(135, 17);
      chkIgnoreEmptyLines.TabIndex = 3;
      chkIgnoreEmptyLines.Text = "Leere Zeilen ignorieren";
      chkIgnoreEmptyLines.UseVisualStyleBackColor = true;
      //
      // chkTrimLines
      //
      chkTrimLines.AutoSize = true;
      chkTrimLines.Location = new Point(9, 102);
      chkTrimLines.Name = "chkTrimLines";
      chkTrimLines.Size = new Size(141, 17);
      chkTrimLines.TabIndex = 3;
      chkTrimLines.Text = "Einrückungen entfernen";
      chkTrimLines.UseVisualStyleBackColor = true;
      //
      // chkReplaceTabulators
      //
      chkReplaceTabulators.AutoSize = true;
      chkReplaceTabulators.Location = new Point(9, 175);
      chkReplaceTabulators.Name = "chkReplaceTabulators";
      chkReplaceTabulators.Size = new Size(166, 17);
      chkReplaceTabulators.TabIndex = 3;
      chkReplaceTabulators.Text = "Tabulatoren ersetzen gegen:";
      chkReplaceTabulators.UseVisualStyleBackColor = true;
      //
      // chkCaseSensitive
      //
      chkCaseSensitive.AutoSize = true;
      chkCaseSensitive.Location = new Point(9, 78);
      chkCaseSensitive.Name = "chkCaseSensitive";
      chkCaseSensitive.Size = new Size(179, 17);
      chkCaseSensitive.TabIndex = 3;
      chkCaseSensitive.Text = "Groß-/Kleinschreibung beachten";
      chkCaseSensitive.UseVisualStyleBackColor = true;
      //
      // chkIncludeSubFolders
      //
      chkIncludeSubFolders.AutoSize = true;
      chkIncludeSubFolders.Location = new Point(303, 45);
      chkIncludeSubFolders.Name = "chkIncludeSubFolders";
      chkIncludeSubFolders.Size = new Size(145, 17);
      chkIncludeSubFolders.TabIndex = 3;
      chkIncludeSubFolders.Text = "Unterordner einbeziehen";
      chkIncludeSubFolders.UseVisualStyleBackColor = true;
      //
      // lblLines1
      //
      lblLines1.AutoSize = true;
      lblLines1.Location = new Point(261, 225);
      lblLines1.Name = "lblLines1";
      lblLines1.Size = new Size(35, 13);
      lblLines1.TabIndex = 1;
      lblLines1.Text = "Zeilen";
      //
      // lblSpaces1
      //
      lblSpaces1.AutoSize = true;
      lblSpaces1.Location = new Point(261, 177);
      lblSpaces1.Name = "lblSpaces1";
      lblSpaces1.Size = new Size(64, 13);
      lblSpaces1.TabIndex = 1;
      lblSpaces1.Text = "Leerzeichen";
      //
      // lblLineThreshold
      //
      lblLineThreshold.AutoSize = true;
      lblLineThreshold.Location = new Point(6, 225);
      lblLineThreshold.Name = "lblLineThreshold";
      lblLineThreshold.Size = new Size(129, 13);
      lblLineThreshold.TabIndex = 1;
      lblLineThreshold.Text = "Mindestanzahl der Zeilen:";
      //
      // lblFileMask
      //
      lblFileMask.AutoSize = true;
      lblFileMask.Location = new Point(6, 45);
      lblFileMask.Name = "lblFileMask";
      lblFileMask.Size = new Size(66, 13);
      lblFileMask.TabIndex = 1;
      lblFileMask.Text = "Dateimaske:";
      //
      // lblDirectory
      //
      lblDirectory.AutoSize = true;
      lblDirectory.Location = new Point(6, 21);
      lblDirectory.Name = "lblDirectory";
      lblDirectory.Size = new Size(45, 13);
      lblDirectory.TabIndex = 1;
      lblDirectory.Text = "Ordner:";
      //
      // mnuMain
      //
      mnuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuExtras, mnuHelp });
      mnuMain.Location = new Point(0, 0);
      mnuMain.Name = "mnuMain";
      mnuMain.Size = new Size(526, 24);
      mnuMain.TabIndex = 6;
      //
      // mnuFile
      //
      mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuFileExit });
      mnuFile.Name = "mnuFile";
      mnuFile.Size = new Size(44, 20);
      mnuFile.Text = "&Datei";
      //
      // mnuFileExit
      //
      mnuFileExit.Image = DupCodeFinder.Properties.Resources.Exit;
      mnuFileExit.Name = "mnuFileExit";
      mnuFileExit.ShortcutKeys = Keys.Alt | Keys.F4;
      mnuFileExit.Size = new Size(167, 22);
      mnuFileExit.Text = "B&eenden";
      mnuFileExit.Click += new EventHandler(mnuFileExit_Click);
      //
      // mnuExtras
      //
      mnuExtras.DropDownItems.AddRange(new ToolStripItem[] { mnuExtrasIgnoredFiles });
      mnuExtras.Name = "mnuExtras";
      mnuExtras.Size = new Size(50, 20);
      mnuExtras.Text = "E&xtras";
      //
      // mnuExtrasIgnoredFiles
      //
      mnuExtrasIgnoredFiles.Image = DupCodeFinder.Properties.Resources.IgnoredFile;
      mnuExtrasIgnoredFiles.Name = "mnuExtrasIgnoredFiles";
      mnuExtrasIgnoredFiles.Size = new Size(185, 22);
      mnuExtrasIgnoredFiles.Text = "&Ignorierte Dateien...";
      mnuExtrasIgnoredFiles.Click += new EventHandler(mnuExtrasIgnoredFiles_Click);
      //
      // mnuHelp
      //
      mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
        mnuHelpWebsite,
        mnuHelpEMail,
        mnuHelpSupport,
        toolStripMenuItem1,
        mnuHelpAbout});
      mnuHelp.Name = "mnuHelp";
      mnuHelp.Size = new Size(40, 20);
      mnuHelp.Text = "&Hilfe";
      //
      // mnuHelpWebsite
      //
      mnuHelpWebsite.Image = DupCodeFinder.Properties.Resources.Home;
      mnuHelpWebsite.Name = "mnuHelpWebsite";
      mnuHelpWebsite.Size = new Size(255, 22);
      mnuHelpWebsite.Text = "&Produktseite besuchen";
      mnuHelpWebsite.Click += new EventHandler(mnuHelpWebsite_Click);
      //
      // mnuHelpEMail
      //
      mnuHelpEMail.Image = DupCodeFinder.Properties.Resources.EMail;
      mnuHelpEMail.Name = "mnuHelpEMail";
      mnuHelpEMail.Size = new Size(255, 22);
      mnuHelpEMail.Text = "E-&Mail an den Autor senden";
      mnuHelpEMail.Click += new EventHandler(mnuHelpEMail_Click);
      //
      // mnuHelpSupport
      //
      mnuHelpSupport.Image = DupCodeFinder.Properties.Resources.Support;
      mnuHelpSupport.Name = "mnuHelpSupport";
      mnuHelpSupport.Size = new Size(255, 22);
      mnuHelpSupport.Text = "Duplicate Code Finder &unterstützen";
      mnuHelpSupport.Visible = false;
      mnuHelpSupport.Click += new EventHandler(mnuHelpSupport_Click);
      //
      // toolStripMenuItem1
      //
      toolStripMenuItem1.Name = "toolStripMenuItem1";
      toolStripMenuItem1.Size = new Size(252, 6);
      //
      // mnuHelpAbout
      //
      mnuHelpAbout.Image = DupCodeFinder.Properties.Resources.About;
      mnuHelpAbout.Name = "mnuHelpAbout";
      mnuHelpAbout.Size = new Size(255, 22);
      mnuHelpAbout.Text = "&Info über Duplicate Code Finder";
      mnuHelpAbout.Click += new EventHandler(mnuHelpAbout_Click);
      //
      // btnDupCode
      //
      btnDupCode.Image = DupCodeFinder.Properties.Resources.Find;
      btnDupCode.ImageAlign = ContentAlignment.MiddleLeft;
      btnDupCode.Location = new Point(9, 297);
      btnDupCode.Name = "btnDupCode";
      btnDupCode.Size = new Size(225, 24);
      btnDupCode.TabIndex = 3;
      btnDupCode.Text = "Doppelte Codezeilen suchen";
      btnDupCode.UseVisualStyleBackColor = true;
      btnDupCode.Click += new EventHandler(btnDupCode_Click);
      //
      // btnCancel
      //
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Enabled = false;
      btnCancel.Image = DupCodeFinder.Properties.Resources.Cancel;
      btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
      btnCancel.Location = new Point(240, 297);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(135, 24);
      btnCancel.TabIndex = 5;
      btnCancel.Text = "Abbrechen";
      btnCancel.UseVisualStyleBackColor = true;
      btnCancel.Click += new EventHandler(btnCancel_Click);
      //
      // btnExit
      //
      btnExit.Image = DupCodeFinder.Properties.Resources.Exit;
      btnExit.ImageAlign = ContentAlignment.MiddleLeft;
      btnExit.Location = new Point(381, 297);
      btnExit.Name = "btnExit";
      btnExit.Size = new Size(135, 24);
      btnExit.TabIndex = 5;
      btnExit.Text = "Beenden";
      btnExit.UseVisualStyleBackColor = true;
      btnExit.Click += new EventHandler(mnuFileExit_Click);
      //
      // formMain
      //
      this.AcceptButton = btnDupCode;
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.CancelButton = btnCancel;
      this.ClientSize = new Size(526, 353);
      this.Controls.Add(btnExit);
      this.Controls.Add(btnCancel);
      this.Controls.Add(grpDupCode);
      this.Controls.Add(btnDupCode);
      this.Controls.Add(ssMain);
      this.Controls.Add(mnuMain);
      this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = mnuMain;
      this.MaximizeBox = false;
      this.Name = "formMain";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Duplicate Code Finder";
      this.Load += new EventHandler(formMain_Load);
      this.FormClosing += new FormClosingEventHandler(formMain_FormClosing);
      ssMain.ResumeLayout(false);
      ssMain.PerformLayout();
      grpDupCode.ResumeLayout(false);
      grpDupCode.PerformLayout();
      ((ISupportInitialize)nudTabulatorSpaceCount).EndInit();
      ((ISupportInitialize)nudLineThreshold).EndInit();
      mnuMain.ResumeLayout(false);
      mnuMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
