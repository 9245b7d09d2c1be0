namespace UIControls.SpecialPanel
{
    using System;
    using System.Text;
    using System.Drawing;
    using Engine.DataItems;
    using Engine;

    /// <summary>
    /// This class stores information used by evaluator items.
    /// </summary>
    public class EvaluatorInfo
    {
        #region: Data members

        private CallEvaluateItem myEvaluator = null;

        protected string nameID = string.Empty;
        protected Image image = null;
        /// <summary>
        /// -1 until a subclass sets it. Subclasses use steps of 100, and the extension filter sits
        /// at 350.
        /// </summary>
        protected int displayOrder = -1;

        #endregion

        #region: Properties

        /// <summary>
        /// Gets the item's evaluator.
        /// </summary>
        public CallEvaluateItem Evaluator
        {
            get { return this.myEvaluator; }
        }

        /// <summary>
        /// Gets the item's localized name.
        /// </summary>
        public string Name
        {
            // Resolved on every read, so the name follows the current string resources.
            get { return Resources.StringResourceManager.Current.GetString("SpecPanel", nameID); }
        }

        /// <summary>
        /// Gets or sets the image for this item.
        /// </summary>
        public Image Image
        {
            get { return this.image; }
            set { this.image = value; }
        }

        /// <summary>
        /// Gets the display order of this item.
        /// </summary>
        public int DisplayOrder
        {
            get { return this.displayOrder; }
        }

        #endregion

        /// <summary>
        /// Initializes an instance of EvaluatorInfo.
        /// </summary>
        public EvaluatorInfo(CallEvaluateItem evaluator)
        {
            this.myEvaluator = evaluator;
        }
    };

    #region Item types

    /// <summary>
    /// This item will evaluate if the item begins with the string.
    /// </summary>
    internal class StartsWithEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public StartsWithEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_Starts";
            this.image = Resources.Images.EvaluatorStartsWith;
            this.displayOrder = 200;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item begins with the string.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            // Each filter rejects missing input, an empty phrase and the current item, so none of
            // them match on an empty filter.
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;

            // Matches against FullName, whereas the ends-with filter uses Name.
            return item.FullName.StartsWith(data.Phrase,
                data.CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
        }
    }

    /// <summary>
    /// This item will evaluate if the item contains the string.
    /// </summary>
    internal class ContainsEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public ContainsEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_Contains";
            this.image = Resources.Images.EvaluatorContains;
            this.displayOrder = 100;         
        }

        #endregion

        /// <summary>
        /// Evaluates if the item to see if it contains the substring.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;

            return item.FullName.IndexOf(data.Phrase,
                data.CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase) >= 0;
        }
    }

    /// <summary>
    /// This item will evaluate if the item ends with the string.
    /// </summary>
    internal class EndsWithEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public EndsWithEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_Ends";
            this.image = Resources.Images.EvaluatorEndsWith;
            this.displayOrder = 300;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item ends with the string.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;

            return item.Name.EndsWith(data.Phrase,
                data.CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
        }
    }

    /// <summary>
    /// This item will evaluate if the item's extension contains the string.
    /// </summary>
    internal class ExtensionContainsEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public ExtensionContainsEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_ExtContains";
            this.image = Resources.Images.EvaluatorContains;
            this.displayOrder = 350;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item's extension contains the string.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;

            // A match on Extension. Whether that includes the dot depends on IZenItem.
            return item.Extension.IndexOf(data.Phrase,
                data.CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase) >= 0;
        }
    }

    /// <summary>
    /// This item will evaluate if the item's size is less then a specific value.
    /// </summary>
    internal class SizeLessThenEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public SizeLessThenEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_SizeLT";
            this.image = Resources.Images.EvaluatorSizeLessThen;
            this.displayOrder = 500;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item's size is less then a specific value.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;
            if (!(item is IHasSize)) return false;

            IHasSize hasSize = (IHasSize)item;
            // A phrase that is not numeric leaves the limit at 0, so this filter matches no items
            // with a non-negative size.
            long result = 0;

            try
            {
                result = Convert.ToInt64(data.Phrase);
            }
            catch(Exception) { }

            return hasSize.Size < result;
        }
    }

    /// <summary>
    /// This item will evaluate if the item's size is equal to a specific value.
    /// </summary>
    internal class SizeEqualsEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public SizeEqualsEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_SizeEQ";
            this.image = Resources.Images.EvaluatorSizeEquals;
            this.displayOrder = 600;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item's size is equal to a specific value.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;
            if (!(item is IHasSize)) return false;

            IHasSize hasSize = (IHasSize)item;
            // A phrase that is not numeric leaves the limit at 0, so only items of size 0 match.
            long result = 0;

            try
            {
                result = Convert.ToInt64(data.Phrase);
            }
            catch (Exception) { }

            return hasSize.Size == result;
        }
    }

    /// <summary>
    /// This item will evaluate if the item's size is greater then a specific value.
    /// </summary>
    internal class SizeGreaterThenEvaluator : EvaluatorInfo
    {
        #region: Constructor

        public SizeGreaterThenEvaluator()
            : base(new CallEvaluateItem(Evaluate))
        {
            this.nameID = "Evaluator_SizeGT";
            this.image = Resources.Images.EvaluatorSizeGreaterThen;
            this.displayOrder = 700;
        }

        #endregion

        /// <summary>
        /// Evaluates if the item's size is greater then a specific value.
        /// </summary>
        static bool Evaluate(IFolderViewWithActiveItem source, IZenItem item, EvaluationData data)
        {
            if (source == null || item == null || data == null) return false;
            if (string.IsNullOrEmpty(data.Phrase)) return false;
            if (item is CurrentItem) return false;
            if (!(item is IHasSize)) return false;

            IHasSize hasSize = (IHasSize)item;
            // A phrase that is not numeric leaves the limit at 0, so every non-empty item matches.
            long result = 0;

            try
            {
                result = Convert.ToInt64(data.Phrase);
            }
            catch (Exception) { }

            return hasSize.Size > result;
        }
    }
    #endregion
}
