// Stand-in part of Engine.WinAPI for what only the Windows shell and GDI do:
// - ShowFileProperties replaced the shell's properties sheet (SHObjectProperties); here a simple
//   box shows the item's own name, folder, size, dates and attributes.
// - GetDiskFreeSpace replaced the kernel's cluster geometry query (GetDiskFreeSpace); the
//   framework has none, so the common NTFS cluster of 8 sectors of 512 bytes (4 KB) is given.
// - DeleteObject replaced GDI's DeleteObject for the bitmap handles made by Bitmap.GetHbitmap;
//   the framework has no call to free such a handle, so it is left to the process.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Engine
{
	public static partial class WinAPI
	{
		/// <summary>
		/// Geometry of a disk's clusters.
		/// </summary>
		public struct DiskFreeSpaceInfo
		{
			public uint sectorPerCluster;
			public uint bytePerSector;
		}

		/// <summary>
		/// Gets the cluster geometry of the disk with the given root (stand-in: 8 x 512 bytes).
		/// </summary>
		public static DiskFreeSpaceInfo GetDiskFreeSpace(string rootPath)
		{
			return new DiskFreeSpaceInfo() { sectorPerCluster = 8, bytePerSector = 512 };
		}

		/// <summary>
		/// Frees a bitmap handle (stand-in: the handle is left to the process).
		/// </summary>
		public static bool DeleteObject(IntPtr handle)
		{
			return true;
		}

		/// <summary>
		/// Shows the properties of a file or folder in a box owned by the given window.
		/// </summary>
		public static void ShowFileProperties(IntPtr ownerHandle, string path)
		{
			StringBuilder text = new StringBuilder();
			FileSystemInfo info = Directory.Exists(path) ? (FileSystemInfo)new DirectoryInfo(path) : new FileInfo(path);
			text.AppendLine("Name: " + info.Name);
			text.AppendLine("Folder: " + Path.GetDirectoryName(info.FullName.TrimEnd('\\', '/')));
			if (info is FileInfo)
				text.AppendLine("Size: " + ((FileInfo)info).Length.ToString("N0") + " bytes");
			text.AppendLine("Created: " + info.CreationTime);
			text.AppendLine("Modified: " + info.LastWriteTime);
			text.AppendLine("Accessed: " + info.LastAccessTime);
			text.AppendLine("Attributes: " + info.Attributes);

			Form form = new Form()
			{
				Text = info.Name,
				FormBorderStyle = FormBorderStyle.FixedDialog,
				MinimizeBox = false,
				MaximizeBox = false,
				ShowInTaskbar = false,
				StartPosition = FormStartPosition.CenterParent,
				ClientSize = new System.Drawing.Size(420, 160)
			};
			TextBox box = new TextBox()
			{
				Multiline = true,
				ReadOnly = true,
				Dock = DockStyle.Fill,
				Text = text.ToString()
			};
			form.Controls.Add(box);
			Control owner = Control.FromHandle(ownerHandle);
			form.Show(owner == null ? null : owner.FindForm());
		}
	}
}
