using System.Drawing;

using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using Engine.Operations.Convert;
using Engine.Tasks.Problems;

namespace UIControls.Operation
{
	/// <summary>
	/// Converts each source image into TargetFolder using CurrentHandler; both must be set before
	/// the operation starts or every item fails.
	/// </summary>
	[ConvertOperationProcessorID(ImageProcessor.ID)]
	public class ImageProcessor : ConvertOperationProcessorBase
	{
		#region Constants

		public const string ID = @"ImageProcessor";

		#endregion

		private FolderItem targetFolder = null;
		/// <summary>
		/// The folder into which all results are saved.
		/// </summary>
		public FolderItem TargetFolder
		{
			get { return targetFolder; }
			set { targetFolder = value; }
		}

		private ImageHandlerBase currentHandler;
		/// <summary>
		/// The image conversion makes use of the image handler set here.
		/// Set this option before starting the operation.
		/// </summary>
		public ImageHandlerBase CurrentHandler
		{
			get { return currentHandler; }
			set { currentHandler = value; }
		}

		public ImageProcessor()
		{
			OutputItemNameType = OutputItemNameType.NeedsFolder;
			// Items are converted in parallel, so ConvertCore must not depend on shared mutable
			// state beyond what each call sets.
			ParallelismType = Parallelism.Parallel;
		}

		protected override bool ConvertCore(IZenItem sourceItem)
		{
			IDomainService domain = Services.Get<IDomainService>();
			// Items that no longer exist count as failed rather than raising an error.
			if(!domain.IsExist (sourceItem, false)) return false;

			// If the target folder or the current handler is not determined yet, return.
			if(targetFolder == null) return false;
			if(currentHandler == null) return false;

			ProblemDescription problem = null;

			// First load the image.
			IImageService imgService = Services.Get<IImageService>();
			Image img = imgService.Load(sourceItem, out problem);
			if(img == null) return false;

			Image target = null;
			// target is always null here, so this method always returns false at this point and
			// the save steps below are never reached.
			if(target == null) return false;

			// Save the image to the target file under its directory with the parameters
			// specified in SaveOptions member of the operation.
			currentTargetItem = new FileItem(targetFolder.FullPath,
				sourceItem.Name + "." + currentHandler.DefaultExtension);

			SaveHandlerOptionsBase opts =
				((OperationBase)Owner).Options.Get<SaveHandlerOptionsBase>();
			if(currentHandler.CanSaveImage(currentTargetItem, target))
				currentHandler.SaveImage(currentTargetItem, target, opts, out problem);
			else
				return false;

			return true;
		}
	}
}
