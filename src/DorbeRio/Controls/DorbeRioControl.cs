/*
 * A WinForms control shows a base image as its background, sizes itself to that image and reports
 * hover changes to two callbacks the caller sets. InitializeComponent wires MouseEnter and
 * MouseLeave to handlers that flip _isHover and notify, but only when a hover image is set or the
 * sender is a DorbeRioGIF, and only outside a beginUpdate/endUpdate pair. endUpdate and size
 * changes call the enter callback again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyleDor.DorbeRio.Controls
{
    public class DorbeRioControl : UserControl
    {
        private onDorbeRioMouseEvent _onMouseEnterNotify;
        private onDorbeRioMouseEvent _onMouseLeaveNotify;
        /// <summary>
        /// Records that an enter notification was sent without a matching leave, so repeated enter
        /// or leave events do not notify twice.
        /// </summary>
        protected bool _isHover;
        /// <summary>
        /// While true, the mouse handlers neither notify nor change _isHover.
        /// </summary>
        protected bool _beginUpdate;
        protected Image _hoverImage;
        protected Image _baseImage;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Invoked when the onMouseEnter event occurred.
        /// </summary>
        public onDorbeRioMouseEvent OnMouseEnterNotify
        {
            get
            {
                return _onMouseEnterNotify;
            }
            set
            {
                _onMouseEnterNotify = value;
            }
        }

        /// <summary>
        /// Invoked when the onMouseLeave event occurred.
        /// </summary>
        public onDorbeRioMouseEvent OnMouseLeaveNotify
        {
            get
            {
                return _onMouseLeaveNotify;
            }
            set
            {
                _onMouseLeaveNotify = value;
            }
        }

        public DorbeRioControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raising the MouseEnter event.
        /// </summary>
		private void onMouseEnterHandle(object sender, EventArgs e)
		{
			// Only a control with a hover image, or a DorbeRioGIF sender, reports hover changes.
			if(_hoverImage != null || sender as DorbeRioGIF != null)
			{
				if(_beginUpdate == false)
				{
					// _isHover changes only when a callback exists, so without an enter callback
					// getCurrentImage keeps returning the base image.
					if(OnMouseEnterNotify != null && _isHover == false)
					{
						_isHover = true;
						OnMouseEnterNotify(this);
					}
				}
			}
		}

        /// <summary>
        /// Raising the MouseLeave event.
        /// </summary>
        private void onMouseLeaveHandle(object sender, EventArgs e)
        {
			if(_hoverImage != null || sender as DorbeRioGIF != null)
			{
				if(_beginUpdate == false)
				{
					if(OnMouseLeaveNotify != null && _isHover)
					{
						_isHover = false;
						OnMouseLeaveNotify(this);
					}
				}
			}
        }

        public virtual Image getCurrentImage()
        {
            // A hovered control with no hover image still returns _baseImage.
            if (_isHover == false || _hoverImage == null)
                return _baseImage;

            return _hoverImage;
        }

        /// <summary>
        /// Update UI
        /// </summary>
        protected virtual void updateUI()
        {
        }

        public virtual void beginUpdate()
        {
            _beginUpdate = true;
        }

        public virtual void endUpdate()
        {
            _beginUpdate = false;
            // Fires even when the mouse is not over the control and leaves _isHover as it is.
            if (OnMouseEnterNotify != null)
				OnMouseEnterNotify(this);
        }

        protected virtual void DorbeRioControl_SizeChanged(object sender, EventArgs e)
        {
            updateUI();
            if (OnMouseEnterNotify != null)
				OnMouseEnterNotify(this);
        }

        public virtual Image HoverImage
        {
            get
			{
				return _hoverImage;
			}
			set
			{
				_hoverImage = value;
			}
        }

        public virtual Image BaseImage
        {
            get
			{
				return _baseImage; 
			}
            set
            {
				this.BackgroundImage = value;
				// A null value clears BackgroundImage but keeps the old _baseImage and size.
				if(value != null)
				{
					_baseImage = value;
					// When the size really changes, SizeChanged runs updateUI and calls the enter
					// callback.
					this.Width = _baseImage.Width;
					this.Height = _baseImage.Height;
				}
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // DorbeRioControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Name = "DorbeRioControl";
            this.Size = new System.Drawing.Size(486, 329);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Load += new System.EventHandler(this.DorbeRioControl_Load);
            this.SizeChanged += new System.EventHandler(this.DorbeRioControl_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.onMouseEnterHandle);
            this.MouseLeave += new System.EventHandler(this.onMouseLeaveHandle);
            this.ResumeLayout(false);

		}

        private void DorbeRioControl_Load(object sender, EventArgs e)
        {

        }
    }
}
