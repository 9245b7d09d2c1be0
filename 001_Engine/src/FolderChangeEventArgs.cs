/*
 * Event data for a folder change, holding a folder path that is set at construction and read-only
 * afterwards.
 */
using System;

namespace Engine
{
	public class FolderChangeEventArgs: EventArgs
	{
		protected readonly string folder;
		public string Folder { get { return folder; } }

		public FolderChangeEventArgs( string folder )
		{
			this.folder = folder;
		}

	}	// ----------------------------------------------------------	
}
