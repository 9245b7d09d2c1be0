namespace Engine.ApplicationUpdate.WebAccess {
    /// <summary>
    /// Special tags used when communicating with the service provider (EvteVia.NET website)
    /// </summary>
    internal static class ContactTags {
        // tags
        public const string CTagsDelimeter = ";";
        /// <summary>
        /// Tags are lowercase literals sent as is; FormatTags joins them, e.g. ("evtevia",
        /// "windows") gives "evtevia;windows".
        /// </summary>
        public const string CEvteViaTag = "evtevia";
        public const string CWindowsTag = "windows";

        public const string CAnyCPUTag = "anycpu";
        public const string C32bitTag = "32bit";
        public const string C64bitTag = "64bit";


        /// <summary>
        /// Creates a string formated for EvteVia website
        /// </summary>
        /// <param name="tags">Tags to format</param>
        /// <returns>Well formated string containing tags (where so needed, the delimeters were added automaticaly) </returns>
        public static string FormatTags(params string[] tags) {
            // check for null or bad count
            if (tags == null || tags.Length < 1)
                return string.Empty;

            // A null element becomes an empty segment, so ("a", null) gives "a;".
            return string.Join(CTagsDelimeter, tags);
        }
    }
}
