/*
 * Describes one answer to a problem as presented by a button: the action it triggers, string
 * resource keys, an image and optional settings. Caption and Text are looked up from the current
 * StringResourceManager on each read, using groupID with captionID or textID. Sub-items exist only
 * when a constructor that receives them is used; otherwise SubItems is null. ControlType is
 * ReActionButton unless the constructor with a target control type replaces it. ExtraData is a
 * free slot that no other member here reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Engine;
using Engine.Tasks.Problems;
using UIControls.Controls;

namespace UIControls.Operation.ProblemHandling
{
    /// <summary>
    /// Describes an Answer to a Problem, as presented by a ReAction button.
    /// </summary>
    public class ReActionButtonInfo
    {
        /// <summary>
        /// Resource group shared by the caption and text lookups.
        /// </summary>
        private readonly string groupID;
        private readonly string captionID;
        private readonly string textID;
        private Image image;
        private readonly AnswerAction answerAction;
        /// <summary>
        /// Stays null unless a constructor with subItems wraps the given list.
        /// </summary>
        private readonly ReadOnlyList<ReActionButtonInfo> subItems;

        /// <summary>
        /// False unless a constructor with this argument sets it.
        /// </summary>
        private readonly bool displayApplyForSimilar;

        /// <summary>
        /// Nothing is cached, so a change of the current string resource manager shows on the next
        /// read.
        /// </summary>
        public string Caption { get { return Resources.StringResourceManager.Current.GetString(groupID, captionID); } }

        public string Text { get { return Resources.StringResourceManager.Current.GetString(groupID, textID); } }

        public Image Image { get { return image; } }

        public AnswerAction AnswerAction { get { return answerAction; } }

        public Engine.IReadOnlyList<ReActionButtonInfo> SubItems { get { return subItems; } }

        public bool DisplayApplyForSimilar { get { return displayApplyForSimilar; } }


        /// <summary>
        /// The initializer runs before any constructor body, so the last constructor can still
        /// overwrite this readonly field.
        /// </summary>
        private readonly Type controlType = typeof(ReActionButton);

        public Type ControlType
        {
            get { return controlType; }
        }

        private object extraData;
        public object ExtraData
        {
            get
            {
                return extraData;
            }
            set { extraData = value; }
        }

        public ReActionButtonInfo(AnswerAction answerAction, string groupID, string captionID, string textID, Image image)
        {
            this.answerAction = answerAction;
            this.groupID = groupID;
            this.captionID = captionID;
            this.textID = textID;
            this.image = image;
        }

        public ReActionButtonInfo(AnswerAction answerAction, string groupID, string captionID, string textID, Image image, bool displayApplyForSimilar)
        {
            this.answerAction = answerAction;
            this.groupID = groupID;
            this.captionID = captionID;
            this.textID = textID;
            this.image = image;
            this.displayApplyForSimilar = displayApplyForSimilar;
        }

        public ReActionButtonInfo(AnswerAction answerAction, string groupID, string captionID, string textID, Image image, IList<ReActionButtonInfo> subItems)
        {
            this.answerAction = answerAction;
            this.groupID = groupID;
            this.captionID = captionID;
            this.textID = textID;
            this.image = image;
            // The given list is wrapped in a ReadOnlyList, and SubItems exposes it through the
            // read-only interface.
            this.subItems = new ReadOnlyList<ReActionButtonInfo>(subItems);
        }

        public ReActionButtonInfo(AnswerAction answerAction, string groupID, string captionID, string textID, Image image, bool displayApplyForSimilar, IList<ReActionButtonInfo> subItems)
        {
            this.answerAction = answerAction;
            this.groupID = groupID;
            this.captionID = captionID;
            this.textID = textID;
            this.image = image;
            this.displayApplyForSimilar = displayApplyForSimilar;
            this.subItems = new ReadOnlyList<ReActionButtonInfo>(subItems);
        }

        public ReActionButtonInfo(AnswerAction answerAction, string groupID, string captionID, string textID, Image image, bool displayApplyForSimilar, Type targetControlType)
        {
            this.answerAction = answerAction;
            this.groupID = groupID;
            this.captionID = captionID;
            this.textID = textID;
            this.image = image;
            this.displayApplyForSimilar = displayApplyForSimilar;
            // Replaces the ReActionButton default set by the field initializer.
            this.controlType = targetControlType;
        }
    }
}
