using System;

namespace Engine.Configuration
{
	/// <summary>
	/// 标记某属性或字段能被序列化。
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class SerializableAttribute : Attribute
	{
		/// <summary>
		/// 何时序列化
		/// </summary>
		public enum Serialize : ushort { Never = 0, WhenNotNull = 1, WhenNotDefault = 2, AskInstance = 3, Always = 4 }

		/// <summary>
		/// Defaults to WhenNotDefault, so a member marked with no arguments is skipped while it
		/// holds its default value.
		/// </summary>
		private Serialize serializableType = Serialize.WhenNotDefault;
		private string name = null;
		/// <summary>
		/// False by default, so the member is written as an XML element, not an XML attribute.
		/// </summary>
		private bool asAttribute = false;

		/// <summary>
		/// 获取或设置是否序列化，以及何时序列化
		/// </summary>
		public Serialize SerializableType { get { return serializableType; } set { serializableType = value; } }

		/// <summary>
		/// 获取或设置该字段在序列化时的名称。
		/// </summary>
		public string Name { get { return name; } set { name = value; } }

		/// <summary>
		/// 获取或设置该字段是否序列化为 XML 属性。
		/// </summary>
		public bool AsAttribute { get { return asAttribute; } set { asAttribute = value; } }

		/// <summary>
		/// 标记某属性或字段能被序列化。
		/// </summary>
		public SerializableAttribute()
		{ }

		/// <summary>
		/// 标记某属性或字段能被序列化。
		/// </summary>
		/// <param name="serializableType">序列化类型</param>
		public SerializableAttribute(Serialize serializableType)
		{
			// The parameterless constructor keeps WhenNotDefault; this one replaces it.
			this.serializableType = serializableType;
		}
	}
}
