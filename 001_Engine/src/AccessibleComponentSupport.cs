using Engine.DataItems;

namespace Engine
{
	/// <summary>
	/// The accessor type is never assigned, so it is always None.
	/// </summary>
	public class AccessibleComponentSupport : GenericItemSupportHolderBase,
		ISupportAccessableComponent
	{
		/// <summary>
		/// Creates an instance of AccessibleComponentActionSupport.
		/// </summary>
		public AccessibleComponentSupport(IZenItem item)
			: base(item)
		{
		}

		/// <summary>
		/// Gets the AccessibleComponentTypes, matching to the Item.
		/// </summary>
		public AccessibleComponentType AccessorType
		{
			get
			{
				return accessType;
			}
		}
		private AccessibleComponentType accessType
			= AccessibleComponentType.None;

		/// <summary>
		/// Gets the QualificationProvider for this support.
		/// </summary>
		public override QualificationProvider Qualification
		{
			get
			{
				// Every instance shares the one QualificationProvider instance.
				return QualificationProvider.Instance;
			}
		}
	}
}
