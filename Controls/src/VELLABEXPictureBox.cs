/*
 * PictureBox that remembers its first assigned location and can move to it or to its mirror within
 * Parent, flipping its Image horizontally to match. mirroredImage links the two layout methods:
 * RightLayout records the Image it flipped, and LeftLayout flips back only that same object.
 * RotateFlip changes the Image in place, so any other control showing the same Image object is
 * flipped too.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Controls
{
    /// <summary>
    /// PictureBox with the same mirrored-layout memory as VELLABEXLabel.
    /// </summary>
    public class VELLABEXPictureBox : PictureBox
    {
        private Point preLocation = Point.Empty;
        bool setLocation = true;
        // The Image that RightLayout mirrored, so it is flipped once and LeftLayout flips it back.
        private Image mirroredImage = null;


        public VELLABEXPictureBox()
        {

        }
        
        public bool SetLocation
        {
            get
            {
                return setLocation;
            }
            set
            {
                setLocation = value;
            }
        }

        private Point PreLocation
        {
            get
            {
                return preLocation;
            }
            set
            {
                preLocation = value;
            }
        }

        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                if (PreLocation.Equals(Point.Empty))
                {
                    PreLocation = value;
                }
                base.Location = value;
            }
        }

        public void LeftLayout()
        {
            if (!PreLocation.Equals(Point.Empty) && Parent != null)
            {
                Location = new Point(PreLocation.X, PreLocation.Y);
                this.RightToLeft = RightToLeft.No;
                // If Image was replaced after RightLayout, the new one was never flipped and is
                // left alone.
                if (null != Image && mirroredImage == Image)
                {
                    Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    mirroredImage = null;
                }
            }
        }

        public void RightLayout()
        {
            // Skipped when the parent's exact type is FlowLayoutPanel. Otherwise, parent width
            // 400, home X 20 and width 100 give X = 280.
            if (!PreLocation.Equals(Point.Empty) && Parent != null && (Parent.GetType() != typeof(FlowLayoutPanel)))
            {
                Location = new Point(Parent.Size.Width - PreLocation.X - this.Width, PreLocation.Y);
                RightToLeft = RightToLeft.Yes;
                // A newly assigned Image does not match mirroredImage, so it is flipped and
                // recorded in its place.
                if (null != Image && mirroredImage != Image)
                {
                    // Flips the Image object itself, once: a second RightLayout leaves it
                    // mirrored, and LeftLayout flips it back.
                    Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    mirroredImage = Image;
                }
            }
        }

        public void LayoutMySelf()
        {
        }
        /// <summary>
        /// 改變起始位置
        /// </summary>
        /// <param name="pt"></param>
        public void ChangePreLocation(Point pt)
        {
            // Sets the home position directly; (0,0) makes both layout methods, and with them the
            // image flips, do nothing.
            preLocation.X = pt.X;
            preLocation.Y = pt.Y;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            this.LayoutMySelf();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // Only the first location change, while the flag is still true, calls LayoutMySelf.
            if (this.SetLocation)
            {
                LayoutMySelf();
                this.SetLocation = false;
            }

            base.OnLocationChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutMySelf();
        }
    }
}
