/*
 * Tests the program's settings storage: HlpMain saving and loading the last-used options through
 * Settings.xml, the XmlAppSettings class used to read and write values, and the helper that keeps
 * a combo box of recent entries. Each test starts with the settings file deleted and a fresh
 * CSettings object, and Dispose deletes the file again so later tests start without one.
 * Initialize is called before the file path is taken from Config.UserDataPath.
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
    /// HlpMain keeps its settings in static fields and writes Settings.xml beside the exe, so
    /// these tests share one collection with the window tests and never run in parallel.
    /// </summary>
    [Collection("Program state")]
    public class SettingsTests : IDisposable
    {
        public SettingsTests()
        {
            Assert.True(HlpMain.Initialize());
            // File.Delete does not throw when the file is absent, so this also works when no
            // earlier run left a file behind.
            File.Delete(HlpMain.Config.UserDataPath + "Settings.xml");
            // Replacing the static settings object drops any values a previous test left in
            // memory.
            HlpMain.Settings = new HlpMain.CSettings();
        }

        public void Dispose()
        {
            File.Delete(HlpMain.Config.UserDataPath + "Settings.xml");
        }

        [Fact]
        public void SaveThenLoadGivesBackEverySetting()
        {
            string existing = Path.GetTempPath();
            // A path that does not exist on disk; after the round trip, PathList is expected to
            // hold only the existing folder, so loading drops folders that are gone.
            string removed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            HlpMain.CSettingsLastOptions o = HlpMain.Settings.LastOptions;
            o.Path = existing;
            o.PathList = new List<string> { removed, existing };
            o.Mask = "*.cs;*.vb";
            o.MaskList = new List<string> { "*.cs;*.vb", "*.pas" };
            o.IncludeSubFolders = true;
            o.CaseSensitive = true;
            o.TrimLines = false;
            o.IgnoreEmptyLines = false;
            o.IgnoreMultiSpace = false;
            o.IgnoreComments = false;
            o.CommentStyle = CodeList.ECommentStyle.Pascal;
            o.ReplaceTabulators = false;
            o.TabulatorSpaceCount = 4;
            o.LineThreshold = 7;
            HlpMain.Settings.General.IgnoredFiles = new List<string> { @"\.designer\.cs$", "obj" };

            Assert.True(HlpMain.SaveSettings());
            // A fresh object before loading makes sure the asserted values come from the file and
            // not from the object that was saved.
            HlpMain.Settings = new HlpMain.CSettings();
            Assert.True(HlpMain.LoadSettings());

            o = HlpMain.Settings.LastOptions;
            Assert.Equal(existing, o.Path);
            Assert.Equal(new[] { existing }, o.PathList);
            Assert.Equal("*.cs;*.vb", o.Mask);
            Assert.Equal(new[] { "*.cs;*.vb", "*.pas" }, o.MaskList);
            Assert.Equal(new[] { true, true, false, false, false, false, false },
                new[] { o.IncludeSubFolders, o.CaseSensitive, o.TrimLines, o.IgnoreEmptyLines, o.IgnoreMultiSpace, o.IgnoreComments, o.ReplaceTabulators });
            Assert.Equal(CodeList.ECommentStyle.Pascal, o.CommentStyle);
            Assert.Equal(4, o.TabulatorSpaceCount);
            Assert.Equal(7, o.LineThreshold);
            Assert.Equal(new[] { @"\.designer\.cs$", "obj" }, HlpMain.Settings.General.IgnoredFiles);
        }

        [Fact]
        public void LoadWithoutSettingsFileSetsTheFirstRunDefaults()
        {
            // The return value of LoadSettings is not checked here; the test only expects
            // first-run defaults: threshold 10, C-style comments, tab width 2, the whitespace and
            // comment options on, and an empty path list.
            HlpMain.LoadSettings();

            HlpMain.CSettingsLastOptions o = HlpMain.Settings.LastOptions;
            Assert.Equal(10, o.LineThreshold);
            Assert.Equal(CodeList.ECommentStyle.Cpp, o.CommentStyle);
            Assert.Equal(2, o.TabulatorSpaceCount);
            Assert.Equal(new[] { true, true, true, true, true, false, false },
                new[] { o.TrimLines, o.IgnoreEmptyLines, o.IgnoreMultiSpace, o.IgnoreComments, o.ReplaceTabulators, o.CaseSensitive, o.IncludeSubFolders });
            Assert.Empty(o.PathList);
        }

        [Fact]
        public void WritingAgainAndClearReplaceTheOldValues()
        {
            string file = HlpMain.Config.UserDataPath + "Settings.xml";
            XmlAppSettings settings = new XmlAppSettings();
            settings.CreateRootNode("Settings");
            settings.SetValue("General.IgnoredFiles", new List<string> { "a", "b" });
            // Setting the same key again replaces the whole list rather than appending, so only
            // "c" remains.
            settings.SetValue("General.IgnoredFiles", new List<string> { "c" });
            Assert.Equal(new[] { "c" }, settings.GetValueListOfStrings("General.IgnoredFiles"));

            // After Clear, the saved file holds only the Mask key, and the list read back is
            // expected to be empty rather than null, since Assert.Empty would fail on null.
            settings.Clear();
            settings.SetValue("LastOptions.Mask", "*.cs");
            Assert.True(settings.SaveToFile(file));
            XmlAppSettings loaded = new XmlAppSettings();
            Assert.True(loaded.LoadFromFile(file));
            Assert.Equal("*.cs", loaded.GetValueString("LastOptions.Mask"));
            Assert.Empty(loaded.GetValueListOfStrings("General.IgnoredFiles"));
        }

        [Fact]
        public void CaseSensitiveTagsKeepNamesThatDifferOnlyInCase()
        {
            XmlAppSettings settings = new XmlAppSettings();
            settings.CreateRootNode("Settings");
            // With CaseSesitiveTags on, "path" and "Path" are separate nodes holding separate
            // values.
            settings.CaseSesitiveTags = true;
            settings.SetValue("Options.path", "lower");
            settings.SetValue("Options.Path", "upper");
            Assert.Equal("lower", settings.GetValueString("Options.path"));
            Assert.Equal("upper", settings.GetValueString("Options.Path"));

            // Renaming moves the value to the new name, and looking up the old name afterwards is
            // expected to return null.
            Assert.True(settings.RenameNode(settings.GetNodeByPath("Options.path"), "PATH"));
            Assert.Equal("lower", settings.GetValueString("Options.PATH"));
            Assert.Null(settings.GetValueString("Options.path"));
        }

        [Fact]
        public void AddToComboListMovesAnEntryToTheTopAndKeepsTheMaximum()
        {
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "a", "b", "c" });

            // An existing entry moves to the top instead of being added again; a new entry when
            // three are already held drops the last one, "c", and becomes the combo's text.
            HlpMain.AddToComboList(combo, "b", 3);
            Assert.Equal(new object[] { "b", "a", "c" }, new List<object>(combo.Items.Cast<object>()));

            HlpMain.AddToComboList(combo, "d", 3);
            Assert.Equal(new object[] { "d", "b", "a" }, new List<object>(combo.Items.Cast<object>()));
            Assert.Equal("d", combo.Text);
        }
    }
}
