// Tests of the convert job: a ConvertOperation set up as its start form sets it up (target
// path, processor, the processor panel's choices, the existing-items choice) and started through the
// operation service, after the start-up of Lifecycle.Start with the UI part (the image processor and
// the image handlers are registered there), on a temporary folder.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Engine;
using Engine.DataItems;
using Engine.Operations;
using Engine.Operations.Convert;
using Engine.Tasks.Problems;
using UIControls;
using UIControls.Operation;
using Xunit;

namespace EvteVia.Tests
{
	public class ConvertTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "evtevia-convert-" + Guid.NewGuid().ToString("N"));

		public ConvertTests()
		{
			EngineStart.Run(Path.Combine(root, "config", "EvteVia"), Path.Combine(root, "config"), ui: true);
			Directory.CreateDirectory(Source);
			Directory.CreateDirectory(Target);
		}

		public void Dispose()
		{
			if (Directory.Exists(root))
				Directory.Delete(root, true);
		}

		private string Source { get { return Path.Combine(root, "src"); } }
		private string Target { get { return Path.Combine(root, "dst"); } }

		/// <summary>
		/// A convert operation over the given files of the source folder with the given processor,
		/// its items listed (as the start form does while shown), run until it has finished.
		/// </summary>
		private void Run(ConvertOperation operation, Type processorType, string targetPath, Action<ConvertOperationProcessorBase> choose, params string[] files)
		{
			operation.Items.SetInitialItems(files.Select(f => (IZenItem)new FileItem(Source, f)).ToArray());
			operation.TargetFilePath = targetPath;
			operation.Processor = ConvertOperation.GetInstanceFor(processorType, operation);
			choose(operation.Processor);

			IOperationService service = Services.Get<IOperationService>();
			SelectionEnumeratorOperation enumerator = new SelectionEnumeratorOperation(operation);
			ManualResetEvent listed = new ManualResetEvent(false);
			enumerator.Finished += (op, args) => listed.Set();
			Assert.True(service.StartOperation(enumerator));
			Assert.True(listed.WaitOne(TimeSpan.FromSeconds(30)), "The items were not listed.");

			ManualResetEvent finished = new ManualResetEvent(false);
			operation.Finished += (op, args) => finished.Set();
			Assert.True(service.StartOperation(operation));
			Assert.True(finished.WaitOne(TimeSpan.FromSeconds(60)), "The conversion did not finish.");
		}

		[Fact]
		public void ImageConverterTurnsBmpFilesIntoJpegFilesInTheTargetFolder()
		{
			foreach (string name in new[] { "red.bmp", "blue.bmp" })
				using (Bitmap bitmap = new Bitmap(8, 6))
					bitmap.Save(Path.Combine(Source, name), ImageFormat.Bmp);

			// The panel's "Change image type to" JPEG, as ImageProcessorUI hands it over on OK.
			ImageHandlerBase jpeg = Services.Get<IImageService>().GetHandlers().First(h => h.DefaultExtension == "jpg");
			ConvertOperation operation = new ConvertOperation();
			Run(operation, typeof(ImageProcessor), Target + Path.DirectorySeparatorChar,
				p => ((ImageProcessor)p).CurrentHandler = jpeg, "red.bmp", "blue.bmp");

			Assert.Equal(OperationResult.Successful, operation.Result);

			foreach (string name in new[] { "red.jpg", "blue.jpg" })
				using (Image image = Image.FromFile(Path.Combine(Target, name)))
					Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
		}

		[Fact]
		public void ExistingTargetIsLeftAloneWhenTheChoiceIsSkip()
		{
			File.WriteAllText(Path.Combine(Source, "a.txt"), "a");
			string list = Path.Combine(Target, "FileList.txt");
			File.WriteAllText(list, "old content");

			ConvertOperation operation = new ConvertOperation();
			operation.Options.Get<ConvertOperationOptions>().ExistingOptions.DefaultAnswer = AnswerActions.Ignore;
			Run(operation, typeof(FileListProcessor), list, p => { }, "a.txt");

			Assert.Equal("old content", File.ReadAllText(list));
		}
	}
}
