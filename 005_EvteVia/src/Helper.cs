namespace EvteVia
{
    #region using block
    using System;
    using System.IO;
    using System.Reflection;

    using Engine;
    using Engine.DataItems;
    using Engine.DomainSystem;
    #endregion using block

    /// <summary>
    /// Helper static class.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Check target folder.
        /// </summary>
        /// <param name="path">Target folder path.</param>
        /// <returns>Returns true when path is valid. Invalid when parameter is null or empty string,
        /// root of the path does not exist.</returns>
        public static bool IsValidTargetFolder(string path)
        {
            // Null or empty paths are rejected before any domain lookup.
            if (string.IsNullOrEmpty(path))
            {
                return false; // empty is not allowed
            }
            else if (path.StartsWith(@"\\"))
            {
                // UNC paths are rejected without a lookup.
                return false; // \\server\share or \\PC? NOT SUPPORTED
            }
            else
            {
                // Validity depends only on whether the topmost existing parent reported by the
                // domain service exists, not on the full path.
                IDomainService domainProvider = Services.Get<IDomainService>();

                // get existing part of the path
                IZenItem ziRoot = domainProvider.GetTopParent(path);
               
                // check path validity
                return domainProvider.IsExist(ziRoot, false);
            }
        }

        /// <summary>
        /// Open the web page in the default browser.
        /// </summary>
        /// <param name="uri">Uri to navigate to.</param>
        public static void NavigateToWebPage(string uri)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // Process.Start on .NET Framework uses the shell by default, so a URI as FileName
            // opens in the program registered for it, usually the browser.
            proc.StartInfo.FileName = uri;
            proc.Start();
        }

        /// <summary>
        /// Get text content from embedded resource.
        /// </summary>
        /// <param name="streamname">Full string which specifies the assembly resource.</param>
        /// <returns>String content.</returns>
        public static string GetStringFromEmbeddedResource(string streamname)
        {
            // Callers get an empty string instead of null on every failure path.
            if (string.IsNullOrEmpty(streamname))
            {
                // return empty string if resource is empty string or null

                return string.Empty;
            }

            try
            {
                Assembly executingAssembly = typeof(Helper).Assembly;

                // get the resource stream from the assembly
                Stream resourceStream = executingAssembly.GetManifestResourceStream(streamname);
                // A null stream means no resource with this exact, case-sensitive manifest name
                // exists in this assembly.
                if (resourceStream == null)
                {
                    // can not open stream? return empty string

                    return string.Empty;
                }

                // load the file's text data from the stream
                using (StreamReader reader = new StreamReader(resourceStream, true))
                {
                    // The reader detects the encoding from a byte order mark and disposes the
                    // resource stream when done.
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }

            // return empty string if resource was not readable
            return string.Empty;
        }
    }
}
