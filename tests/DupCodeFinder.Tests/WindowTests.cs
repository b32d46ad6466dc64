/*
 * UI tests that construct the program's forms directly, show them, and read control values by
 * control name. They cover the main window filling its controls from Settings.xml, a search that
 * stops with a message box, the results window for two files, and the about box. Each test gets a
 * random data folder for its input files, and Dispose removes that folder and any Settings.xml the
 * test wrote. Find searches the whole control tree for the named control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DupCodeFinder.Tests
{
    /// <summary>
    /// Opens the program's windows with Show() (ShowDialog would wait for a user); under Linux
    /// they need a display, such as the one xvfb-run gives.
    /// </summary>
    [Collection("Program state")]
    public class WindowTests : IDisposable
    {
        private readonly string dataDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public WindowTests()
        {
            // The folder that the program reads Settings.xml from, as formMain_Load finds it.
            Assert.True(HlpMain.Initialize());
            Directory.CreateDirectory(dataDir);
        }

        public void Dispose()
        {
            File.Delete(HlpMain.Config.UserDataPath + "Settings.xml");
            Directory.Delete(dataDir, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true makes Controls.Find search nested containers; Single throws if the name
            // is missing or used twice, and the cast throws if the control has a different type.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MainWindowShowsTheSavedSettings()
        {
            // The file is written before the form is shown. IgnoreEmptyLines is absent from the
            // XML but its check box is expected to be checked, so a missing value keeps its
            // default, and CommentStyle 3 is expected to show as the Pascal entry.
            File.WriteAllText(HlpMain.Config.UserDataPath + "Settings.xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings><LastOptions>" +
                "<Path>" + dataDir + "</Path><PathList><Item>" + dataDir + "</Item></PathList>" +
                "<Mask>*.pas</Mask><MaskList><Item>*.pas</Item><Item>*.cs</Item></MaskList>" +
                "<IncludeSubFolders>1</IncludeSubFolders><CaseSensitive>1</CaseSensitive><TrimLines>0</TrimLines>" +
                "<CommentStyle>3</CommentStyle><TabulatorSpaceCount>4</TabulatorSpaceCount><LineThreshold>6</LineThreshold>" +
                "</LastOptions></Settings>");

            using (formMain form = new formMain())
            {
                form.Show();

                Assert.Equal(dataDir, Find<ComboBox>(form, "cmbPath").Text);
                Assert.Equal(new object[] { dataDir }, Find<ComboBox>(form, "cmbPath").Items.Cast<object>());
                Assert.Equal("*.pas", Find<ComboBox>(form, "cmbFileMask").Text);
                Assert.Equal(2, Find<ComboBox>(form, "cmbFileMask").Items.Count);
                Assert.True(Find<CheckBox>(form, "chkIncludeSubFolders").Checked);
                Assert.True(Find<CheckBox>(form, "chkCaseSensitive").Checked);
                Assert.False(Find<CheckBox>(form, "chkTrimLines").Checked);
                Assert.True(Find<CheckBox>(form, "chkIgnoreEmptyLines").Checked);
                Assert.Equal("Pascal / Object Pascal", Find<ComboBox>(form, "cmbIngoreComments").Text);
                Assert.Equal(4, Find<NumericUpDown>(form, "nudTabulatorSpaceCount").Value);
                Assert.Equal(6, Find<NumericUpDown>(form, "nudLineThreshold").Value);
            }
        }

        [Fact]
        public void SearchWithAnInvalidIgnorePatternSaysWhyItStopped()
        {
            File.WriteAllText(Path.Combine(dataDir, "a.cs"), "x;");
            string shown = null;

            using (formMain form = new formMain())
            using (Timer closer = new Timer { Interval = 100 })
            {
                form.Show();
                // "[" opens a character class that is never closed, so it is not a valid regular
                // expression and the search is expected to stop with a message.
                HlpMain.Settings.General.IgnoredFiles = new List<string> { "[" };
                Find<ComboBox>(form, "cmbPath").Text = dataDir;
                Find<ComboBox>(form, "cmbFileMask").Text = "*.cs";
                // The message box waits for a user, so the timer closes it.
                closer.Tick += delegate
                {
                    // The tick runs inside the message box's own message loop, which is why it can
                    // fire while PerformClick is still blocked; any open form other than the main
                    // window is taken to be that box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box != null)
                    {
                        shown = box.Text;
                        box.Close();
                    }
                };
                closer.Start();
                // PerformClick returns only after the box is closed, which is why the timer is
                // started first.
                Find<Button>(form, "btnDupCode").PerformClick();
            }

            Assert.Equal("Doppelte Codezeilen suchen", shown);
        }

        [Fact]
        public void ResultsWindowListsTheMatchesAndSelectsTheFirstBlock()
        {
            string a = Path.Combine(dataDir, "a.cs");
            string b = Path.Combine(dataDir, "b.cs");
            File.WriteAllLines(a, new[] { "a1;", "a2;", "a3;", "x", "b1;", "b2;", "b3;", "b4;", "y" });
            File.WriteAllLines(b, new[] { "b1;", "b2;", "b3;", "b4;", "z", "a1;", "a2;", "a3;", "w" });
            CodeList cl = new CodeList();
            Assert.True(cl.AddFile(a, new CodeList.FileParseOptions()));
            Assert.True(cl.AddFile(b, new CodeList.FileParseOptions()));
            Assert.True(cl.GetCodeMatches(3));
            cl.CodeMatchesSort("LINECOUNT", true);

            using (formDupCode form = new formDupCode())
            {
                // The match list is assigned before Show; the assertions below expect the window
                // to have filled itself from it by the time it appears.
                form.CL = cl;
                form.Show();

                ListView matches = Find<ListView>(form, "lvMatches");
                Assert.Equal(2, matches.Items.Count);
                Assert.Equal(new[] { a, "5", b, "1", "4" }, matches.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal("2 doppelte Zeilen", Find<StatusStrip>(form, "ssDupCode").Items[0].Text);
                Assert.Equal(new[] { 4, 5, 6, 7 }, Find<ListView>(form, "lvLines1").SelectedIndices.Cast<int>());
                Assert.Equal(new[] { 0, 1, 2, 3 }, Find<ListView>(form, "lvLines2").SelectedIndices.Cast<int>());
            }
        }

        [Fact]
        public void AboutBoxShowsTheVersionInfo()
        {
            using (formInfo form = new formInfo())
            {
                form.Show();

                // The caption and labels are compared with fixed strings, so any change to the
                // texts the about box shows has to be mirrored here.
                Assert.Equal("Info über Duplicate Code Finder", form.Text);
                Assert.Equal("Duplicate Code Finder", Find<Label>(form, "lblProdName").Text);
                Assert.Equal("Version 1.0.0", Find<Label>(form, "lblVersion").Text);
                Assert.Equal("Copyright © Max Muster", Find<Label>(form, "lblCopy").Text);
            }
        }
    }
}
