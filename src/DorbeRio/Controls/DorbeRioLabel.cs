/*
 * Renders a label by drawing the base image and the text into one bitmap, which is cached in
 * imgLabel and returned by getCurrentImage. Setting LabelMessage, LabelFont or LabelColor stores
 * the value, then repaints and raises OnMouseEnterNotify with this control. While _beginUpdate is
 * set, setters only store their values, and endUpdate clears the flag, repaints once and notifies.
 * updateUI repaints without notifying. Replacing the font or brush disposes the previous instance.
 */
#pragma warning disable 1591

namespace CyleDor.DorbeRio.Controls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class DorbeRioLabel : DorbeRioControl
    {
        private StringFormat sf;
        /// <summary>
        /// Holds the last rendered bitmap. Each paint builds a new one and disposes the old one.
        /// </summary>
        private Image imgLabel;
        private string labelText;
        private Font labelFont;
        private Color labelColor;
        /// <summary>
        /// Null until LabelColor is first set. Until then DorbeRioLabel_PaintUI draws no text.
        /// </summary>
        private Brush g_labelBrush;

        public override Image getCurrentImage()
        {
            // Before the first paint there is no cached bitmap, so the base image stands in.
            if (this.imgLabel != null)
            {
                return this.imgLabel;
            }

            return base._baseImage;
        }

        /// <summary>
        /// Needs a non-zero size. The text is drawn only once LabelFont and LabelColor are both set,
        /// since the font and brush are passed straight to DrawString.
        /// </summary>
        private void DorbeRioLabel_PaintUI()
        {
            Bitmap bitmap;
            Graphics graph;
            Image tempImage;

            bitmap = new Bitmap(this.Width, this.Height);

            graph = Graphics.FromImage(bitmap);

            graph.SmoothingMode = SmoothingMode.AntiAlias;

            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;

            if (base._baseImage != null)
            {
                // The base image is stretched to the control's current size, whatever its own
                // dimensions.
                graph.DrawImage(base._baseImage, 0, 0, this.Width, this.Height);
            }

            // The text is laid out in the full control rectangle. A null or empty message, a null
            // font or a missing brush leaves only the background.
            if (!string.IsNullOrEmpty(this.labelText) && this.labelFont != null && this.g_labelBrush != null)
                graph.DrawString(this.labelText, this.labelFont, this.g_labelBrush, new RectangleF(0, 0, this.Width, this.Height), this.sf);

            graph.Dispose();

            // The new bitmap is assigned before the old one is disposed, so imgLabel never refers
            // to a disposed image.
            tempImage = this.imgLabel;

            this.imgLabel = bitmap;

            // At design time the rendered bitmap is also set as BackgroundImage so the designer
            // shows it.
            if (this.DesignMode)
            {
                this.BackgroundImage = this.imgLabel;
            }

            if (tempImage != null)
            {
                tempImage.Dispose();
            }
        }

        protected override void updateUI()
        {
            this.DorbeRioLabel_PaintUI();
        }

        public override void endUpdate()
        {
            // The flag is cleared before painting, so setters called after endUpdate repaint again
            // on their own.
            this._beginUpdate = false;

            this.DorbeRioLabel_PaintUI();

            if (this.OnMouseEnterNotify != null)
            {
                this.OnMouseEnterNotify(this);
            }
        }

        /// <summary>
        /// The label against the control
        /// </summary>
        public string LabelMessage
        {
            get
            {
                return this.labelText;
            }

            set
            {
                // The equality skip applies only when the current text is non-empty; from null or
                // empty every assignment repaints. CompareTo is culture-sensitive, so strings it
                // ranks equal count as unchanged.
                if (!string.IsNullOrEmpty(this.labelText) && this.labelText.CompareTo(value) == 0)
                {
                    return;
                }

                this.labelText = value;

                // During a batched update only the value is stored. endUpdate does the single
                // repaint.
                if (!this._beginUpdate)
                {
                    this.DorbeRioLabel_PaintUI();

                    if (this.OnMouseEnterNotify != null)
                    {
                        this.OnMouseEnterNotify(this);
                    }
                }
            }
        }

        /// <summary>
        /// Font of the label
        /// </summary>
        public Font LabelFont
        {
            get
            {
                return this.labelFont;
            }

            set
            {
                // The old font is disposed only when a different object is assigned, so
                // re-assigning the same instance keeps it usable. Assigning null disposes the old
                // font and stops text drawing.
                if (this.labelFont != null && !object.ReferenceEquals(this.labelFont, value))
                {
                    this.labelFont.Dispose();
                }

                this.labelFont = value;

                if (!this._beginUpdate)
                {
                    this.DorbeRioLabel_PaintUI();

                    if (this.OnMouseEnterNotify != null)
                    {
                        this.OnMouseEnterNotify(this);
                    }
                }
            }
        }

        /// <summary>
        /// Color of the label
        /// </summary>
        public Color LabelColor
        {
            get
            {
                return this.labelColor;
            }

            set
            {
                this.labelColor = value;

                // Every assignment creates a new brush, even when the colour is unchanged, and
                // disposes the previous one.
                if (this.g_labelBrush != null)
                {
                    this.g_labelBrush.Dispose();
                }

                this.g_labelBrush = new SolidBrush(value);

                if (!this._beginUpdate)
                {
                    this.DorbeRioLabel_PaintUI();

                    if (this.OnMouseEnterNotify != null)
                    {
                        this.OnMouseEnterNotify(this);
                    }
                }
            }
        }
    }
}
