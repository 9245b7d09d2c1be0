using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Engine;
using Resources;

using UIControls;
using UIControls.Tooltip;

namespace UIControls.ToolStrips.HelpButtonBar
{
    /// <summary>
    /// a base class for defining a single help button for a help buitton bar.
    /// </summary>
    public abstract class HelpButtonInfoBase
    {
        #region Properties

        /// <summary>
        /// The modifier key that shows this button, fixed at construction.
        /// </summary>
        private readonly Keys key;
        /// <summary>
        /// gets the key of the button (e.g. shift, control etc.)
        /// </summary>
        public Keys Key { get { return key; } }

        /// <summary>
        /// gets the button label. The label must be determined dynamically e.g. from string resources.
        /// </summary>
        public abstract string Text { get; }

        /// <summary>
        /// Buttons that never set an order share 1000 and so sort together after any with lower
        /// values.
        /// </summary>
        private int order = 1000;
        /// <summary>
        /// gets the sorting order of the button within the bar.
        /// </summary>
        public int Order
        {
            get { return order; }
            protected set { order = value; }
        }

        /// <summary>
        /// Read-only view over the behaviors list, created once, so later additions show through it
        /// without handing out the mutable list.
        /// </summary>
        private Engine.IReadOnlyList<HelpButtonBehavior> publicBehaviors;
        private readonly List<HelpButtonBehavior> behaviors; 
        #endregion

        #region ctor

        public HelpButtonInfoBase(Keys key)
        {
            this.key = key;
            behaviors = new List<HelpButtonBehavior>();
            this.publicBehaviors = new Engine.ReadOnlyList<HelpButtonBehavior>(behaviors);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Enabled only if at least one visible behavior is enabled; hidden behaviors never count,
        /// and an empty list gives false.
        /// </summary>
        public bool GetIsEnabled(HelpButtonContext context) 
        {
            for (int i = 0; i < behaviors.Count; i++)
            {
                HelpButtonBehavior b = behaviors[i];
                if(!b.IsVisible) continue;
                if (b.IsEnabled)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Visible if any behavior is visible; with no behaviors the button is hidden.
        /// </summary>
        public bool GetIsVisible(HelpButtonContext context)
        {
            for (int i = 0; i < behaviors.Count; i++)
            {
                if (behaviors[i].IsVisible)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// determines whether the button should show a tooltip.
        /// Override to show tooltip in conjunction with override of <see cref="GetTooltipItems"/>.
        /// </summary>
        /// <param name="context"> the help button bar context.</param>
        /// <returns></returns>
        public virtual bool GetIsShowTooltip(HelpButtonContext context)
        {
            // Off by default, so subclasses must override both this and GetTooltipItems to get a
            // tooltip.
            return false;
        }

        /// <summary>
        /// gets the tooltip items. Override in conjunction with <see cref="GetIsShowTooltip"/>.
        /// </summary>
        /// <param name="context"> the help button  bar context.</param>
        /// <returns></returns>
        public virtual TooltipItemBase[] GetTooltipItems(HelpButtonContext context)
        {
            return null;
        }
        #endregion


        /// <summary>
        /// gets the list of behaviors of the help button.
        /// </summary>
        public Engine.IReadOnlyList<HelpButtonBehavior> Behaviors
        {
            get { return this.publicBehaviors; }
        }



        /// <summary>
        /// adds behaviors to the help button.
        /// </summary>
        /// <param name="newBehaviors"> the behavior instances to add.</param>
        public void AddBehaviors(IEnumerable<HelpButtonBehavior> newBehaviors)
        {
            // Null is ignored here, unlike AddBehavior, which throws.
            if (newBehaviors != null)
                behaviors.AddRange(newBehaviors);
        }


        /// <summary>
        /// adds a behavior to the help button.
        /// </summary>
        /// <param name="behavior"> the behavior instance to add.</param>
        /// <returns> the instance self.</returns>
       public HelpButtonInfoBase AddBehavior(HelpButtonBehavior behavior)
        {
            // Returns this so calls can be chained while building a button.
            if(behavior == null) throw new ArgumentNullException("behavior", "The given behavior must be a valid instance.");
            behaviors.Add(behavior);
            return this;
        }

    }

    /// <summary>
    /// a single help button for a help button bar.
    /// </summary>
    public class HelpButtonInfo : HelpButtonInfoBase
    {
        #region Properties

        private readonly StringResourceID stringResID;
        /// <summary>
        /// gets the button label. 
        /// </summary>
        public override string Text
        {
            // Resolved on every read so the label follows a change of the current language.
            get { return StringResourceManager.Current.GetString(stringResID); }
        }

        private readonly Func<HelpButtonContext, bool> getIsShowTooltipFunc;
        private readonly Func<HelpButtonContext, TooltipItemBase[]> getTooltipItemsFunc;
        #endregion

        #region ctor

        public HelpButtonInfo(Keys key, string groupID, string stringID, 
            int order = 1000, Func<HelpButtonContext, bool> getIsShowTooltipFunc = null, Func<HelpButtonContext, TooltipItemBase[]> getTooltipItemsFunc = null)
            : base(key)
        {
            stringResID = new StringResourceID(groupID, stringID);
            Order = order;
            this.getIsShowTooltipFunc = getIsShowTooltipFunc;
            this.getTooltipItemsFunc = getTooltipItemsFunc;
        }
        #endregion

        #region Methods

        /// <summary>
        /// determines whether the button should show a tooltip.
        /// Overrides the corresponding method of the base class.
        /// </summary>
        /// <param name="context"> the help button bar context.</param>
        /// <returns></returns>
        public override bool GetIsShowTooltip(HelpButtonContext context)
        {
            // With no delegate the base behaviour applies, meaning no tooltip.
            return getIsShowTooltipFunc == null
                   ? base.GetIsShowTooltip(context)
                   : getIsShowTooltipFunc(context);
        }

        /// <summary>
        /// gets the tooltip items. Overrides the corresponding method of the base class.
        /// </summary>
        /// <param name="context"> the help button  bar context.</param>
        /// <returns></returns>
        public override TooltipItemBase[] GetTooltipItems(HelpButtonContext context)
        {
            return getTooltipItemsFunc == null
                   ? base.GetTooltipItems(context)
                   : getTooltipItemsFunc(context);
        }
        #endregion
    }
}
