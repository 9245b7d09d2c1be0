/*
 * An empty class whose only constructor is private.
 */
using Engine.DataItems;
namespace Engine
{
	public class QuickfileAdapter
	{
		QuickfileAdapter()
		{
		}
	}
}
