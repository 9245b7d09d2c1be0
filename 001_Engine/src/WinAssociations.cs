/*
 * Builds an AssociationFolder with the applications that the registry lists for an item's
 * extension and the requested verb. There are four sources, each read through GetFromShellKey with
 * its own order. These are the extension's default class (0), the OpenWithProgids entries (1), the
 * OpenWithList applications under HKCR\Applications (2) and the PerceivedType key under
 * SystemFileAssociations (4). The folder inserts items by Order and skips repeated application
 * paths, so the first source that names an application wins, and lower orders come first.
 */
using System;
using Engine.DataItems;
using Engine.Bookmark;
using Microsoft.Win32;

namespace Engine
{
	/// <summary>
	/// Reads the file associations of the operating system from the registry.
	/// </summary>
	public static class WinAssociations
	{
		private const string CPerceivedType = "PerceivedType";
		private const string COpenWithList = "OpenWithList";
		private const string COpenWithProgids = "OpenWithProgids";
		private const string CSystemFileAssociations = "SystemFileAssociations";
		private const string CShell = "shell";
		private const string CVerb_Open = "open";
		private const string CVerb_Edit = "edit";
		private const string CVerb_Print = "print";
		private const string CCommand = "command";
		private const string CApplications = "Applications";

		/// <summary>
		/// Returns all possible verbs for items defined by their extension.
		/// </summary>
		public static AssociationFolder GetAllForItem(IZenItem item, AssociationVerbType verb)
		{
			if (item == null) return null;
			string extension = item.Extension;
			if (string.IsNullOrEmpty(extension)) return null;
			// An extension is taken with or without its dot: "txt" becomes ".txt".
			if (!extension.StartsWith(".")) extension = "." + extension;
			RegistryKey extKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension);
			if (extKey == null) return null;

			AssociationFolder folder = new AssociationFolder("OSAssociations");
			//standard key
			string classType = extKey.GetValue(null) as string;
			RegistryKey defKey;
			if (!string.IsNullOrEmpty(classType))
			{
				defKey = Registry.ClassesRoot.OpenSubKey(classType);
				if (defKey != null)
				{
					GetFromShellKey(defKey, verb, folder, 0);
					defKey.Close();
				}
			}

			//OpenWithProgIDs
			RegistryKey openWithProgidsKey = extKey.OpenSubKey(COpenWithProgids);
			if (openWithProgidsKey != null)
			{
				string[] openWithProgIDs = openWithProgidsKey.GetValueNames();
				foreach (string progId in openWithProgIDs)
				{
					if (string.IsNullOrEmpty(progId)) continue;
					// The default class was already read with order 0, so it is skipped here.
					if (progId == classType) continue;
					defKey = Registry.ClassesRoot.OpenSubKey(progId);
					if (defKey != null)
					{
						GetFromShellKey(defKey, verb, folder, 1);
						defKey.Close();
					}
				}
				openWithProgidsKey.Close();
			}

			//OpenWithList
			RegistryKey openWithListKey = extKey.OpenSubKey(COpenWithList);
			if (openWithListKey != null)
			{
				RegistryKey appsKey = Registry.ClassesRoot.OpenSubKey(CApplications);
				if (appsKey != null)
				{
					// OpenWithList holds application names as subkeys, and they are resolved under
					// HKCR\Applications.
					string[] appSubKeys = openWithListKey.GetSubKeyNames();
					RegistryKey appKey;
					foreach (string appName in appSubKeys)
					{
						appKey = appsKey.OpenSubKey(appName);
						if (appKey != null)
						{
							GetFromShellKey(appKey, verb, folder, 2);
							appKey.Close();
						}
					}
					appsKey.Close();
				}
				openWithListKey.Close();
			}

			//PerceivedType
			string perceivedType = extKey.GetValue(CPerceivedType) as string;
			if (!string.IsNullOrEmpty(perceivedType))
			{
				RegistryKey perceivedKey;
				// A perceived type "text", for example, is looked up under
				// "SystemFileAssociations\text".
				string path = string.Format(@"{0}\{1}", CSystemFileAssociations, perceivedType);
				perceivedKey = Registry.ClassesRoot.OpenSubKey(path);
				if (perceivedKey != null)
				{
					GetFromShellKey(perceivedKey, verb, folder, 4);
					perceivedKey.Close();
				}
			}
			// The folder is returned even when no source gave an application.
			return folder;
		}

		private static bool GetFromShellKey(RegistryKey regKey, AssociationVerbType verb, AssociationFolder result, ushort order)
		{
			if (regKey == null) return false;
			bool found = false;
			// For the Edit verb the path is "shell\edit\command".
			string fullCommand = string.Format(@"{0}\{1}\{2}", CShell, GetVerbString(verb), CCommand);
			RegistryKey cmdKey = regKey.OpenSubKey(fullCommand);
			if (cmdKey != null)
			{
				string command = cmdKey.GetValue(null) as string;
				if (!string.IsNullOrEmpty(command))
				{
					// Found is true once a command exists, even if no path could be parsed or the
					// application is already listed.
					found = true;
					// Parse Application path.
					string appPath = ParseApplicationPath(command);

					if (!string.IsNullOrEmpty(appPath) && !ApplicationAlreadyInFolder(result, appPath))
					{
						WindowsAssociationItem item = new WindowsAssociationItem();
						item.ApplicationPath = appPath;
						// The raw registry command becomes the format, and GetCommandLine later
						// replaces only its {exepath} and {item.FullPath} placeholders.
						item.CommandLineFormat = command;
						item.Order = order;
						result.Add(item);
					}
				}
				cmdKey.Close();
			}
			return found;
		}

		private static string GetVerbString(AssociationVerbType verb)
		{
			switch (verb)
			{
				case AssociationVerbType.Open:
					return CVerb_Open;
				case AssociationVerbType.Edit:
					return CVerb_Edit;
				case AssociationVerbType.Print:
					return CVerb_Print;
			}
			// Any verb not listed falls back to "open".
			return CVerb_Open;
		}

		/// <summary>
		/// Returns the command to be executed without parameters, as string.
		/// </summary>
		private static string ParseApplicationPath(string command)
		{
			if (string.IsNullOrEmpty(command)) return string.Empty;
			int endIndex = -1;
			// A quoted command returns the text inside the first pair of quotes. "\"C:\\A
			// B\\app.exe\" \"%1\"" gives C:\A B\app.exe, and a missing closing quote gives an
			// empty string.
			if (command.StartsWith("\""))
			{
				endIndex = command.IndexOf('"', 1);
				if (endIndex > 0) return command.Substring(1, endIndex - 1);
				else return string.Empty;
			}
			else
			{
				// An unquoted command is cut at each space in turn until the prefix ends in an
				// executable extension. That allows unquoted paths with spaces. For example,
				// "C:\Program Files\app.exe %1" first tests "C:\Program", then "C:\Program
				// Files\app.exe". Once no space is left, the whole command is tested, and the loop
				// ends.
				endIndex = 0;
				while (endIndex >= 0)
				{
					endIndex = command.IndexOf(" ", endIndex + 1);
					string subString;
					if (endIndex > 0) subString = command.Substring(0, endIndex);
					else subString = command;

					if (subString.EndsWith(".exe", StringComparison.InvariantCultureIgnoreCase)
						|| subString.EndsWith(".com", StringComparison.InvariantCultureIgnoreCase)
						|| subString.EndsWith(".bat", StringComparison.InvariantCultureIgnoreCase)
						|| subString.EndsWith(".cmd", StringComparison.InvariantCultureIgnoreCase)
						|| subString.EndsWith(".vbs", StringComparison.InvariantCultureIgnoreCase))
						return subString;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The paths are compared exactly and with case.
		/// </summary>
		private static bool ApplicationAlreadyInFolder(AssociationFolder folder, string applicationPath)
		{
			if (folder == null || string.IsNullOrEmpty(applicationPath)) return false;
			AssociationItem singleItem;
			foreach (var single in folder.GetChildren())
			{
				singleItem = single as AssociationItem;
				if (singleItem == null) continue;
				if (singleItem.ApplicationPath == applicationPath) return true;
			}

			return false;
		}
	}
}
