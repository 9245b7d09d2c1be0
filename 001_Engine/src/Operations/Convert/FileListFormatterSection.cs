/*
 * Holds one named output format for writing a file list as text. It sets the file and group
 * headers and footers, the strings placed around each line and each field, and whether a field
 * list is shown once or for each group. Each setter stores a value only when it differs from the
 * current one and then calls SetDirty. Sections are ordered by ID, and Clone keeps the ID while
 * copying the settings through the setters.
 */
using System;

using Engine.Configuration;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Section for File List Formatter
	/// </summary>
	[ConfigurationSection( OwnTypeID, "v0.50" )]
	public sealed class FileListFormatterSection: ConfigSectionBase, IComparable, ICloneable<FileListFormatterSection>
	{
		/// <summary>
		/// Type key passed to the ConfigurationSection attribute along with the version string.
		/// </summary>
		public const string OwnTypeID = "FileListFormatter";

		string name;
		[System.ComponentModel.DefaultValue("")]
		string extension = String.Empty;
		[System.ComponentModel.DefaultValue("")]
		string fileHeader = String.Empty;
		[System.ComponentModel.DefaultValue("")]
		string fileFooter = String.Empty;
		[System.ComponentModel.DefaultValue("")]
		string groupHeader = String.Empty;
		[System.ComponentModel.DefaultValue("")]
		string groupFooter = String.Empty;
		[System.ComponentModel.DefaultValue("")]
		string beforeLine = String.Empty;
		/// <summary>
		/// The default is the two characters backslash and n, not a newline character, and the
		/// attribute matches the initializer.
		/// </summary>
		[System.ComponentModel.DefaultValue("\\n")]
		string afterLine = "\\n";
		[System.ComponentModel.DefaultValue("")]
		string beforeField = String.Empty;
		[System.ComponentModel.DefaultValue(" ")]
		string afterField = " ";
		[System.ComponentModel.DefaultValue(false)]
		bool displayFieldsList = false;
		[System.ComponentModel.DefaultValue(false)]
		bool displayFieldsListForEachGroup = false;

		#region Public Properties
		// section's public properties

		public string Name
		{
			get{ return name; }
			set{ if( name != value ) { name = value; SetDirty(); } }
		}
		
		public string Extension
		{
			get{ return extension; }
			set{
				if( extension != value )
				{
					// Trim is called on value directly, so assigning null throws here; for
					// example, " txt " becomes ".txt", and ".csv" is kept as it is.
					extension = value.Trim();
					// A value that is blank after trimming is stored as the empty string, with no
					// dot added.
					if( String.IsNullOrEmpty( extension ) )
					{
						SetDirty();
						return;
					}
					if( !extension.StartsWith( "." ) )
						extension = "." + extension;
					SetDirty();
				}
			}
		}

		public string FileHeader
		{
			get{ return fileHeader; }
			set{ if( fileHeader != value ) { fileHeader = value; SetDirty(); } }
		}

		public string FileFooter
		{
			get{ return fileFooter; }
			set{ if( fileFooter != value ) { fileFooter = value; SetDirty(); } }
		}

		public string GroupHeader
		{
			get{ return groupHeader; }
			set{ if( groupHeader != value ) { groupHeader = value; SetDirty(); } }
		}

		public string GroupFooter
		{
			get{ return groupFooter; }
			set{ if( groupFooter != value ) { groupFooter = value; SetDirty(); } }
		}

		public string BeforeLine
		{
			get{ return beforeLine; }
			set{ if( beforeLine != value ) { beforeLine = value; SetDirty(); } }
		}

		public string AfterLine
		{
			get{ return afterLine; }
			set{ if( afterLine != value ) { afterLine = value; SetDirty(); } }
		}

		public string BeforeField
		{
			get{ return beforeField; }
			set{ if( beforeField != value ) { beforeField = value; SetDirty(); } }
		}

		public string AfterField
		{
			get{ return afterField; }
			set{ if( afterField != value ) { afterField = value; SetDirty(); } }
		}

		public bool DisplayFieldsList
		{
			get{ return displayFieldsList; }
			set{ if( displayFieldsList != value ) { displayFieldsList = value; SetDirty(); } }
		}

		public bool DisplayFieldsListForEachGroup
		{
			get{ return displayFieldsListForEachGroup; }
			set{ if( displayFieldsListForEachGroup != value ) { displayFieldsListForEachGroup = value; SetDirty(); } }
		}
		#endregion

		/// <summary>
		/// Parameterless construction gives each section a new GUID string as its ID.
		/// </summary>
		public FileListFormatterSection(): this( Guid.NewGuid().ToString() )
		{
		}

		public FileListFormatterSection( string id ) : base( id )
		{
		}

		// copy this section properties to target section
		public void CopyTo( FileListFormatterSection targetInstance )
		{
		// A null target is ignored without error.
		if( targetInstance == null )
			return;

		// Assigning through the setters marks the target dirty for each changed value, and
		// Extension is normalized again, which leaves an already normalized value unchanged.
		targetInstance.Name = name;
		targetInstance.Extension = extension;
		targetInstance.FileHeader = fileHeader;
		targetInstance.FileFooter = fileFooter;
		targetInstance.GroupHeader = groupHeader;
		targetInstance.GroupFooter = groupFooter;
		targetInstance.BeforeLine = beforeLine;
		targetInstance.AfterLine = afterLine;
		targetInstance.BeforeField = beforeField;
		targetInstance.AfterField = afterField;
		targetInstance.DisplayFieldsList = displayFieldsList;
		targetInstance.DisplayFieldsListForEachGroup = displayFieldsListForEachGroup;
		}

		// compares current section with another object
		public int CompareTo( object obj )
		{
		// The same instance compares equal, and null or an object of another type sorts after this
		// one.
		if( Object.ReferenceEquals( this, obj ) )
			return 0;
		else if( obj == null )
			return 1;

		FileListFormatterSection targetSection = obj as FileListFormatterSection;
		if( targetSection == null )
			return 1;

		// A section with no ID sorts first, even when the other section's ID is also empty.
		if( String.IsNullOrEmpty( ID ) )
			return -1;

		// Culture-sensitive string comparison of IDs, so two distinct sections with equal IDs
		// compare as 0.
		return ID.CompareTo( targetSection.ID );
		}
		
		// creates exact copy of this instance
		public FileListFormatterSection Clone()
		{
		// The clone gets the same ID, so CompareTo reports it equal to the source; the formatting
		// values then come over through CopyTo.
		FileListFormatterSection cloneObject = new FileListFormatterSection( ID );

		CopyTo( cloneObject );

		return cloneObject;
		}


	}	// ---------------------------------------------------------------------
}	// -------------------------------------------------------------------------
