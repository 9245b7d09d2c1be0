/*
 * Maps fixed cursor names to static properties; each read asks CursorResourceManager's singleton
 * again, passing Point(0, 0), except InvalidCursor, which passes Point(10, 10).
 */
using System.Windows.Forms;
using System.Drawing;

namespace Resources
{
	public static class Cursors
	{
		#region Constants

		private const string	CDelayedClickAnimation	= "CursorDelayedClick";
		private const string	CCopyCursor				= "CursorCopy_32";
		private const string	CMoveCursor				= "CursorMove_32";
		private const string	CInvalidCursor			= "CursorInvalid_32";

		#endregion

		#region Properties

		public static Cursor[] DelayedClickAnimation
		{
			get { return CursorResourceManager.Instance.GetAnimation(CDelayedClickAnimation, new Point(0, 0)); }
		}

		public static Cursor CopyCursor
		{
			get { return CursorResourceManager.Instance.GetCursor(CCopyCursor, new Point(0, 0)); }
		}

		public static Cursor MoveCursor
		{
			get { return CursorResourceManager.Instance.GetCursor(CMoveCursor, new Point(0, 0)); }
		}

		public static Cursor InvalidCursor
		{
			get { return CursorResourceManager.Instance.GetCursor(CInvalidCursor, new Point(10, 10)); }
		}

		#endregion
	}
}
