/*
 * Describes the UI for the FileListProcessor conversion step. CreateUI wraps a FileListProcessor
 * in a FileListProcessorUI and returns null for a null or different processor, and Translate sets
 * the display text from resources.
 */
using System;

using Resources;

namespace UIControls.Operation
{
   internal class FileListProcessorUIInfo : ConvertProcessUIInfoBase
   {
      public FileListProcessorUIInfo() : base(typeof(Engine.Operations.Convert.FileListProcessor))
      {
      }

      public override ConvertProcessUIBase CreateUI(Engine.Operations.ConvertOperationProcessorBase processor)
      {
         if (null == processor)
            return null;

         if (!(processor is Engine.Operations.Convert.FileListProcessor))
            return null;

         return new FileListProcessorUI((Engine.Operations.Convert.FileListProcessor)processor);
      }

      public override void Translate()
      {
         base.Translate();

         Text = Resources.Strings.FileListProcessor.Text;
      }
   }
}
