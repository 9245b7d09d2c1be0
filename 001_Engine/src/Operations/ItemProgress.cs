using System;

namespace Engine.Operations
	{
	// ***********************************************************************

	/// <summary>
	/// Represents information about progress of some operation element.
	/// </summary>
	public class ItemProgress: IItemProgress
		{
		#region IOperationProgress

		/// <summary>
		/// Gets or sets the name of operation element which progress
		/// is represented by this object.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> object specifying the name of operation element which
		/// progress is represented by this object.
		/// </value>
		public string Name
			{
			get 
				{ 
				return name; 
				}

			set 
				{ 
				name = value; 
				}
			}

		// ****************************

		/// <summary>
		/// Gets or sets the full size of progress.
		/// </summary>
		/// <value>
		/// A <see cref="Int64"/> object specifying the full size of progress.
		/// </value>
		public Int64 SizeFull
			{
			get 
				{ 
				return sizeFull; 
				}

			set 
				{ 
				sizeFull = value; 
				}
			}

		// ****************************

		/// <summary>
		/// Gets or sets the size of operation progress which is already done.
		/// </summary>
		/// <value>
		/// A <see cref="Int64"/> object specifying the size of operation progress
		/// which is already done.
		/// </value>
		public Int64 SizeReady
			{
			get 
				{ 
				return sizeReady; 
				}

			set 
				{ 
				sizeReady = value; 
				}
			}

		// ****************************

		/// <summary>
		/// Gets the progress value is percents.
		/// </summary>
		/// <value>
		/// A <see cref="Int32"/> object representing the progress
		/// value is percents.
		/// </value>
		public int Percent
			{
			get
				{
				// A full size below 1 counts as finished, so an empty or unsized step reads 100
				// and never divides by zero. The product is taken in double so sizeReady * 100
				// cannot overflow Int64. The cast truncates: 999 of 1000 gives 99, not 100. No
				// clamping is done, so a ready size above the full size yields more than 100.
				return sizeFull < 1? 100: (int) (sizeReady * 100.0 / sizeFull);
				}
			}

		// ****************************

		/// <summary>
		/// Gets or sets the current operation speed.
		/// </summary>
		/// <value>
		/// An <see cref="Int64"/> object specifying the current operation speed.
		/// </value>
		public Int64 Speed
			{
			get 
				{ 
				return speed; 
				}

			set 
				{ 
				speed = value; 
				}
			}

		// ****************************

		/// <summary>
		/// Gets or sets the current operation state.
		/// </summary>
		/// <value>
		/// An <see cref="OperationState"/> object representing
		/// the current operation state.
		/// </value>
		public OperationState State
			{
			get 
				{ 
				return state; 
				}

			set 
				{ 
				state = value; 
				}
			}

		#endregion

		// ********************************************************************

		#region Methods

		public void Clear()
			{
			// Leaves the same values as a new object, except that the name becomes empty rather
			// than null.
			name = string.Empty;
			sizeFull = 0;
			sizeReady = 0;
			speed = 0;
			state = OperationState.NotStarted;
			}

		// ****************************

		/// <summary>
		/// Copies this object values from specified
		/// <see cref="IItemProgress"/> object.
		/// </summary>
		/// <param name="sourceProgress">
		/// The <see cref="IItemProgress"/> object from which this object
		/// values must be copied.
		/// </param>
		public void CopyFrom(IItemProgress sourceProgress)
			{
			// A null source leaves every value unchanged and raises no error.
			if (sourceProgress == null)
				return;

			// The values are copied one at a time, so a reader on another thread may briefly see a
			// mix of old and new values.
			Name = sourceProgress.Name;
			SizeFull = sourceProgress.SizeFull;
			SizeReady = sourceProgress.SizeReady;
			Speed = sourceProgress.Speed;
			State = sourceProgress.State;
			}

		#endregion

		#region Private data

		private string name;
		private Int64 sizeFull;
		private Int64 sizeReady;
		private Int64 speed;
		private OperationState	state = OperationState.NotStarted;

		#endregion
		}
	}
