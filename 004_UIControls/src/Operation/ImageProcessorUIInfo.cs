/*
 * Registers ImageProcessor with the base class under the display text "Image Converter". CreateUI
 * returns an ImageProcessorUI only for an ImageProcessor instance, and null for null or any other
 * processor type.
 */
using System;
using System.Windows.Forms;
using Engine.Operations;

namespace UIControls.Operation
{
    public class ImageProcessorUIInfo : ConvertProcessUIInfoBase
    {
        #region Constructor

        public ImageProcessorUIInfo()
            : base( typeof( ImageProcessor ) )
        {
            this.Text = "Image Converter";
        }

        #endregion

        #region UI

        public override ConvertProcessUIBase CreateUI( Engine.Operations.ConvertOperationProcessorBase processor )
        {
            if( processor == null )
                return null;

            if( !( processor is ImageProcessor ) )
                return null;

            return new ImageProcessorUI( ( ImageProcessor )processor );
        }

        #endregion
    }
}
