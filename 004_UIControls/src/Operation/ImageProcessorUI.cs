using System;
using System.Windows.Forms;

namespace UIControls.Operation
{
    public partial class ImageProcessorUI : ConvertProcessUIBase
    {
        /// <summary>
        /// Kept only from the second constructor; the designer path leaves it null.
        /// </summary>
        private ImageProcessor processor;

        /// <summary>
        /// Create default ImageProcessorUI.
        /// </summary>
        public ImageProcessorUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create ImageProcessorUI with given image processor operation.
        /// </summary>
        /// <param name="processor">Image processor operation.</param>
        public ImageProcessorUI(ImageProcessor processor)
            : this()
        {
            this.processor = processor;            
        }

        /// <summary>
        /// Hands the chosen image type to the processor; none keeps each image's own type.
        /// </summary>
        protected override void OnCloseFormCore()
        {
            base.OnCloseFormCore();
            processor.CurrentHandler = cbChangeImageType.Checked ? cbImageType.SelectedItem : null;
        }

        private void cbChangeImageType_CheckedChanged(object sender, EventArgs e)
        {
            // The type list, detail level and its label are usable only while the type change is
            // checked; they start disabled in the designer to match.
            cbImageType.Enabled = nudDetails.Enabled = lDetailLevel.Enabled = cbChangeImageType.Checked;
        }

        private void cbChangeResolution_CheckedChanged(object sender, EventArgs e)
        {
            // All resize inputs follow the resolution checkbox, so width, height, aspect and
            // no-enlarge stay disabled unless resizing is chosen.
            nudWidth.Enabled = nudHeight.Enabled = labelX.Enabled = lPixels.Enabled = cbKeepAspect.Enabled = cbDoNotEnlarge.Enabled = cbChangeResolution.Checked;
        }        
    }
}
