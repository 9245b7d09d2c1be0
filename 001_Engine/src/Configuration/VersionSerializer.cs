namespace Engine.Configuration
{
	/// <summary>
	/// The serializer class for System.Version type values.
	/// </summary>
	internal class VersionSerializer : SimpleTypeSerializer
	{
		/// <summary>
		/// Starting node string.
		/// </summary>
		private const string CStartNode = "Version(";

		/// <summary>
		/// Initializes a new instance of the <see cref="VersionSerializer" /> class.
		/// </summary>
		public VersionSerializer() : base(typeof(System.Version))
		{
		}

		/// <summary>
		/// Serializes specified data to string value.
		/// </summary>
		/// <param name="data">The data serializes.</param>
		/// <param name="value">String value returns.</param>
		/// <returns>Returns true if data can be serialized; false if an error occured.</returns>
		public override System.Boolean Serialize(System.Object data, out System.String value)
		{
			value = System.String.Empty;
			if (data == null)
				return false;
			if (data is System.Version)
			{
				System.Version ver = (System.Version)data;
				value = CStartNode + ver.Major + ";" + ver.Minor + ";" + ver.Build + ";" + ver.Revision + ")";
				return true;
			}
			return false;
		}

		/// <summary>
		/// Deserializes the specified data.
		/// </summary>
		/// <param name="data">String value to deserialize.</param>
		/// <param name="value">The deserialized object.</param>
		/// <returns>Return true if data can be deserialized; false if an error occured.</returns>
		public override System.Boolean Deserialize(System.String data, out System.Object value)
		{
			value = null;
			if (System.String.IsNullOrEmpty(data))
				return false;
			// clear
			System.String str = data.Trim();
			// check if can be deserialized
			if (CanDeserialize(str) == false)
				return false;
			// This strips the "Version(" prefix and the closing ")", which CanDeserialize has just
			// checked, leaving only the "x;x;x;x" body.
			str = GetDataPart(str, CStartNode.Length, ")".Length);
			// str is in form of "x;x;x;x"
			System.String[] parts = str.Split(';');
			// Only the four-part form written by Serialize is accepted. A value like
			// "Version(1;2)" is rejected rather than padded out.
			if (parts.Length != 4) return false;
			// Convert throws on text that is not a number, and the Version constructor throws on
			// negative parts. Both cases end up here as a plain false, except the "-1" that Serialize
			// writes for an undefined build or revision, which is read back as undefined.
			try
			{
				// convert parts
				System.Int32 major = System.Convert.ToInt32(parts[0]);
				System.Int32 minor = System.Convert.ToInt32(parts[1]);
				System.Int32 build = System.Convert.ToInt32(parts[2]);
				System.Int32 rev = System.Convert.ToInt32(parts[3]);
				// real value
				System.Version ver = (build < 0 && rev < 0) ? new System.Version(major, minor)
					: (rev < 0 ? new System.Version(major, minor, build) : new System.Version(major, minor, build, rev));
				value = ver;
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		#region Protected members
		/// <summary>
		/// Determines whether the specified string data can be deserialized.
		/// </summary>
		/// <param name="data">String representation of object to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified string data can be deserialized; otherwise, <c>false</c>.
		/// </returns>
		protected override System.Boolean CanDeserializeCore(System.String data)
		{
			// The prefix and suffix check ignores case, so "version(" is accepted too.
			return data.StartsWith(CStartNode, System.StringComparison.InvariantCultureIgnoreCase) &&
				data.EndsWith(")", System.StringComparison.InvariantCultureIgnoreCase);
		}
		#endregion
	}
}
