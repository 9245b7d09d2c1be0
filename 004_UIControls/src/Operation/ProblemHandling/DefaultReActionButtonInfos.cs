/*
 * Holds one shared ReActionButtonInfo per problem reaction, built once in the static constructor
 * before any field is first read. Each entry pairs an AnswerActions value with caption and text
 * keys in the "ProblemButtons" resource section and an image or null. Some entries also pass a
 * flag, always true, and a control type for the button.
 */
using Engine.Plugins;
using Engine.Tasks.Problems;
using Resources;
using System.Windows.Forms;
using System;
using Engine;

namespace UIControls.Operation.ProblemHandling {
	internal static class DefaultReActionButtonInfos {
		public static readonly ReActionButtonInfo Unknown;
		public static readonly ReActionButtonInfo Retry;
		public static readonly ReActionButtonInfo Ignore;
		public static readonly ReActionButtonInfo Force;
		public static readonly ReActionButtonInfo ForceForOlder;
		public static readonly ReActionButtonInfo ForceForDifferentSize;
		public static readonly ReActionButtonInfo ForceActionAdmin;
		public static readonly ReActionButtonInfo Append;
		public static readonly ReActionButtonInfo UseNewName;
		public static readonly ReActionButtonInfo RenameTarget;

		//------------------------------
		static DefaultReActionButtonInfos() {
			// Unknown reuses the Ignore action with its own caption and text and no image.
			Unknown = new ReActionButtonInfo(AnswerActions.Ignore,
				"ProblemButtons", "UnknownCaption", "UnknownText",
				null);

            Retry = new ReActionButtonInfo(AnswerActions.Retry,
				"ProblemButtons", "RetryCaption", "RetryText",
				Images.Reaction_Retry);

			// b is set to true before each call that takes it, so every entry given the flag gets
			// true.
			bool b = true;
            Ignore = new ReActionButtonInfo(AnswerActions.Ignore,
				"ProblemButtons", "IgnoreCaption", "IgnoreText",
				Images.Reaction_Skip_20, b);

			// Force, ForceForOlder and ForceForDifferentSize have no image and pass neither the
			// flag nor a control type.
			Force = new ReActionButtonInfo(AnswerActions.ForceAction,
				"ProblemButtons", "ForceCaption", "ForceText",
				null);

			ForceForOlder = new ReActionButtonInfo(AnswerActions.ForceActionForOlder,
				"ProblemButtons", "ForceForOlderCaption", "ForceForOlderText",
				null);

			ForceForDifferentSize = new ReActionButtonInfo(AnswerActions.ForceActionForDifferentSize,
				"ProblemButtons", "ForceForDifferentSizeCaption", "ForceForDifferentSizeText",
				null);

			b = true;
			// ForceActionAdmin is drawn with ReActionButtonWithText and carries a string resource
			// ID from the "ProblemTexts" section in ExtraData.
			Type ctrlType = typeof(ReActionButtonWithText);
			ForceActionAdmin = new ReActionButtonInfo(AnswerActions.ForceActionAdmin,
				"ProblemButtons", "AdminCaption", "AdminText",
				Images.WindowsShield_20, b, ctrlType) {
					ExtraData = new StringResourceID("ProblemTexts", "NotImplemented")
				};

			b = true;
			Append = new ReActionButtonInfo(AnswerActions.AppendToTarget,
				"ProblemButtons", "AppendCaption", "AppendText",
				Images.Reaction_Append_20, b);

			b = true;
            // UseNewName and RenameTarget both use ReActionButtonWithEdit as their control type,
            // unlike the entries built without one.
            ctrlType = typeof(ReActionButtonWithEdit);
			UseNewName = new ReActionButtonInfo(AnswerActions.UseNewName,
				"ProblemButtons", "CopyWithNewNameCaption", "CopyWithNewNameText",
				Images.Reaction_CopyWithNewName_20, b, ctrlType);

			b = true;
			ctrlType = typeof(ReActionButtonWithEdit);
			RenameTarget = new ReActionButtonInfo(AnswerActions.RenameTarget,
				"ProblemButtons", "RenameTargetCaption", "RenameTargetText",
				Images.Reaction_RenameTarget_20, b, ctrlType);
		}

	}
}
