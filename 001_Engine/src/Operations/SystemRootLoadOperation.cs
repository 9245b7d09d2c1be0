/*
 * A read-only list operation on the system root item that fills its result with the root items
 * from the domain service.
 */
using System.Collections.Generic;
using Engine.DataItems;
using Engine.DomainSystem;

namespace Engine.Operations
{
	public class SystemRootLoadOperation : ListOperationBase
	{
		public SystemRootLoadOperation()
			: base(SystemRootItem.Item)
		{
			mode = OperationMode.Read;
		}

		protected override void StartCore()
		{
			resultData = new List<IZenItem>();

			IDomainService service = Services.Get<IDomainService>();
			var rootItems = service.GetRootItems();
			// A null answer leaves the result empty but still Successful.
			if (rootItems != null) resultData.AddRange(rootItems);
			result = OperationResult.Successful;
		}
	}
}
