using System;
using System.Drawing;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace Engine
{
	/// <summary>
	/// The engine's calls into the system: deleting to the recycle bin, file sizes, file icons and
	/// fast bitmap drawing. Each is done with the framework call that does the same work; what only
	/// the Windows shell does is in the stand-in part of this class (stubs/Engine/WinAPI.Shell.cs).
	/// </summary>
	public static partial class WinAPI
	{
		#region Delete

		/// <summary>
		/// Results of a shell delete.
		/// </summary>
		public enum FileOperation_ResultFlag
		{
			DE_SUCCESSFUL = 0,
			DE_ACCESSDENIEDSRC = 0x78
		}

		/// <summary>
		/// Deletes a file or a folder with its content into the recycle bin. Failures other than a
		/// denied access are thrown.
		/// </summary>
		/// <param name="path">Path of the file or folder, without a trailing separator</param>
		public static FileOperation_ResultFlag ShellDelete(string path)
		{
			try
			{
				if (Directory.Exists(path))
					FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
				else
					FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
			}
			catch (UnauthorizedAccessException)
			{
				return FileOperation_ResultFlag.DE_ACCESSDENIEDSRC;
			}
			return FileOperation_ResultFlag.DE_SUCCESSFUL;
		}

		#endregion Delete

		#region Sizes

		/// <summary>
		/// Gets the size a compressed file takes on the disk; the framework gives the file's
		/// length.
		/// </summary>
		public static long GetCompressedFileSize(string path)
		{
			return new FileInfo(path).Length;
		}

		#endregion Sizes

		#region Icons

		/// <summary>
		/// Gets the icon of the file as a bitmap: 16 x 16 when smallIcon is set, else 32 x 32.
		/// The overlay and selected states are drawn only by the shell and are not applied. Gives
		/// null when the file has no icon.
		/// </summary>
		public static object GetNormalIcon(string path, bool smallIcon, bool withOverlays, bool selected)
		{
			int size = smallIcon ? 16 : 32;
			return GetIconBitmap(path, size);
		}

		/// <summary>
		/// Gets the icon of the file as a 48 x 48 bitmap, or null when the file has no icon.
		/// </summary>
		public static object GetHugeIcon(string path, bool withOverlays, bool selected)
		{
			return GetIconBitmap(path, 48);
		}

		private static Bitmap GetIconBitmap(string path, int size)
		{
			if (!File.Exists(path))
				return null;
			using (Icon icon = Icon.ExtractAssociatedIcon(path))
			{
				if (icon == null)
					return null;
				using (Bitmap bitmap = icon.ToBitmap())
					return new Bitmap(bitmap, size, size);
			}
		}

		#endregion Icons

		#region Drawing

		/// <summary>
		/// Draws a part of a bitmap, given by its handle, into the destination rectangle; the part
		/// starts at (sourceX, sourceY) of the bitmap and is as large as the rectangle.
		/// </summary>
		public static void DrawImageFast(Graphics graphics, IntPtr hBitmap, int sourceX, int sourceY, Rectangle destination)
		{
			if (graphics == null || hBitmap == IntPtr.Zero)
				return;
			using (Image image = Image.FromHbitmap(hBitmap))
				graphics.DrawImage(image, destination,
					new Rectangle(sourceX, sourceY, destination.Width, destination.Height), GraphicsUnit.Pixel);
		}

		#endregion Drawing
	}
}
