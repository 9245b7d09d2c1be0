/*
 * Pairs a link's target path with its reparse point type, both fixed at construction.
 */
namespace Engine
{
	using Engine.DataItems;

	public sealed class LinkInfo
	{
		private readonly string target;

		public string Target
		{
			get { return this.target; }
		}

		public ReparsePointType LinkType
		{
			get { return this.linkType; }
		}

		private readonly ReparsePointType linkType = ReparsePointType.None;

		public LinkInfo(string target, ReparsePointType type)
		{
			this.target = target;
			this.linkType = type;
		}

		/// <summary>
		/// Each read builds a new instance with an empty target and type None.
		/// </summary>
		public static LinkInfo Empty
		{
			get { return new LinkInfo(string.Empty, ReparsePointType.None); }
		}
	}
}
