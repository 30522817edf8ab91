/*
 * Shows an animated image stretched to the control's size. Setting BaseImage, or HoverImage which
 * forwards to it, stores the animation and makes it the background; doSet must come after that,
 * since it renders the first frame and registers a frame-changed handler with ImageAnimator. That
 * handler marshals to the UI thread with Invoke, rerenders and raises OnMouseEnterNotify, then
 * advances frames. getCurrentImage returns the latest rendered bitmap, or the base image before
 * any frame exists.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleDor.DorbeRio.Controls
{
    public class DorbeRioGIF : DorbeRioControl
    {
        private Image _gifImage;
        private Image _currentImage;
        private bool _isHoverGIF;

        public DorbeRioGIF()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // DorbeRioGIF
            // 
            AutoScaleMode = AutoScaleMode.None;
            Name = "DorbeRioGIF";
            Size = new Size(468, 327);
            Load += (sender, e) => { };
            ResumeLayout(false);
        }

        public void doSet()
        {
            if (_gifImage != null)
            {
                Trace.WriteLine("Ready to update DorbeRioGIF");
                RenderFrame();
                // The handler runs off the UI thread, so drawing and notification happen inside
                // Invoke; while _beginUpdate is set, frames are neither rendered nor advanced.
                ImageAnimator.Animate(_gifImage, delegate(Object sender, EventArgs e)
                {
                    if (!_beginUpdate)
                    {
                        if (_gifImage != null)
                        {
                            try
                            {
                                Invoke(new Action(delegate
                                {
                                    if(OnMouseEnterNotify != null)
                                    {
                                        // With IsHoverGIF false every frame renders; with it true,
                                        // frames render only while _isHover holds.
                                        if(!IsHoverGIF || _isHover)
                                        {
                                            RenderFrame();
                                            OnMouseEnterNotify(this);
                                        }
                                    }
                                }));
                            }
                            catch (Exception exception)
                            {
                                Trace.WriteLine(exception.Message);
                            }
                        }
                        // Moves the animation on to its current frame so the next RenderFrame
                        // draws it.
                        ImageAnimator.UpdateFrames();
                    }
                    else
                    {
                        Trace.WriteLine("Doing update");
                    }
                });
            }
            else
            {
                Trace.WriteLine("Image is null");
            }
        }

        public override Image getCurrentImage()
        {
            if (_currentImage != null)
            {
                return _currentImage;
            }
            return _baseImage;
        }

        private void RenderFrame()
        {
            if (_gifImage == null)
            {
                return;
            }
            // The active frame is stretched to Width by Height, so a 100x50 GIF on a 468x327
            // control fills all 468x327 pixels.
            Bitmap frame = new Bitmap(this.Width, this.Height);
            using(Graphics gd = Graphics.FromImage(frame))
            {
                gd.DrawImage(_gifImage, 0, 0, this.Width, this.Height);
            }
            // The field takes the new bitmap before the old one is disposed.
            Image previous = _currentImage;
            _currentImage = frame;
            if (previous != null)
            {
                previous.Dispose();
            }
        }

        protected override void updateUI()
        {
            RenderFrame();
        }

        public override Image HoverImage
        {
            get
            {
                return this.BaseImage;
            }
            set
            {
                this.BaseImage = value;
            }
        }

        public override Image BaseImage
        {
            get
            {
                return this._baseImage;
            }
            set
            {
                // A null value clears _gifImage, which stops rendering, but leaves _baseImage and
                // the background unchanged.
                _gifImage = value;
                if(_gifImage != null)
                {
                    _baseImage = _gifImage;
                    BackgroundImage = _baseImage;
                }
            }
        }


        public bool IsHoverGIF
        {
            get { return _isHoverGIF; }
            set { _isHoverGIF = value; }
        }
    }
}
