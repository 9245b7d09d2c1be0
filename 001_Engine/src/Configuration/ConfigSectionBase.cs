using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Engine.Configuration
{
	#region ConfigSectionBase class
	/// <summary>
	/// Base class for a configuration section that can be saved to and
	/// loaded from XML through <see cref="SaveItemToXML"/> and
	/// <see cref="LoadItemFromXML"/>.
	/// </summary>
	public abstract class ConfigSectionBase
	{
		#region Constructor
		public ConfigSectionBase()
		{
		}

		public ConfigSectionBase(string id)
		{
			this.id = id;
		}
		#endregion

		#region Predefined names
		internal const string CTypeID = "TypeID";
		internal const string CID = "ID";
		private const string CVersion = "Version";
		#endregion

		#region Data
		[Serializable(SerializableAttribute.Serialize.Never)]
		protected string xmlNodeName = "Configuration";

		/// <summary>
		/// Saved only when QuerySaveMember allows it, that is, when ID differs from TypeID.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.AskInstance, Name = CID, AsAttribute = true)]
		private string id = null;

		[Serializable(SerializableAttribute.Serialize.Never)]
		private uint orderIndex = 0;

		[Serializable(SerializableAttribute.Serialize.Never)]
		private ConfigFile parent = null;

		[Serializable(SerializableAttribute.Serialize.Never)]
		protected string typeID = null;

		[Serializable(SerializableAttribute.Serialize.Never)]
		protected string version = null;
		#endregion

		#region Properties
		/// <summary>
		/// TypeID has no setter, so GetMemberForLoad never matches it. It is written on every save
		/// but is always recomputed on read, never loaded.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.Always, Name = CTypeID, AsAttribute = true)]
		public virtual string TypeID { get 
		{
			if (string.IsNullOrEmpty(this.typeID))
				typeID = ConfigHelper.GetTypeIDFromAttribute(GetType());
			return typeID;
		} }

		[Serializable(SerializableAttribute.Serialize.Always, Name = CVersion, AsAttribute = true)]
		public virtual string Version
		{
			get
			{
				//if version is not assigned yet, try to take it from the ConfigurationSectionAttribute of this type
				if (string.IsNullOrEmpty(version))
				{
					// "n.a." is kept when the type has no ConfigurationSectionAttribute. Because
					// the field is then non-empty, the attribute lookup runs at most once per
					// instance.
					version = "n.a.";
					object[] attrs = GetType().GetCustomAttributes(typeof(ConfigurationSectionAttribute), false);
					ConfigurationSectionAttribute configSec =  attrs.FirstOrDefault() as ConfigurationSectionAttribute;
					if (configSec != null)
						version = configSec.Version;
				}
				return version;
			}
		}

		public string ID
		{
			get { return id; }
			protected set { id = value; }
		}

		public uint OrderIndex
		{
			get { return orderIndex; }
			protected set
			{
				orderIndex = value;
				if (orderIndex < 0) orderIndex = 0;
			}
		}
		public ConfigFile Parent
		{
			get { return parent; }
			internal set { parent = value; }
		}
		#endregion

		#region Methods - Serialization/Unserialization

		protected internal virtual bool CanLoadNode(XmlNode node)
		{
			if (node == null) return false;
			return node.Name == xmlNodeName && node is XmlElement;
		}

		protected internal virtual bool LoadItemFromXML(XmlElement node)
		{
			if (node == null) return false;
			// Returns true once the element name matches, even if no attribute or child matched a
			// member.
			if (node.Name != this.xmlNodeName) return false;

			//try load attributes
			MemberInfo member;
			Type memberType;
			foreach (XmlAttribute attribute in node.Attributes)
			{
				member = GetMemberForLoad(attribute.Name);
				// Attributes with no matching loadable member are ignored.
				if (member == null) continue;

				memberType = GetMemberType(member);
				if (memberType == null) continue;

				object value = null;
				// A value that fails to deserialize leaves the member at its current value.
				if (ConfigTypeSerializer.TryDeserializeFromString(attribute.Value, memberType, out value))
					SetMemberValue(member, value);
			}

			//try load childnodes
			foreach (XmlNode childNode in node.ChildNodes)
			{
				member = GetMemberForLoad(childNode.Name);
				if (member == null) continue;

				//see comment of "ConfigTypeSerializer.TrySerializeToXML" containing argument "asAttribute" for more
				//details why we need this checking :
				if (childNode.ChildNodes.Count != 1) continue;

				memberType = GetMemberType(member);
				if (memberType == null) continue;

				object value = null;
				if (ConfigTypeSerializer.TryDeserializeFromXML(childNode.ChildNodes[0], memberType, out value))
					SetMemberValue(member, value);
			}

			return true;
		}

		private MemberInfo GetMemberForLoad(string name)
		{
			//try fields
			FieldInfo[] fields = GetAllFields();
			foreach (FieldInfo field in fields)
			{
				// Fields are searched before properties, derived types before base types. The
				// first match by serialized name wins.
				if (field.IsInitOnly || field.IsLiteral || field.IsStatic) continue;

				SerializableAttribute serializable = GetFirstAttributeOnMember<SerializableAttribute>(field);

				// check if any serialization name available. If found, use it to compare
				string memberName = serializable != null && !string.IsNullOrEmpty(serializable.Name)
											? serializable.Name : field.Name;
				// check whether this simple type set to be written as XML attribute
				var inAttribute = serializable != null && serializable.AsAttribute;
				// check whether we should load this field ?
				var saveFlag = serializable == null ?
									SerializableAttribute.Serialize.WhenNotDefault :
									serializable.SerializableType;
				if (saveFlag == SerializableAttribute.Serialize.Never) continue;

				// compare field name (and its custom serialization name)
				if (memberName == name) return field;
			}

			//try properties
			PropertyInfo[] props = GetAllProperties();
			foreach (PropertyInfo prop in props)
			{
				// Any setter counts, private included. Static properties are excluded.
				if (!prop.CanWrite || prop.GetSetMethod(true).IsStatic) continue;

				SerializableAttribute serializable = GetFirstAttributeOnMember<SerializableAttribute>(prop);

				// check if any serialization name available. If found, use it to compare
				string memberName = serializable != null && !string.IsNullOrEmpty(serializable.Name)
											? serializable.Name : prop.Name;
				// check whether this simple type set to be written as XML attribute
				var inAttribute = serializable != null && serializable.AsAttribute;
				// check whether we should load this property ?
				var saveFlag = serializable == null ?
									SerializableAttribute.Serialize.WhenNotDefault :
									serializable.SerializableType;
				if (saveFlag == SerializableAttribute.Serialize.Never) continue;

				// compare field name (and its custom serialization name)
				if (memberName == name) return prop;
			}

			return null;
		}

		private Type GetMemberType(MemberInfo member)
		{
			if (member == null) return null;

			if (member is FieldInfo) return ((FieldInfo)member).FieldType;
			if (member is PropertyInfo) return ((PropertyInfo)member).PropertyType;

			return null;
		}

		private void SetMemberValue(MemberInfo member, object value)
		{
			if (member == null) return;

			if (member.MemberType == MemberTypes.Field)
			{
				FieldInfo fieldInfo = (FieldInfo)member;

				// do nothing if assigned value incompatible with target field
				if (value == null)
				{
					if (!fieldInfo.FieldType.IsValueType)
						fieldInfo.SetValue(this, null);
					return;
				}
				if (!fieldInfo.FieldType.IsAssignableFrom(value.GetType())) return;

				if (fieldInfo.FieldType == typeof(string))
				{
					string[] specFolderIDs = null;
					// Path expansion happens only after the type check, so value is known to be a
					// string here.
					if (TryGetSpecialFolderID(fieldInfo, out specFolderIDs))
						value = EvaluateSpecFolder((string)value, specFolderIDs);
				}

				fieldInfo.SetValue(this, value);
			}

			if (member.MemberType == MemberTypes.Property)
			{
				PropertyInfo propInfo = (PropertyInfo)member;

				// do nothing if assigned value incompatible with target field
				if (value == null)
				{
					if (!propInfo.PropertyType.IsValueType)
						propInfo.SetValue(this, null, null);
					return;
				}
				if (!propInfo.PropertyType.IsAssignableFrom(value.GetType())) return;

				if (propInfo.PropertyType == typeof(string))
				{
					string[] specFolderIDs = null;
					if (TryGetSpecialFolderID(propInfo, out specFolderIDs))
						value = EvaluateSpecFolder((string)value, specFolderIDs);
				}

				propInfo.SetValue(this, value, null);
			}
		}

		private bool TryGetSpecialFolderID(MemberInfo member, out string[] specFolderID)
		{
			specFolderID = null;
			if (member == null) return false;

			bool result = false;
			// check all "spec folder id attribute"
			SpecialPathAttribute[] specIDs = GetAllAttributeOnMember<SpecialPathAttribute>(member, false);
			if (specIDs != null && specIDs.Length > 0)
			{
				specFolderID = new string[specIDs.Length];
				for (int i = 0; i < specIDs.Length; ++i)
				{ specFolderID[i] = specIDs[i].SpecialPathName; }
				result = true;
			}
			return result; 
		}

		/// <summary>
		/// The special-folder IDs are tried in declaration order, and the first non-null result
		/// wins. With no match the path is returned unchanged.
		/// </summary>
		private static string EvaluateSpecFolder(string inPath, string[] specFolderIDs)
		{
			// The service is cached in a static shared by all sections. NotifyAfterLoad clears it
			// so the next load fetches it again.
			if (sfServ == null) sfServ = Services.Get<ISpecialFolderService>();
			for (int i = 0; i < specFolderIDs.Length; ++i)
			{
				string path = sfServ.EvaluateSpecialFolder(inPath, specFolderIDs[i]);
				if (path != null) return path;
			}
			return inPath;
		}

		private static string DevaluateSpecFolder(string inPath, string[] specFolderIDs)
		{
			if (sfServ == null) sfServ = Services.Get<ISpecialFolderService>();
			for (int i = 0; i < specFolderIDs.Length; ++i)
			{
				string path = sfServ.DevaluateSpecialFolder(inPath, specFolderIDs[i]);
				if (path != null) return path;
			}
			return inPath;
		}

		/// <summary>
		/// Fields are written first, then properties. Each name is written as an attribute or as a
		/// child element, following its marker. The element name comes from xmlNodeName, so
		/// LoadItemFromXML accepts only what the same section type wrote.
		/// </summary>
		public virtual XmlElement SaveItemToXML(XmlDocument doc)
		{
			if (doc == null) return null;

			IConfigSerializerService serSer = Services.Get<IConfigSerializerService>();

			//create a node
			XmlElement root = doc.CreateElement(xmlNodeName);

			// try get all available fields of this instance		
			FieldInfo[] fields = this.GetAllFields();
			foreach (FieldInfo fieldInfo in fields)
			{
				//will not serialize if marked "dont serialize".
				SerializableAttribute serializable = this.GetFirstAttributeOnMember<SerializableAttribute>(fieldInfo);


				// check if any serialization name available. If found, use it to compare
				string name = serializable != null && !string.IsNullOrEmpty(serializable.Name)
											? serializable.Name : fieldInfo.Name; 
				// check whether this simple type set to be written as XML attribute
				var inAttribute = serializable != null && serializable.AsAttribute;
				// check whether we should save this field
				var saveFlag = serializable == null ? 
									SerializableAttribute.Serialize.WhenNotDefault : 
									serializable.SerializableType;
				if (saveFlag == SerializableAttribute.Serialize.Never) continue;
				// Readonly, const and static fields are skipped unless their flag is at or above
				// Always. Loading never writes such fields back, whatever their flag.
				if ((fieldInfo.IsInitOnly || fieldInfo.IsLiteral || fieldInfo.IsStatic) &&
					(ushort)saveFlag < (ushort)SerializableAttribute.Serialize.Always) continue;
				// check whether user wants to save this field
				if (saveFlag== SerializableAttribute.Serialize.AskInstance && !QuerySaveMember(name)) continue;

				// check whether simple/complex type
				object data = fieldInfo.GetValue(this);
				if (saveFlag == SerializableAttribute.Serialize.WhenNotNull && data == null) continue;

				//try get "default value" (if available) to use it to determine whether we should save value.
				string  defaultValue = null; 
				// A default is looked up only for types with a simple serializer and only under
				// WhenNotDefault. Otherwise null is passed as the default.
				if (serSer.HasSimpleSerializer(fieldInfo.FieldType))
					defaultValue = saveFlag != SerializableAttribute.Serialize.WhenNotDefault ?
										null : GetDefaultData(fieldInfo);

				// Stored paths are turned into their special-folder form before writing.
				// LoadItemFromXML expands them again through EvaluateSpecFolder.
				if (fieldInfo.FieldType == typeof(string))
				{
					string[] specFolderIDs = null;
					if (TryGetSpecialFolderID(fieldInfo, out specFolderIDs))
						data = DevaluateSpecFolder((string)data, specFolderIDs);
				}

				// save value to XML
				ConfigTypeSerializer.TrySerializeToXML(root, data, name, inAttribute, defaultValue);

			}

			// try get all available properties of this instance		
			PropertyInfo[] props = this.GetAllProperties();
			foreach (PropertyInfo propInfo in props)
			{
				if (!propInfo.CanRead || propInfo.GetGetMethod(true).IsStatic) continue;

				//will not serialize if marked "dont serialize".
				SerializableAttribute serializable = this.GetFirstAttributeOnMember<SerializableAttribute>(propInfo);

				// check if any serialization name available. If found, use it to compare
				string name = serializable != null && !string.IsNullOrEmpty(serializable.Name)
											? serializable.Name : propInfo.Name;
				// check whether this simple type set to be written as XML attribute
				var inAttribute = serializable != null && serializable.AsAttribute;
				// check whether we should save this property
				var saveFlag = serializable == null ? SerializableAttribute.Serialize.Never : serializable.SerializableType;
				// Unmarked properties get Never here, whereas unmarked fields get WhenNotDefault.
				// A property is therefore written only when it carries an explicit marker.
				if (saveFlag <= SerializableAttribute.Serialize.Never) continue;
				// check whether user wants to save this field
				if (saveFlag == SerializableAttribute.Serialize.AskInstance && !QuerySaveMember(name)) continue;

				// check whether simple/complex type
				object data = propInfo.GetValue(this, null);
				if (saveFlag == SerializableAttribute.Serialize.WhenNotNull && data == null) continue;

				//try get "default value" (if available) to use it to determine whether we should save value.
				string defaultValue = null;
				if (serSer.HasSimpleSerializer(propInfo.PropertyType))
					defaultValue = saveFlag != SerializableAttribute.Serialize.WhenNotDefault ?
										null : GetDefaultData(propInfo);

				if (propInfo.PropertyType == typeof(string))
				{
					string[] specFolderIDs = null;
					if (TryGetSpecialFolderID(propInfo, out specFolderIDs))
						data = DevaluateSpecFolder((string)data, specFolderIDs);
				}

				// save value to XML
				ConfigTypeSerializer.TrySerializeToXML(root, data, name, inAttribute, defaultValue);
			}

			return root;
		}

		private FieldInfo[] GetAllFields()
		{
			var fields = new List<FieldInfo>();
			BindingFlags Flag =
					  BindingFlags.DeclaredOnly
					| BindingFlags.Instance
					| BindingFlags.Static
					| BindingFlags.Public
					| BindingFlags.NonPublic;
			// DeclaredOnly combined with walking BaseType collects members of every level,
			// including private base members that a single GetFields call would miss.
			for (Type T = GetType(); T != null; T = T.BaseType)
			{
				fields.AddRange(T.GetFields(Flag));
			}

			return fields.ToArray();
		}

		private PropertyInfo[] GetAllProperties()
		{
			var props = new List<PropertyInfo>();
			BindingFlags Flag =
					  BindingFlags.DeclaredOnly
					| BindingFlags.Instance
					| BindingFlags.Static
					| BindingFlags.Public
					| BindingFlags.NonPublic;
			for (Type T = GetType(); T != null; T = T.BaseType)
			{
				props.AddRange(T.GetProperties(Flag));
			}

			return props.ToArray();
		}

		private string GetDefaultData(MemberInfo memberInfo)
		{
			if (memberInfo == null) return null;

			DefaultValueAttribute defValueAttr = GetFirstAttributeOnMember<DefaultValueAttribute>(memberInfo);

			if (defValueAttr != null)
			{
				string defStrVal;
				// The default is converted to the string form the serializer writes, so it can be
				// compared with the serialized value.
				if (ConfigTypeSerializer.TrySerializeToString(defValueAttr.Value, out defStrVal))
					return defStrVal;
			}

			return null;
		}

		private T GetFirstAttributeOnMember<T>(MemberInfo memberInfo, bool inherit = true) where T : Attribute
		{
			object[] attrs = memberInfo.GetCustomAttributes(typeof(T), inherit);
			return attrs.FirstOrDefault() as T;
		}

		private T[] GetAllAttributeOnMember<T>(MemberInfo memberInfo, bool inherit = true) where T : Attribute
		{
			var atList = new List<T>();
			object[] attrs = memberInfo.GetCustomAttributes(typeof(T), inherit);
			for (int i = 0; i < attrs.Length; ++i)
			{
				T attr = attrs[i] as T;
				if (attr != null) atList.Add(attr);
			}
			return atList.ToArray();
		}

		private bool QuerySaveMember(string membername)
		{
			switch (membername)
			{
				case CID:	// do not save if ID == TypeID 
					return id != this.TypeID;

				// default : ask the derived class
				default:
					return QuerySaveMemberCore(membername);
			}
		}
		/// <summary>
		/// Returning false means other AskInstance members are not saved unless a derived class
		/// opts in here.
		/// </summary>
		protected virtual bool QuerySaveMemberCore(string membername)
		{
			return false;
		}
	#endregion

		#region Method - Event notifications
		internal void NotifyBeforeSave()
		{
			OnBeforeSaveCore();
		}
		protected virtual void OnBeforeSaveCore()
		{
		}

		internal void NotifyAfterLoad()
		{
			// clear reference
			sfServ = null;

			OnAfterLoadCore();
		}
		protected virtual void OnAfterLoadCore()
		{
		}
		
		/// <summary>
		/// Derived class call this method to notify bubling 'changes' to parent
		/// </summary>
		protected void SetDirty()
		{
			// Without a parent, the change is not recorded anywhere.
			if (parent != null)
				parent.SetDirty();
		}
		#endregion

		#region Methods - Theme
		/// <summary>
		/// Determine if this sections support loading settings from theme section.
		/// </summary>
		public bool CanLoadThemeSection()
		{
			return CanLoadThemeSectionCore();
		}

		/// <summary>
		/// Derived class override this to determine if this sections support
		/// loading settings from theme section.
		/// </summary>
		protected virtual bool CanLoadThemeSectionCore() { return false; }

		/// <summary>
		/// load configuration from theme section
		/// </summary>
		public virtual void LoadTheme(ConfigSectionBase themeSection)
		{ }
		#endregion

		private static ISpecialFolderService sfServ = null;
	}
	#endregion
}
