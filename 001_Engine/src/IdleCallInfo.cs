using System;

namespace Engine
{
	/// <summary>Stores information about an idle call.</summary>
	public sealed class IdleCallInfo : IdleCallInfoBase
	{
		private readonly Action idleCall;
		
		/// <summary>Builds a new idle call info object.</summary>
		public IdleCallInfo ( string id, Action idleCall ) : base( id ) 
		{
			// The delegate is checked at construction so RunCore can call it without a null test.
			if ( idleCall == null )
				throw new ArgumentNullException ( "idleCall", "IdleCall delegate cannot be null. Please provide a valid method." );

			this.idleCall = idleCall;
		}

		/// <summary>
		/// Executes the core of this call.
		/// </summary>
		protected override void RunCore ( )
		{
			this.idleCall ();
		}
	}
}
