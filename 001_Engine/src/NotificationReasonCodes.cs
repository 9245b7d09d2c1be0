/*
 * Reason codes held as string fields whose values match their own names, shared statically so the
 * kind of change behind a notification can be labelled and compared.
 */
namespace Engine
{
	public static class NotificationReasonCodes
	{
		public static readonly string LanguageChanged =
			"LanguageChanged";
		public static readonly string ThemeChanged =
			"ThemeChanged";
		public static readonly string RootItemsChanged =
			"RootItemsChanged";
		public static readonly string PanelContentChanged =
			"PanelContentChanged";
		public static readonly string BookmarksChanged =
			"BookmarksChanged";
	}
}
