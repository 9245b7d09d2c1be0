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
	/// Converts each source image into TargetFolder (the operation's target folder) using
	/// CurrentHandler, or the handler that loaded the image when none is set.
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

		/// <summary>
		/// The target folder is the operation's own unless one was set.
		/// </summary>
		public override bool Prepare()
		{
			if(targetFolder == null && !string.IsNullOrEmpty(Owner.TargetFolder))
				targetFolder = new FolderItem(Owner.TargetFolder);
			return true;
		}

		protected override bool ConvertCore(IZenItem sourceItem)
		{
			IDomainService domain = Services.Get<IDomainService>();
			// Items that no longer exist count as failed rather than raising an error.
			if(!domain.IsExist (sourceItem, false)) return false;

			// If the target folder is not determined yet, return.
			if(targetFolder == null) return false;

			ProblemDescription problem = null;

			// First load the image.
			IImageService imgService = Services.Get<IImageService>();
			Image img = imgService.Load(sourceItem, out problem);
			if(img == null) return false;

			// Without a chosen type the image keeps the type of the handler that loaded it.
			ImageHandlerBase handler = currentHandler ??
				System.Array.Find(imgService.GetHandlers(), h => h.CanLoadImage(sourceItem));

			// Save the image to the target file under its directory with the parameters
			// specified in SaveOptions member of the operation.
			bool append;
			currentTargetItem = CheckExistingTarget(sourceItem, new FileItem(targetFolder.FullPath,
				sourceItem.Name + "." + handler.DefaultExtension), out append);
			if(currentTargetItem == null) return false;

			SaveHandlerOptionsBase opts =
				Owner.Options.Get<SaveHandlerOptionsBase>();
			if(handler.CanSaveImage(currentTargetItem, img))
				handler.SaveImage(currentTargetItem, img, opts, out problem);
			else
				return false;

			return true;
		}
	}
}
