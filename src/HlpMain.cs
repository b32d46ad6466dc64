/*
 * Keeps the program's shared runtime state in two static holders: Config for paths and version,
 * and Settings for the last used search options and ignored files. Initialize must run first,
 * because it fills Config.UserDataPath, the folder where LoadSettings reads and SaveSettings
 * writes Settings.xml. Before that the path is null, and concatenation yields a bare
 * "Settings.xml" relative to the current directory. AddToComboList keeps a combo box as a
 * most-recent-first list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DupCodeFinder
{
	/// <summary>
	/// Hilfsfunktionen die nur aus der Laufzeitumgebung von DupCodeFinder benötigt werden
	/// </summary>
	static class HlpMain
	{
		/// <summary>
		/// Initialisierung der Config Daten, vor der Benutzung muss diese Funktion einmal aufgerufen werden!
		/// </summary>
		public static bool Initialize()
		{
			bool val = true;
			XmlAppSettings xAppSettings = new XmlAppSettings();

			// Any failure while reading the assembly location or version info makes Initialize
			// return false, and Config fields assigned before the failure keep their values.
			try
			{
				// Get AppExe and Version Information
				HlpMain.Config.AppExeFile = Assembly.GetExecutingAssembly().Location;
				FileInfo AppExeFi = new FileInfo(HlpMain.Config.AppExeFile);
				FileVersionInfo AppExeVer = FileVersionInfo.GetVersionInfo(HlpMain.Config.AppExeFile);

				// Set App Settings
				if (File.Exists(Directory.GetCurrentDirectory() + "\\DupCodeFinder.exe"))	// if file in execution folder
				{
					// A program started from its own folder uses the current directory, and
					// otherwise the folder of the running assembly is used. Both forms end in a
					// backslash so file names can be appended directly.
					HlpMain.Config.AppPath = Directory.GetCurrentDirectory() + "\\";
				}
				else
				{ 
					HlpMain.Config.AppPath = AppExeFi.DirectoryName + "\\";
				}
				HlpMain.Config.AppVersion = AppExeVer.ProductVersion;
				HlpMain.Config.UserDataPath = HlpMain.Config.AppPath;
			}
			catch
			{
				// Keine Config Dateien lesen
				return false;
			}

			return val;
		}

		/// <summary>
		/// Lädt die Anwendungseinstellungen
		/// </summary>
		public static bool LoadSettings()
		{
			try
			{
				XmlAppSettings Settings = new XmlAppSettings();
				// A missing or unreadable file leaves the settings empty, so every getter below
				// returns its default.
				Settings.LoadFromFile(HlpMain.Config.UserDataPath + "Settings.xml");
				HlpMain.Settings.LastOptions.Path = Settings.GetValueString("LastOptions.Path", "");
				HlpMain.Settings.LastOptions.Mask = Settings.GetValueString("LastOptions.Mask", "");
				HlpMain.Settings.LastOptions.PathList = Settings.GetValueListOfStrings("LastOptions.PathList");
				// Walking backwards keeps the remaining indexes valid while removing: for [A, B,
				// C] with B missing, x=2 keeps C, x=1 removes B and x=0 keeps A, giving [A, C].
				for (int x = HlpMain.Settings.LastOptions.PathList.Count - 1; x >= 0; x--)	// remove non existing directories
				{
					if (!Directory.Exists(HlpMain.Settings.LastOptions.PathList[x])) HlpMain.Settings.LastOptions.PathList.RemoveAt(x);
				}
				HlpMain.Settings.LastOptions.MaskList = Settings.GetValueListOfStrings("LastOptions.MaskList");
				HlpMain.Settings.LastOptions.IncludeSubFolders = Settings.GetValueBool("LastOptions.IncludeSubFolders", false);
				HlpMain.Settings.LastOptions.CaseSensitive = Settings.GetValueBool("LastOptions.CaseSensitive", false);
				HlpMain.Settings.LastOptions.TrimLines = Settings.GetValueBool("LastOptions.TrimLines", true);
				HlpMain.Settings.LastOptions.IgnoreEmptyLines = Settings.GetValueBool("LastOptions.IgnoreEmptyLines", true);
				HlpMain.Settings.LastOptions.IgnoreMultiSpace = Settings.GetValueBool("LastOptions.IgnoreMultiSpace", true);
				HlpMain.Settings.LastOptions.IgnoreComments = Settings.GetValueBool("LastOptions.IgnoreComments", true);
				// The stored integer is cast straight to the enum, with 2 as the fallback, so an
				// out-of-range number is not rejected here.
				HlpMain.Settings.LastOptions.CommentStyle = (CodeList.ECommentStyle) Settings.GetValueInt("LastOptions.CommentStyle", 2);
				HlpMain.Settings.LastOptions.ReplaceTabulators = Settings.GetValueBool("LastOptions.ReplaceTabulators", true);
				HlpMain.Settings.LastOptions.TabulatorSpaceCount = Settings.GetValueInt("LastOptions.TabulatorSpaceCount", 2);
				HlpMain.Settings.LastOptions.TabulatorSpaceCount = Settings.GetValueInt("LastOptions.TabulatorSpaceCount", 2);
				HlpMain.Settings.LastOptions.LineThreshold = Settings.GetValueInt("LastOptions.LineThreshold", 10);
				HlpMain.Settings.General.IgnoredFiles = Settings.GetValueListOfStrings("General.IgnoredFiles");
				return true;
			}
			catch
			{
				// An exception ends loading early: options already assigned keep their loaded
				// values, and the rest keep what they held before.
				return false;
			}
		}

		/// <summary>
		/// Speichert die Anwendungseinstellungen
		/// </summary>
		public static bool SaveSettings()
		{
			try
			{
				XmlAppSettings Settings = new XmlAppSettings();
				// The document starts empty with a Settings root, so only the keys written below
				// end up in it. They match the keys LoadSettings reads, so a save followed by a
				// load restores the same options.
				Settings.CreateRootNode("Settings");
				Settings.SetValue("LastOptions.Path", HlpMain.Settings.LastOptions.Path);
				Settings.SetValue("LastOptions.PathList", (List<string>)HlpMain.Settings.LastOptions.PathList); 
				Settings.SetValue("LastOptions.Mask", HlpMain.Settings.LastOptions.Mask);
				Settings.SetValue("LastOptions.MaskList", (List<string>)HlpMain.Settings.LastOptions.MaskList); 
				Settings.SetValue("LastOptions.IncludeSubFolders", HlpMain.Settings.LastOptions.IncludeSubFolders);
				Settings.SetValue("LastOptions.CaseSensitive", HlpMain.Settings.LastOptions.CaseSensitive);
				Settings.SetValue("LastOptions.TrimLines", HlpMain.Settings.LastOptions.TrimLines);
				Settings.SetValue("LastOptions.IgnoreEmptyLines", HlpMain.Settings.LastOptions.IgnoreEmptyLines);
				Settings.SetValue("LastOptions.IgnoreMultiSpace", HlpMain.Settings.LastOptions.IgnoreMultiSpace);
				Settings.SetValue("LastOptions.IgnoreComments", HlpMain.Settings.LastOptions.IgnoreComments);
				Settings.SetValue("LastOptions.CommentStyle", (int) HlpMain.Settings.LastOptions.CommentStyle);
				Settings.SetValue("LastOptions.ReplaceTabulators", HlpMain.Settings.LastOptions.ReplaceTabulators);
				Settings.SetValue("LastOptions.TabulatorSpaceCount", HlpMain.Settings.LastOptions.TabulatorSpaceCount);
				Settings.SetValue("LastOptions.LineThreshold", HlpMain.Settings.LastOptions.LineThreshold);
				Settings.SetValue("General.IgnoredFiles", (List<string>)HlpMain.Settings.General.IgnoredFiles);
				// The result of SaveToFile is returned as is, while an exception while building
				// the document gives false.
				return Settings.SaveToFile(HlpMain.Config.UserDataPath + "Settings.xml");
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Fügt Elemente zur Combobox hinzu, aber nicht mehr als iMaxItems
		/// </summary>
		public static void AddToComboList(ComboBox cbCombo, string sString, int iMaxItems)
		{
			// Null or empty input leaves the combo box unchanged.
			if (string.IsNullOrEmpty(sString)) return;
			// An existing entry is removed before inserting at the top, so a reused string moves
			// to the front instead of appearing twice.
			int idx = cbCombo.Items.IndexOf(sString);
			if (idx > -1) cbCombo.Items.RemoveAt(idx);
			cbCombo.Items.Insert(0, sString);
			// Trims from the end: with items [d, c, a, b] and iMaxItems 3, i=4 removes index 3,
			// leaving [d, c, a]. With iMaxItems 0 every item, including the new one, is removed,
			// though Text is still set.
			if (cbCombo.Items.Count > iMaxItems)
			{
				for (int i = cbCombo.Items.Count; i > iMaxItems; i--) cbCombo.Items.RemoveAt(i - 1);
			}
			cbCombo.Text = sString;
		}


		/// <summary>
		/// Zugriff auf die Settings
		/// </summary>
		static public CSettings Settings = new CSettings();
		/// <summary>
		/// Type of the shared Settings instance: LoadSettings fills it and SaveSettings writes it
		/// back out.
		/// </summary>
		public class CSettings
		{
			public CSettingsLastOptions LastOptions = new CSettingsLastOptions();
			public CSettingsGeneral General = new CSettingsGeneral();
		}

		/// <summary>
		/// Folgende Einstellungen sind (teilweise) nutzerspezifisch und sollten in den Settings gespeichert werden
		/// </summary>
		public class CSettingsLastOptions
		{
			public string Path;
			/// <summary>
			/// The lists start empty, so they can be used before LoadSettings runs, which replaces
			/// them with lists read from the file.
			/// </summary>
			public List<string> PathList = new List<string>();
			public string Mask;
			public List<string> MaskList = new List<string>();
			public bool IncludeSubFolders;
			public bool CaseSensitive;
			public bool TrimLines;
			public bool IgnoreEmptyLines;
			public bool IgnoreMultiSpace;
			public bool IgnoreComments;
			public bool ReplaceTabulators;
			public int  TabulatorSpaceCount;
			public CodeList.ECommentStyle CommentStyle;
			public int LineThreshold;
		}

		/// <summary>
		/// Allgemeine Einstellungen
		/// </summary>
		public class CSettingsGeneral
		{
			public List<string> IgnoredFiles = new List<string>();
		}

		/// <summary>
		/// Zugriff auf die Config Properties
		/// </summary>
		public static class Config
		{
			/// <summary>
			/// These stay null until Initialize assigns them.
			/// </summary>
			public static string AppExeFile;
			public static string AppPath;
			public static string AppVersion;
			public static string UserDataPath;
		}
	}
}
