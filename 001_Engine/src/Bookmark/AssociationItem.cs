#region usings
using System;
using System.Collections.Generic;
using Engine.DataItems;
#endregion

namespace Engine.Bookmark
{
    /// <summary>
    /// A bookmark that opens matching items with an external program, using a command-line template
    /// that has placeholders.
    /// </summary>
    public class AssociationItem : BookmarkItemBase
    {
        #region public constants
        public const string CExePath = "{exepath}";             // Optimization tip: we can change the generating of this const.
                                                                // if that changes, need to find every \".+\" string.
        public const string CArgumentPath = "{item.FullPath}";  // if that changes, need to find every \"item.FullPath\" string.
        #endregion

        #region public properties
        private string applicationPath;
        /// <summary>
        /// Maps each name pattern to its priority. A lower value wins in GetOrder, and
        /// ushort.MaxValue means no match.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ushort> PatternOrder
        {
            get
            {
                return patternOrder;
            }
        }
        /// <summary>
        /// Gets or sets the ApplicationPath, where the association item points to.
        /// </summary>
        public virtual string ApplicationPath
        {
            get
            {
                return applicationPath;
            }
            set
            {
                if (applicationPath != value)
                {
                    applicationPath = value;
                    NotifyRoot(this, BookmarkChangedType.DataChanged);
                }
            }
        }

        private string commandLineFormat;
        /// <summary>
        /// Gets or sets the CommandLineFormat that is used when the item should be verbed.
        /// </summary>
        public virtual string CommandLineFormat
        {
            get
            {
                return commandLineFormat;
            }
            set
            {
                if (commandLineFormat != value)
                {
                    commandLineFormat = value;
                    NotifyRoot(this, BookmarkChangedType.DataChanged);
                }
            }
        }
        private Dictionary<string, ushort> patternOrder = new Dictionary<string, ushort>();

        /// <summary>
        /// Gets or sets the Order of the AssociationItem. Is only important
        /// when using a folder to carry around association items. Otherwise this value will have no influence.
        /// </summary>
        public virtual ushort Order { get; set; }
        #endregion

        #region Constructor(s)
        public AssociationItem()
        {
            // The default template is the program followed by the item path.
            commandLineFormat = string.Format("{0} {1}", CExePath, CArgumentPath);
        }

        public AssociationItem(string applicationPath)
            : this()
        {
            if (string.IsNullOrEmpty(applicationPath))
                throw new ArgumentNullException("applicationPath");

            this.applicationPath = applicationPath;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns whether this association item can handle the given item
        /// </summary>
        public virtual bool CanHandle(IZenItem item)
        {
            if (item == null)
                return false;

            foreach (string key in patternOrder.Keys)
                if (Helper.IsPatternFit(item, key))
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the order of this association item compared to the given item
        /// </summary>
        public virtual ushort GetOrder(IZenItem item)
        {
            ushort result = ushort.MaxValue;
            if (item == null)
                return result;

            foreach (string key in patternOrder.Keys)
                if (Helper.IsPatternFit(item, key))
                    result = Math.Min(result, patternOrder[key]);

            return result;
        }

        /// <summary>
        /// Gets the command line to execute to handle the item.
        /// </summary>
        public virtual string GetCommandLine(IZenItem item)
        {
            if (item == null)
                return null;

            string commandLine;

            // Paths that contain spaces are quoted, so "C:\My App\a.exe" becomes one argument.
            string exe = applicationPath.Contains(" ") ? string.Format("\"{0}\"", applicationPath) : applicationPath;
            string fullPath = item.FullPath.Contains(" ") ? string.Format("\"{0}\"", item.FullPath) : item.FullPath;

            // The program is placed first. A path that itself contains the item placeholder text
            // would then be replaced by the next call.
            commandLine = commandLineFormat.Replace(CExePath, exe);
            commandLine = commandLine.Replace(CArgumentPath, fullPath);

            return commandLine;
        }
        #endregion

        #region Archivable
        public override BookmarkItemBase Clone()
        {
            AssociationItem cloned = new AssociationItem();
            cloned.CloneDataFrom(this);

            return cloned;
        }

        protected override void CloneDataFrom(BookmarkItemBase copyFrom)
        {
            base.CloneDataFrom(copyFrom);

            AssociationItem clonedFrom = (AssociationItem)copyFrom;
            this.applicationPath = clonedFrom.applicationPath;
            this.commandLineFormat = clonedFrom.commandLineFormat;
            this.Order = clonedFrom.Order;

            this.patternOrder.Clear();
            foreach (string key in clonedFrom.patternOrder.Keys)
                this.patternOrder.Add(key, clonedFrom.patternOrder[key]);
        }
        #endregion
    }
}
