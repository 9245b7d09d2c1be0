using System;
using System.Drawing;
using System.Reflection;

using Engine.Plugins;
using Engine.Plugins.Attributes;

[assembly: ZenPlugin("5a3c1e2d-7b4f-4e6a-9c8d-0f1e2d3c4b5a")]
[assembly: AssemblyVersion("1.0.0.0")]

namespace SamplePlugin
{
  /// <summary>
  /// Describes the sample plug-in.
  /// </summary>
  public class SamplePluginInfo : PluginInfoBase
  {
    public override string Name { get { return "Sample Plugin"; } }

    public override string Author { get { return "EvteVia tests"; } }

    public override string ContactEmail { get { return "tests@example.org"; } }

    public override Uri WebPage { get { return null; } }

    public override Image Logo { get { return null; } }
  }

  /// <summary>
  /// Entry point that does nothing.
  /// </summary>
  public class SamplePluginEntryPoint : PluginEntryPointBase
  {
    protected override void InitializeCore() { }

    protected override void InitializePluginConfigCore() { }

    protected override void InitializeUICore() { }
  }
}
