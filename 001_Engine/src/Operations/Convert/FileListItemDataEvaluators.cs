using System;
using System.Collections.Generic;

using Engine.DataItems;

using System.IO;

namespace Engine.Operations.Convert {
  /// <summary>
  /// Provides base implementation of item data evaluators.
  /// </summary>
  public abstract class FileListItemDataEvaluatorBase {

    /// <summary>
    /// List of handled info about tags - property view of GetHandledTags().
    /// </summary>
    public TagInfo[] Tags {
      get { return this.tags; }
    }

    private readonly TagInfo[] tags;

    public FileListItemDataEvaluatorBase() {

      // Tags are built once here, so CanHandleTagInfo can compare by reference to these instances
      // only.
      this.tags = this.GetHandledTags();
    }

    /// <summary>
    /// Gets one or more info about tags which this instance can handle.
    /// INFO: This method is for better performance, so this method will be stored.
    /// </summary>
    protected abstract TagInfo[] GetHandledTags();

    /// <summary>
    /// Gets ID of tag eg. from %!N%->N, %T:Filename%->T,
    /// %!EXT%->EXT, %EXTENSION:WithOut-two%->EXTENSION.
    /// ID aren't case-sensitive.
    /// </summary>
    /// <param name="tag">full tag</param>
    protected string GetTagID(string tag) {

      // [[EXTENSION]]
      // [Filename:param]

      if (!TagInfo.IsTag(tag)) return null;

      string idesParam = tag.Trim();
      int splitIndex = idesParam.IndexOf(':');

      // extension or tagSplit
      if (splitIndex > 1) idesParam = idesParam.Substring(1, splitIndex - 1);
      // no param
      else idesParam = idesParam.Substring(1, idesParam.Length - 2);

      // IDs are upper-cased, so aliases must be listed in upper case to match.
      return idesParam.ToUpperInvariant();
    }

    /// <summary>
    /// Gets parameter of tag eg. %t:0-3%->0-3,
    /// %EXTENSION:0-2%->0-2, %n:F2%->F2.
    /// Params arent' case-sensitive.
    /// </summary>
    /// <param name="tag">full tag</param>
    protected string GetParameter(string tag) {

      // [[EXTENSION]]
      // [Filename:param]

      if (!TagInfo.IsTag(tag)) return null;

      string idesParam = tag.Trim();
      int splitIndex = idesParam.IndexOf(':');

      // no param - only tag
      if (splitIndex < 2) return null;

      // parameter
      idesParam = idesParam.Substring(splitIndex + 1, idesParam.Length - splitIndex - 2);

      return idesParam;
    }

    /// <summary>
    /// Determines whether evaluator can handle (or would
    /// be asked to handle) the specified instance of tag info.
    /// </summary>
    /// <param name="tagInfo">info about tag</param>
    public virtual bool CanHandleTagInfo(TagInfo tagInfo) {

      if (tagInfo == null) return false;

      foreach (TagInfo currentTagInfo in this.Tags) {

        // Matching is by reference, so an equal but separately built TagInfo is not handled.
        if (ReferenceEquals(currentTagInfo, tagInfo)) return true;
      }

      return false;
    }

    /// <summary>
    /// Determines whether evaluator can handle (or would
    /// be asked to handle) the specified item and tag as full tag -
    /// [[TAGID:param]].
    /// </summary>
    /// <param name="item">item to handle</param>
    /// <param name="tag">tag - type ID</param>
    public virtual bool CanHandleTag(IZenItem item, string tag) {

      if (item == null || !TagInfo.IsTag(tag)) return false;

      // tag: %T:0-4%
      string tagID = this.GetTagID(tag);

      foreach (TagInfo tagInfo in this.Tags) {
        foreach (string tagAlias in tagInfo.Aliases) {
          if (tagID == tagAlias) return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Evaluates the tag from the item, returns full data of tag.
    /// </summary>
    public abstract string GetData(IZenItem item, string tag);
  }

  #region FileListItemDataEvaluatorBase implementations

  class FileListItemDataEvaluator_Name : FileListItemDataEvaluatorBase {

    protected override TagInfo[] GetHandledTags() {

      return new TagInfo[] {

        new TagInfo(
          "Filename",
          new string[] { "N", "NAME" }
        ),

        new TagInfo(
          "Extension",
          new string[] { "E", "EXT", "EXTENSION" }
        ),

        new TagInfo(
          "Fullname",
          new string[] { "FN", "FULLNAME" }
        ),
      };
    }

    public FileListItemDataEvaluator_Name()
      : base() {
    }

    public override string GetData(IZenItem item, string tag) {

      if (item == null || !TagInfo.IsTag(tag)) return null;

      // tag: %T:0-4%
      string tagID = this.GetTagID(tag);
      string tagParam = this.GetParameter(tag);

      string result = null;

      switch (tagID) {
        // Name
        case "N":
        case "NAME":
          result = item.Name;
          break;

        // Extension
        case "E":
        case "EXT":
        case "EXTENSION":
          result = item.Extension;
          break;

        // FullName
        case "FN":
        case "FULLNAME":
          result = item.FullName;
          break;
      }

      // A parameter is applied only when one is given; an unknown tag ID leaves the result null.
      if (!string.IsNullOrEmpty(tagParam)) ApplyParam(ref result, tagParam);

      return result;
    }

    private void ApplyParam(ref string result, string param) {

      if (string.IsNullOrWhiteSpace(param)) return;

      // [0-2]
      if (param[0] == '-') param = "0" + param;

      if (Char.IsDigit(param[0])) {

        int indexFrom = 0;
        int indexTo = result.Length;
        int hyphenIndex = param.IndexOf('-');

        // Parameters without a hyphen after the first digit are ignored.
        if (hyphenIndex < 1) return;

        string indexFromString = param.Substring(0, hyphenIndex);
        string indexToString = param.Substring(hyphenIndex + 1);

        try {

          // convert string
          indexFrom = System.Convert.ToInt32(indexFromString);
          // A missing end keeps the end at the text length.
          if (!string.IsNullOrWhiteSpace(indexToString))
            indexTo = System.Convert.ToInt32(indexToString);

          // apply param
          result = result.Substring(indexFrom, indexTo - indexFrom);
        }
        catch (Exception) { }
      }
    }
  }

  class FileListItemDataEvaluator_Path : FileListItemDataEvaluatorBase {

    protected override TagInfo[] GetHandledTags() {

      return new TagInfo[] {

        new TagInfo(
          "Path",
          new string[] { "P", "PATH" }
        ),

        new TagInfo(
          "Folder",
          new string[] { "F", "FOLDER" }
        ),

        new TagInfo(
          "Directory",
          new string[] { "D", "DIR" }
        ),

        new TagInfo(
          "Drive",
          new string[] { "DRIVE" }
        )
      };
    }

    public FileListItemDataEvaluator_Path()
      : base() {
    }

    public override string GetData(IZenItem item, string tag) {

      if (item == null || !TagInfo.IsTag(tag)) return null;

      // tag: %T:0-4%
      string tagID = this.GetTagID(tag);
      string tagParam = this.GetParameter(tag);

      string result = null;

      switch (tagID) {
        // Path
        case "P":
        case "PATH":
          result = item.FullPath;
          break;

        // Directory
        case "D":
        case "DIR":

          result = item.Folder;
          break;

        // Folder name
        case "F":
        case "FOLDER":

          // The folder name is the text after the last backslash; a backslash only at index 0 or
          // none keeps the whole folder.
          var splitIndex = item.Folder.LastIndexOf('\\');
          var folderName = item.Folder;
          if (splitIndex > 0)
            folderName = item.Folder.Substring(splitIndex + 1);
          result = folderName;

          break;

        // Drive
        case "DRIVE":

          // A path with no known drive leaves the result null.
          DriveItem drive = DriveItem.GetDriveByPath(item.FullPath); 
          if(drive != null)
            result = drive.FullName + ":";
          break;
      }

      // Parameters cut text the same way as for name tags.
      if (!string.IsNullOrEmpty(tagParam)) ApplyParam(ref result, tagParam);

      return result;
    }

    private void ApplyParam(ref string result, string param) {

      if (string.IsNullOrWhiteSpace(param)) return;

      // [0-2]
      if (param[0] == '-') param = "0" + param;

      if (Char.IsDigit(param[0])) {

        int indexFrom = 0;
        if (result == null) return;
        int indexTo = result.Length;
        int hyphenIndex = param.IndexOf('-');

        if (hyphenIndex < 1) return;

        string indexFromString = param.Substring(0, hyphenIndex);
        string indexToString = param.Substring(hyphenIndex + 1);

        try {

          // convert string
          indexFrom = System.Convert.ToInt32(indexFromString);
          if (!string.IsNullOrWhiteSpace(indexToString))
            indexTo = System.Convert.ToInt32(indexToString);

          // apply param
          result = result.Substring(indexFrom, indexTo - indexFrom);
        }
        catch (Exception) { }
      }
    }
  }

  class FileListItemDataEvaluator_Size : FileListItemDataEvaluatorBase {

    protected override TagInfo[] GetHandledTags() {

      return new TagInfo[] {

        new TagInfo(
          "Size", 
          new string[]{ "S", "SIZE" } 
        )
      };
    }

    public FileListItemDataEvaluator_Size()
      : base() {

    }

    public override bool CanHandleTag(IZenItem item, string tag) {

      // Only items with a size can be handled, before the alias check.
      if (!(item is IHasSize)) return false;

      return base.CanHandleTag(item, tag);
    }

    public override string GetData(IZenItem item, string tag) {

      IHasSize sizableItem = item as IHasSize;
      if (sizableItem == null || !TagInfo.IsTag(tag)) return null;

      // tag: %T:0-4%
      string tagID = this.GetTagID(tag);
      string tagParam = this.GetParameter(tag);

      long result = 0;

      switch (tagID) {
        // Size
        case "S":
        case "SIZE":

          result = sizableItem.Size;
          break;
      }

      // Any parameter other than KB, MB, GB or TB prints the raw byte count without a unit.
      return this.ApplyParam(result, tagParam);
    }

    private string ApplyParam(long res, string param) {


      string sizeUnit = String.Empty;
      if (!string.IsNullOrWhiteSpace(param)) {

        switch (param) {

          case "KB":
            // Division truncates, e.g. 1536 bytes with KB gives "1kB".
            res = res / 1024L;
            sizeUnit = "kB";
            break;
          case "MB":
            res = res / 1048576L;
            sizeUnit = "MB";
            break;
          case "GB":
            res = res / 1073741824L;
            sizeUnit = "GB";
            break;
          case "TB":
            res = res / 1099511627776L;
            sizeUnit = "TB";
            break;
        }
      }

      return string.Format("{0}{1}", res, sizeUnit);
    }
  }

  #endregion
}
