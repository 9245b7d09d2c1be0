/*
 * Loads a plugin assembly from the path in the first argument, finds its exported info and
 * entry-point classes, instantiates the info class, and writes a PluginInfo.xml describing it.
 * CheckOptions validates that there are one or two arguments and that the assembly file exists;
 * Extract stops if errors were recorded. Before loading, Extract stores the assembly's folder in
 * hintPath and hooks AssemblyResolve, so dependencies the runtime cannot find are looked up as
 * DLLs next to the plugin. The optional second argument overrides the output path, which otherwise
 * defaults to PluginInfo.xml in that same folder.
 */
using System;
using System.IO;
using System.Reflection;

using Engine;
using Engine.Plugins;
using Engine.Plugins.Attributes;

namespace PluginManager
{
  internal static class Manage_ExtractInfo
  {
    internal const string CDefaultInfoFileName = "PluginInfo.xml";
    
    /// <summary>
    /// Folder of the assembly being extracted, set by Extract and read by
    /// CurrentDomain_AssemblyResolve; being static, it holds the folder of the most recent
    /// extraction.
    /// </summary>
    private static string hintPath;


    /// <summary>
    /// Checks run in order and only the first failure is reported: no arguments, more than two,
    /// then a missing first file. The optional second argument, the output path, is not checked.
    /// </summary>
    public static void CheckOptions(CommandLineOptions options, Result result)
    {
      if(options.CmdLineArgs.Count <  1)
      {
        result.AddMessage(LogItemType.Error, 
          "One existing file must be given: The plugin container assmebly.");
      }
      else if(options.CmdLineArgs.Count >  2)
      {
        result.AddMessage(LogItemType.Error, 
          "Too many paramters. There must be one or two.");
      }
      else if(!File.Exists(options.CmdLineArgs[0]))
      {
        result.AddMessage(LogItemType.Error,
          "The given file cannot be found on:\n{0}", options.CmdLineArgs[0]);
      }
    }

    
    public static void Extract(CommandLineOptions options, Result result)
    {
      if(result.HasError) 
        return;

      // Load the assembly from the given path and got its info.
      AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
      // Must be set before LoadFile, since resolving the plugin's references during loading or
      // type inspection reads this folder.
      hintPath = Path.GetDirectoryName(Path.GetFullPath(options.CmdLineArgs[0]));

      Assembly pluginAssembly = null;
      try
      { 
        pluginAssembly = Assembly.LoadFile(Path.GetFullPath(options.CmdLineArgs[0])); 
      }
      catch (Exception error) 
      {
        result.AddMessage(LogItemType.Error,
           "The given assembly cannot be loaded. Error message:\n{0}", error.Message);
           return;
      }

      // The ID comes from the single assembly-level ZenPluginAttribute, or is Guid.Empty when
      // there is not exactly one; the version is the assembly version.
      PluginIdentity pluginID = new PluginIdentity(GetPluginID(pluginAssembly), pluginAssembly.GetName().Version);
      PluginRuntimeInfo pluginRTI = new PluginRuntimeInfo(pluginID, Path.GetFileName(options.CmdLineArgs[0]));
      
      Type[] publicTypes = pluginAssembly.GetExportedTypes();
      // Each search returns the first public concrete class deriving from the given base, so with
      // several candidates the one GetExportedTypes lists first is used.
      Type pluginInfoType = GetTypeFromAssembly(publicTypes, typeof(PluginInfoBase));
      Type pluginEntryPointType = GetTypeFromAssembly(publicTypes, typeof(PluginEntryPointBase));

      // Check out extracted type info.
      if (pluginInfoType == null)
      {
        result.AddMessage(LogItemType.Error, "The given assembly does not contain a PluginInfoBase descandant. It is mandatory for a plugin assemnbly.");
      }
      else if (pluginEntryPointType == null)
      {
        result.AddMessage(LogItemType.Error, "The given assembly does not contain a PluginEntryPointBase descandant. It is mandatory for a plugin assemnbly.");
      }
      else
      {
        // Create an instance of the found info class.
        PluginInfoBase createdInfo = CreateInstanceFromType<PluginInfoBase>(pluginInfoType);
        // A null here means the found type has no public parameterless constructor.
        if (createdInfo == null)
        {
          result.AddMessage(LogItemType.Error,
            "The PluginInfo cannot be instantiated. Its parameterless constructor might be missing.");
        }
        else if (String.IsNullOrEmpty(createdInfo.Name))
        {
          result.AddMessage(LogItemType.Error,
            "The PluginInfo.Name seems to be empty. It is not allowed.\nType: {0}", pluginInfoType.FullName);
        }
        else
        {
          // Search pathname to produce the xml.
          string targetXmlPath = Path.Combine(hintPath, CDefaultInfoFileName);
          // Example: for plugins\a.dll with no second argument the output is
          // plugins\PluginInfo.xml, using the full path of that folder.
          if (options.CmdLineArgs.Count > 1)
            targetXmlPath = options.CmdLineArgs[1];
          // An existing target is deleted first; if deletion fails the error is reported and
          // nothing is written.
          if (File.Exists(targetXmlPath))
          {
            try
            {
              File.Delete(targetXmlPath);
            }
            catch(Exception error)
            {
              result.AddMessage(LogItemType.Error,
                "The target file already exists, and cannot be deleted at:\n{0}\nError message: {1}", 
                targetXmlPath, error.Message);
              return;
            }
          }

          // Extract 
          try
          {
            GenerateXML(targetXmlPath, pluginRTI, createdInfo);
          }
          catch (Exception error)
          {
            result.AddMessage(LogItemType.Error,
              "The xml file cannot be generated\nError message: {0}", error.Message);
            return;
          }

          // OK, it's done now
          Console.WriteLine("PluginInfo.xml extracted successfully:\n{0}", targetXmlPath);
        }
      }
    }


    private static Guid GetPluginID(Assembly pluginAssembly)
    {
      if (pluginAssembly == null) 
        return Guid.Empty;

      Object[] pluginAttributes = 
        pluginAssembly.GetCustomAttributes(typeof(ZenPluginAttribute), false);

      // Desire 1 attribute for the GUID indetifier of the plugin.
      if (pluginAttributes == null || pluginAttributes.Length != 1) 
        return Guid.Empty;

      // Got the first attribute.
      ZenPluginAttribute pluginIdAttribute = pluginAttributes[0] as ZenPluginAttribute;

      // Return the found 
      return pluginIdAttribute.PluginID;
    }


    /// <summary>
    /// Abstract classes, open generic definitions, interfaces and structs are skipped, so only
    /// instantiable classes can match.
    /// </summary>
    private static Type GetTypeFromAssembly(Type[] publicTypes, Type type)
    {
      foreach (Type publicType in publicTypes)
      {
        if (publicType.IsAbstract || publicType.IsGenericTypeDefinition || !publicType.IsClass)
          continue;

        if (type.IsAssignableFrom(publicType))
          return publicType;
      }

      return null;
    }


    private static T CreateInstanceFromType<T>(Type type) where T : class
    {
      // Search for parameterless constructors for possible error detection.
      ConstructorInfo defaultCreator = type.GetConstructor(Type.EmptyTypes);

      // Check out for existance.
      if(defaultCreator == null)
        return null;

      // Instance creation.
      return defaultCreator.Invoke(null) as T;
    }


    /// <summary>
    /// Generates the pluginInfo.xml for a plugin.
    /// </summary>
    /// <param name="targetXmlPath">Target filepath for the xml.</param>
    /// <param name="pluginRTI">The required plugin runtime info.</param>
    /// <param name="info">The required plugin info.</param>
    private static void GenerateXML(string targetXmlPath, PluginRuntimeInfo pluginRTI, PluginInfoBase info)
    {
      PluginHelper.SavePluginInfoXML(targetXmlPath, pluginRTI, info);
    }


    private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
      // Avoid nullpointer
      if(String.IsNullOrEmpty(hintPath))
        return null;

      // Avoid invalid original path
      if(!Directory.Exists(hintPath))
        return null;

      string fileName = Path.Combine(hintPath, new AssemblyName(args.Name).Name + ".dll");
      if (!File.Exists(fileName))
        return null;

      // Load it then.
      return Assembly.LoadFile(fileName);
    }
  }
}
