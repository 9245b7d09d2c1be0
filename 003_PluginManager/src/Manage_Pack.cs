/*
 * Builds a .zepp plugin package: a Deflate-compressed zip of every file under a source folder,
 * written to the given target path. CheckOptions requires exactly two arguments, an existing
 * source folder, and a PluginInfo.xml directly inside it. Pack replaces any existing target and
 * creates the target's folder if needed. It then adds the files recursively with paths relative to
 * the source folder, and records either success or the exception message in the Result.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;

using Engine;
using Engine.Configuration;
using Engine.Plugins;

namespace PluginManager
{
  internal static class Manage_Pack
  {
    private const string CDefaultPluginExtension = ".zepp";


    public static void CheckOptions(CommandLineOptions options, Result result)
    {
      if (options.CmdLineArgs.Count != 2)
      {
        result.AddMessage(LogItemType.Error, 
          "There must be 2 parameter given for the pack action:\nThe first is the source folder where the plugin files are.\nThe second is the target filepath.");
      }
      else
      {
        if(!Directory.Exists(options.CmdLineArgs[0]))
        {
          result.AddMessage(LogItemType.Error,
            "The given folder parameter cannot be found on:\n{0}", options.CmdLineArgs[0]);
        }
        else if(!File.Exists(Path.Combine(options.CmdLineArgs[0], "PluginInfo.xml")))
        {
          result.AddMessage(LogItemType.Error,
            "There is no {0} in the given folder. It must be there in order to create a plugin!", 
            "PluginInfo.xml");
        }
      }
    }

    
    public static void Pack(CommandLineOptions options, Result result)
    {
      // Avoid coding error
      if (options == null || result == null) 
        return;

      if (result.HasError) 
        return;

      // 1. Preparations and tests
      string targetPluginPackagePath = options.CmdLineArgs[1];
      // The extension is appended when missing, so "out\myplugin" becomes "out\myplugin.zepp". The
      // comparison is case-sensitive, so a name ending in ".ZEPP" also gets ".zepp" appended.
      if (!targetPluginPackagePath.EndsWith(CDefaultPluginExtension))
        targetPluginPackagePath += CDefaultPluginExtension; // *.zepp plugin package

      if (File.Exists(targetPluginPackagePath))
      {
        try
        {
          // A failed delete is ignored here because the existence check right after decides the
          // outcome: a file that is still there stops the action with an error, and a removed one
          // only earns a warning.
          File.Delete(targetPluginPackagePath);
        }
        catch
        { 
          // Do nothing, actually... File.Exists later...
        }

        if (File.Exists(targetPluginPackagePath))
        {
          result.AddMessage(LogItemType.Error,
            "The given file already exists on:\n{0}\nDeletion is attempted, but failed, delete it manually!", targetPluginPackagePath);
          return;
        }
        else
          result.AddMessage(LogItemType.Warning,
            "The given file was already exists. It was deleted automatically.");
      }

      // 2. Create file archive from Plugin folder
      try
      {
        // 2.1. Search files in target plugin folder.
        string targetDirectory = Path.GetDirectoryName(targetPluginPackagePath);

        if(!String.IsNullOrEmpty(targetDirectory) && !Directory.Exists(targetDirectory))
          Directory.CreateDirectory(targetDirectory);

        ZipStorer targetPackageStorer = ZipStorer.Create(targetPluginPackagePath, String.Empty);

        // 2.2. Add to package with refreshed time stamp.
        string sourceFolderPath = options.CmdLineArgs[0];
        // Number of leading characters to cut to get an entry name: the folder length plus one for
        // the separator, unless the path already ends with one. For example, with "src\plugin" (10
        // characters), the file "src\plugin\lib\a.dll" loses 11 characters and becomes entry
        // "lib\a.dll".
        int lengthOfSourceFolder = 
          sourceFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? sourceFolderPath.Length : sourceFolderPath.Length + 1;
        foreach (string filepath in GetFileList(sourceFolderPath))
        {
          string filenameInZipFile = null;
          // Files whose path text does not start with the source folder text are stored flat,
          // under their file name alone.
          if (filepath.StartsWith(sourceFolderPath))
            filenameInZipFile = filepath.Remove(0, lengthOfSourceFolder);
          else
            filenameInZipFile = Path.GetFileName(filepath);

          targetPackageStorer.AddFile(ZipStorer.Compression.Deflate, filepath, filenameInZipFile, null);
        }
        targetPackageStorer.Close();

        result.AddMessage(LogItemType.Information, 
          "The Plugin successfully created:\n{0}", targetPluginPackagePath);
      }
      catch (Exception error)
      {
        result.AddMessage(LogItemType.Error, 
          "Failed plugin creation.\nMessage: {0}", error.Message);
      }
    }


    /// <summary>
    /// Lists each folder's own files before recursing into every subdirectory, so the result is
    /// depth-first. Returns null for an empty or missing folder name.
    /// </summary>
    private static IEnumerable<string> GetFileList(string folder)
    {
      if (String.IsNullOrEmpty(folder))
        return null;
      if (!Directory.Exists(folder)) 
        return null;

      List<string> fileList = new List<string>();
      fileList.AddRange(Directory.GetFiles(folder));

      string[] targetFolders = Directory.GetDirectories(folder);
      foreach (string targetFolder in targetFolders)
        fileList.AddRange(GetFileList(targetFolder));

      return fileList;
    }
  }
}
