using System;
using System.Collections.Generic;
using system = System;
using System.Drawing;
using Engine.Bookmark;
using System.Threading;

namespace UIControls.SpecialPanel
{
	/// <summary> Additional data for item details pane. </summary>
	public sealed class ItemDetailsInfo
	{
		#region Fields

		private Image image = null;
		private string name = string.Empty;
		private object lockInstance = new object();
		private Dictionary<string, string> textInfo = new Dictionary<string, string>();
		
		private int sourceGroupID;
		private int sourceRefCount = 0;
		
		private bool isCanceled = false;
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets object image (e.g. feature small icon). 
		/// Image must be resized for current density value!
		/// Container doesn't dispose the image.
		/// </summary>
		public Image Image { get { return image; } set { image = value; } }
		/// <summary> Gets or sets object name (i.e. "Pedestrian street"). </summary>
		public string Name { get { return name; } set { name = value; } }
		/// <summary> 
		/// Gets dictionary with additional object data in form: 
		///		[text title] - [object value], i.e. "Address: 16 km Dnieper ave"
		/// </summary>
		public Dictionary<string, string> TextInfo { get { return textInfo; } }

		/// <summary>
		/// ID of request group, which can be used to determine which part of request
		///	the source is related to.
		/// </summary>
		public int SourceGroupID { get { return sourceGroupID; } set { sourceGroupID = value; } }
		/// <summary>
		/// Gets source reference count (how many references to this source exist).
		/// </summary>
		public int SourceRefCount { get { return sourceRefCount; } }
		/// <summary>
		/// Increments reference count of this source.
		/// </summary>
		public void AddRef()
		{
			// Interlocked keeps concurrent AddRef and DecRef calls from different threads from
			// losing counts.
			Interlocked.Increment( ref sourceRefCount );
		}
		/// <summary>
		/// Decrements reference count of this source.
		/// </summary>
		public void DecRef()
		{
			Interlocked.Decrement( ref sourceRefCount );
		}

		/// <summary> 
		/// Gets whether request for this source was canceled or not.
		/// This flag is informative. This means that EVEN IF request was canceled
		/// source still can be acquired and filled by another properly working service.
		/// </summary>
		public bool IsCanceled { get { return isCanceled; } }
		/// <summary>
		/// Marks this source as canceled. This method should be called ONLY by customer itself.
		/// This flag is informative. This means that EVEN IF request was canceled
		/// source still can be acquired and filled by another properly working service.
		/// </summary>
		public void SetCanceled()
		{
			// The flag is only ever set here and nothing in this class clears it.
			isCanceled = true;
		}
		#endregion
		
		#region Constructors

		/// <summary> Constructs new instance of empty ItemDetailsInfo. </summary>
		public ItemDetailsInfo()
		{
		}

		/// <summary>
		/// Constructs a new copy of another instance.
		/// </summary>
		/// <param name="other">Instance to be copied.</param>
		public ItemDetailsInfo( ItemDetailsInfo other )
		{
			if( other == null )
				throw new ArgumentNullException( "other", "Copy constructor needs a valid instance." );

			// The instance starts empty, so every non-empty field of other is copied. The image
			// reference is shared, not cloned. Group ID, ref count and the cancel flag are not
			// copied.
			MergeData( other );
		}
		#endregion

		#region Public

		/// <summary> Adds or appends additional info to textInfo dictionary. </summary>
		public void AddInfo( string title, string value )
		{
			AddInfo( title, value, false );
		}

		/// <summary> Adds or appends additional info to textInfo dictionary. </summary>
		public void AddInfo( string title, string value, bool overwrite )
		{
			// A null or empty title or value is ignored, so a title cannot be blanked here; use
			// RemoveInfo instead.
			if( string.IsNullOrEmpty( title ) || string.IsNullOrEmpty( value ) )
				return;

			// Without overwrite the first value wins: after AddInfo("Address", "A") and
			// AddInfo("Address", "B"), "A" is kept.
			if( textInfo.ContainsKey( title ) && !overwrite )
				return;

			lock( lockInstance )
			{
				textInfo[title] = value;
			}
		}
		
		public void RemoveInfo( string title )
		{
			if( string.IsNullOrEmpty( title ) )
				return;
			
			if( textInfo.ContainsKey( title ) )
			{
				lock( lockInstance )
				{
					textInfo.Remove( title );
				}
			}
		}

		/// <summary> Gets whether textInfo contains speficied title. </summary>
		public bool HasInfo( string title )
		{
			return textInfo.ContainsKey( title );
		}

		/// <summary>
		/// Merges data from other instance into current one. 
		/// Data present in other instance replaces the current data;
		/// data absent in other instance is kept as it is.
		/// </summary>
		/// <param name="other">Source of data.</param>
		public void MergeData( ItemDetailsInfo other )
		{
			if( other == null )
				return;

			lock( lockInstance )
			{
				// Both locks are held so that other's AddInfo, RemoveInfo or MergeData cannot
				// change its dictionary while it is being enumerated below.
				lock( other.lockInstance )
				{
					// A null image or empty name in other never clears the current value.
					if( other.image != null )
						image = other.image;

					if( !string.IsNullOrEmpty( other.name ) )
						name = other.name;

					// Keys present in other replace the same keys here, and keys found only here
					// are kept.
					foreach( System.Collections.Generic.KeyValuePair<string, string> item in other.textInfo )
						textInfo[item.Key] = item.Value;
				}
			}
		}
		#endregion
	}
}
