/*
 * Shows an image sequence frame by frame on a PictureBox, a ToolStripItem or a custom-drawn
 * target. ImageAnimation holds the image array and the current index, and SetNextIndex moves that
 * index according to Direction and AnimationType. Each subclass's TickCore shows the current frame
 * and calls SetNextIndex. The PictureBox and ToolStripItem versions show the frame first and then
 * advance. DrawImageAnimation advances first, clamps the index, and asks its target to repaint;
 * the target's painting code then reads the frame through DrawActualImage or GetActualImage.
 */
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.Animation
{
    public abstract class ImageAnimation : AnimationBase
    {
        protected Image[] imageList;    // All images
        /// <summary>
        /// Starts at 0, so the PictureBox and ToolStripItem variants show the first image on their
        /// first tick.
        /// </summary>
        protected int imageIndex=0;     // The index of the actual image

        public ImageAnimation(Image[] imageList)
        {
            this.imageList = imageList;
        }

        /// <summary>
        /// Moves one step in the current Direction, then handles an index that has run past either
        /// end. How it does that depends on AnimationType.
        /// </summary>
        protected void SetNextIndex()
        {
            // Set the index to the next image
            if (Direction == AnimationDirection.Up) imageIndex++; else imageIndex--;

            switch (this.AnimationType)
            {
                // Wraps around: with 4 images, index 4 becomes 0 and index -1 becomes 3.
                case Animation.AnimationType.Endless_Restarting:
                    if (imageIndex >= imageList.Length) imageIndex = 0;
                    else if (imageIndex < 0) imageIndex = (imageList.Length - 1);
                    break;

                // Bounces off the ends without repeating the end frame. With 4 images, the frames
                // run 0,1,2,3,2,1,0,1 and so on, and Direction flips at each end.
                case AnimationType.Endless_BackAndForth:
                    if (imageIndex >= imageList.Length)
                    {
                        imageIndex = (imageList.Length - 2);
                        Direction = AnimationDirection.Down;
                    }
                    else if (imageIndex < 0)
                    {
                        imageIndex = 1;
                        Direction = AnimationDirection.Up;
                    }
                    break;

                case AnimationType.End_FireEvent:
                case AnimationType.End_Noevent:
                    // Once the index leaves the range, the animation may raise its end event and
                    // then passes itself to service.StopAnimation. The index is left out of range.
                    if (imageIndex < 0 || imageIndex >= imageList.Length)
                    {
                        if (AnimationType == AnimationType.End_FireEvent)
                            FireEndEvent();

                        service.StopAnimation(this);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Animation for PictureBox controls 
    /// </summary>
    public class PictureBoxAnimation : ImageAnimation
    {
        readonly PictureBox control;    // PictureBox control with animation

        /// <summary>
        /// Get the PictureBox control
        /// </summary>
        public PictureBox Control
        {
            get { return control; }
        }

        public PictureBoxAnimation(PictureBox control, Image[] imageList) : 
            base(imageList)
        {
            this.control = control;
        }

        protected override void TickCore()
        {
            control.Image = imageList[imageIndex];

            SetNextIndex();
        }
    }

    public class ToolStripItemImageAnimation : ImageAnimation
    {
        readonly ToolStrip toolStrip;
        readonly ToolStripItem toolItem;

        public ToolStripItemImageAnimation(ToolStrip toolStrip, ToolStripItem toolItem, Image[] imageList)  
            : base(imageList)
        {
            this.toolStrip = toolStrip;
            this.toolItem = toolItem;
        }

        protected override void TickCore()
        {
            toolItem.Image = imageList[imageIndex];
            SetNextIndex();
        }
    }

    /// <summary>
    /// An Animation with dynamic drawing
    /// </summary>
    public class DrawImageAnimation : ImageAnimation
    {
        readonly IAnimationTarget aniTarget;

        public DrawImageAnimation(IAnimationTarget aniTarget, Image[] imageList) : 
            base(imageList)
        {
            this.aniTarget = aniTarget;
        }

        protected override void TickCore()
        {
            // Advances before clamping, so the frame read during the repaint is always in range.
            // For example, with End_Noevent and 4 images, index 3 moving up becomes 4 and is
            // clamped back to 3, so the last frame stays on screen.
            SetNextIndex();
            if (imageIndex < 0) imageIndex = 0;
            else if (imageIndex >= imageList.Length) imageIndex = imageList.Length - 1;
            
            //normaly you would invalidate a control here
            aniTarget.InvalidateForAnimation(this);
        }

        public void DrawActualImage(Graphics g, Rectangle rect)
        {
            g.DrawImageUnscaledAndClipped(imageList[imageIndex], rect);
        }

        public Image GetActualImage()
        {
            return imageList[imageIndex];
        }
    }

    public class FileListViewAnimation : DrawImageAnimation
    {
        FilePanelControl.Extension.FilePanelItemExtension extension;

        public FilePanelControl.Extension.FilePanelItemExtension Extension
        {
            get { return extension; }
            set { extension = value; }
        }
        
        public FileListViewAnimation(FileListView animationTarget, Image[] imageList) 
            : base(animationTarget, imageList)
        {
        }
    }
}
