/*
 * Describes a file association that opens any item with an external program. Every item gets the
 * same order value. The command line is built by putting the item's full path in place of %1, and
 * the title is worked out again whenever the program path or command line format is set.
 */
using System;
using System.IO;
using Engine.DataItems;

namespace Engine.Bookmark
{
    public class WindowsAssociationItem : AssociationItem
    {
        #region Public Properties

        public override ushort Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
            }
        }
        
        #region Extended Properties
        
        public override string ApplicationPath
        {
            get
            {
                return base.ApplicationPath;
            }
            set
            {
                base.ApplicationPath = value;
                SetTitle();
            }
        }

        public override string CommandLineFormat
        {
            get
            {
                return base.CommandLineFormat;
            }
            set
            {
                base.CommandLineFormat = value;
                SetTitle();
            }
        }
        
        #endregion
        
        #endregion

        #region private Properties

        /// <summary>
        /// The title comes from the program file name without its extension, so C:\Apps\Viewer.exe
        /// gives Viewer. A command line naming both rundll32.exe and photoviewer.dll, in any letter
        /// case, overrides that with a fixed name. If both values are empty, or only a non-matching
        /// command line is set, the title stays as it was.
        /// </summary>
        private void SetTitle()
        {
            if (string.IsNullOrEmpty(CommandLineFormat) && string.IsNullOrEmpty(ApplicationPath))
                return;

            if (!string.IsNullOrEmpty(ApplicationPath))
            {
                title = Path.GetFileNameWithoutExtension(ApplicationPath);
            }

            if (!string.IsNullOrEmpty(CommandLineFormat))
            {
                string commandLine = CommandLineFormat.ToUpperInvariant();
                if (commandLine.Contains("RUNDLL32.EXE") && commandLine.Contains("PHOTOVIEWER.DLL"))
                    title = "Windows Photo Viewer";
            }
        }

        private ushort order = 0;
        #endregion

        #region Public Methods

        public override bool CanHandle(IZenItem item)
        {
            return true;
        }

        public override ushort GetOrder(IZenItem item)
        {
            return order;
        }

        public override string GetCommandLine(IZenItem item)
        {
            // replace possible arguments
            return CommandLineFormat.Replace("%1", item.FullPath);
        }
		
		#endregion
    }
}
