namespace Engine.DataItems
{
	/// <summary>
	/// Base of the holders that stand for a kind of support (a feature) offered for an item, under
	/// a constraint.
	/// </summary>
	public abstract class GenericItemSupportHolderBase
	{
		private readonly IZenItem item;
		private readonly SupportConstraint constraint;

		/// <summary>
		/// Creates a support holder for the item without a constraint.
		/// </summary>
		protected GenericItemSupportHolderBase(IZenItem item)
			: this(item, SupportConstraint.None)
		{
		}

		/// <summary>
		/// Creates a support holder for the item under the given constraint.
		/// </summary>
		protected GenericItemSupportHolderBase(IZenItem item, SupportConstraint constraint)
		{
			this.item = item;
			this.constraint = constraint;
		}

		/// <summary>
		/// Gets the item the support is for.
		/// </summary>
		public IZenItem Item
		{
			get { return item; }
		}

		/// <summary>
		/// Gets the constraint the support is offered under.
		/// </summary>
		public SupportConstraint Constraint
		{
			get { return constraint; }
		}

		/// <summary>
		/// Gets the QualificationProvider for this support; none by default.
		/// </summary>
		public virtual QualificationProvider Qualification
		{
			get { return null; }
		}
	}
}
