/*
 * Holds the raw text of a tag such as "[NAME:P1,P2]" and parses it lazily. Reading ID, Parameters
 * or Info, or calling CanHandle, parses on first use. Parsing extracts the upper-case ID and the
 * parameters, and gets the tag info and its evaluators from FileListProcessor. Assigning different
 * text through T, ID or Parameters clears the parsed state, so the next read parses again.
 * Evaluate does not parse by itself and returns null until one of those members has parsed the
 * tag.
 */
using System;
using Engine.DataItems;

namespace Engine.Operations.Convert
{
    public sealed class Tag
    {
        public const string CTagFormat = "[{0}]";
        public const string CTagStart = "[";
        public const string CTagEnd = "]";
        public const string CTagNameParamDelimeter = ":";

        private string id;
        private string parameters;
        private string t;

        private TagInfo info;
        private FileListItemDataEvaluatorBase[] evaluators;

        // [0.90.6]
        private bool isParsed = false;

        public string ID
        {
            get
            {
                if (isParsed == false) Tag.Parse(this);
                return id;
            }
            set
            {
                // Rebuilds the whole text from the new ID and the parameters field as currently
                // stored, without parsing first. For example, parameters "P1" with value "NAME"
                // gives "[NAME:P1]".
                T = CTagStart + value + CTagNameParamDelimeter + parameters + CTagEnd;
            }
        }

        public string FormattedID
        {
            get { return string.Format(Tag.CTagFormat, this.ID); }
        }

        public string Parameters
        {
            get
            {
                if (this.isParsed == false) Tag.Parse(this);
                return this.parameters;
            }
            set
            {
                // Uses the stored id field, which is empty until the tag has been parsed.
                T = CTagStart + this.id + CTagNameParamDelimeter + value + CTagEnd;
            }
        }

        public string T
        {
            get { return this.t; }
            set {
                if (this.t != value)
                {
                    this.t = value;
                    // Only real changes clear the state, so assigning the same text keeps the
                    // parsed results.
                    Clear();
                }
            }
        }

        public TagInfo Info
        {
            get {
                if (this.isParsed == false) Tag.Parse(this);
                return this.info;
            }
        }

        public bool IsParsed { get { return this.isParsed; } }

        public Tag() { }
        public Tag(string tag)
        {
            this.t = tag;
        }

        public Tag(Tag tag)
        {
            if (tag != null)
                this.t = tag.t;
        }

        public bool CanHandle(IZenItem item)
        {
            if (item == null) return false;

            if (isParsed == false) Tag.Parse(this);

            if (this.evaluators == null) return false;
            int i = 0;
            while (i < this.evaluators.Length)
            {
                // Evaluators receive the raw tag text here, whereas Evaluate passes FormattedID.
                // For "[name:P1]", FormattedID is "[NAME]".
                if (this.evaluators[i++].CanHandleTag(item, this.t))
                    return true;
            }
            return false;
        }

        public string Evaluate(IZenItem item)
        {
            if (item == null) return null;
            if (this.isParsed == false)
                return null;

            if (this.evaluators == null) return null;
            string result = string.Empty;
            int i = 0;
            bool done = false;
            // The first evaluator that accepts the tag supplies the data. If none accepts it, the
            // result is an empty string, not null.
            while (i < this.evaluators.Length && done == false)
            {
                FileListItemDataEvaluatorBase e = this.evaluators[i++];
                if (e.CanHandleTag(item, this.FormattedID))
                {
                    done = true;
                    result = e.GetData(item, this.FormattedID);
                }
            }

            return result;
        }

        private void Clear()
        {
            this.isParsed = false;
            this.id = this.parameters = string.Empty;
            this.info = null;
            this.evaluators = null;
        }

        public static bool IsValid(Tag tag)
        {
            if (tag == null) return false;
            return Tag.IsValid(tag.t);
        }

        /// <remarks>
        /// Outputs the validation of the tag string representation so it doesn't throwing any exception<br/>
        /// e.g. of valid formed tags: [NAME], [NAME:], [NAME:P1], [NAME:P1,P2], [NAME:P1-P2;P3]<br/>
        /// [NAME:PARAM] - NAME will be evaluating as trimmed upper case string, PARAM as is, case sensitively
        /// i.e. "name:Param -1" will be interpreted as "NAME: Param -1"
        /// </remarks>
        public static bool IsValid(string tag)
        {
            if (string.IsNullOrEmpty(tag)) return false;
            // Needs at least one character between the brackets, so "[]" is rejected.
            if (!tag.StartsWith(CTagStart) || !tag.EndsWith(CTagEnd) || tag.Length < 3)
                return false;
            string t = tag.Substring(1, tag.Length - 2).Trim();
            if (string.IsNullOrEmpty(t)) return false;
            string id = t;
            string param = string.Empty;
            // The delimiter index is taken from the trimmed inner text t.
            int delimiterIndex = t.IndexOf(Tag.CTagNameParamDelimeter);
            // A delimiter at index 0 keeps the whole text as the ID. For example, "[:x]" gives id
            // ":x", which then fails the letter check.
            if (delimiterIndex > 0)
            {
                id = t.Substring(0, delimiterIndex);
                if (delimiterIndex + 1 < t.Length)
                    param = t.Substring(delimiterIndex + 1);
            }

            if (string.IsNullOrEmpty(id)) return false;
            if (!Char.IsLetter(id[0])) return false;
            // Parameters are never checked, so any text after the delimiter is accepted.
            if (string.IsNullOrEmpty(param)) return true;

            return true;
        }

        private static void Parse(Tag tag)
        {
            tag.Clear();
            if(string.IsNullOrEmpty(tag.t) || Tag.IsValid(tag.t) == false)
            {
                
                // Invalid text is still marked parsed, so it is not reparsed on every read. With
                // no evaluators, CanHandle returns false and Evaluate returns null.
                tag.isParsed = true;
                return;
            }

            tag.id = Tag.ParseID(tag.t);
            // Info and evaluators are looked up by the upper-case ID.
            tag.info = FileListProcessor.GetTagInfoByAlias(tag.id);
            tag.evaluators = FileListProcessor.GetEvaluators(tag.info);

            tag.parameters = Tag.ParseParameters(tag.t);
            tag.isParsed = true;
        }

        private static string ParseID(string t)
        {
            string id = t.Trim();
            int delimiterIndex = id.IndexOf(Tag.CTagNameParamDelimeter);
            // Indexes include the opening bracket, so a delimiter found after index 1 marks an ID
            // between the bracket and the colon. "[name:P1]" gives "NAME".
            if (delimiterIndex > 1)
                id = id.Substring(1, delimiterIndex - 1);
            else
                id = id.Substring(1, id.Length - 2);
            return id.ToUpperInvariant();
        }

        private static string ParseParameters(string t)
        {
            string param = t.Trim();
            int delimiterIndex = param.IndexOf(Tag.CTagNameParamDelimeter);
            // Text with no delimiter, or with it directly after the bracket, has no parameters.
            // For "[NAME:P1,P2]" the delimiter is at 5, and Substring(6, 12-5-2) gives "P1,P2".
            if (delimiterIndex < 2) return string.Empty;
            param = param.Substring(delimiterIndex + 1, param.Length - delimiterIndex - 2);
            return param;
        }

    }
}
