/*
 * Renders a borderless form as a per-pixel-alpha layered window: the background bitmap is copied,
 * each DorbeRio child control's current image is painted onto the copy, and the result is pushed
 * to the screen with UpdateLayeredWindow. Redraws come from Load, from hover notifications wired
 * by initialize, and from endUpdate, all routed through updateWindow, which moves the call to the
 * UI thread and does nothing while the update flag is set. Hit-testing reports the whole surface
 * as caption, so the window can be dragged from any point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CyleDor.DorbeRio.Controls;

using CyleDor.MJCommons;

namespace CyleDor.DorbeRio.Forms
{
	public class MJAlphaBlendingForm : Form
	{
		private const int WS_EX_LAYERED = 0x00080000;
		private const int WM_NCHITTEST = 0x0084;
		private const int HTCAPTION = 2;
		private const int ULW_ALPHA = 2;

		/// <summary>
		/// While true, updateWindow returns at once; it is a single flag rather than a count, so
		/// one endUpdate ends any number of beginUpdate calls.
		/// </summary>
		protected bool _beginUpdate = false;
		private bool isMovableWindow;
		/// <summary>
		/// Constant alpha handed to the blend; only 0 to 255 is meaningful because it is cast to
		/// byte, and 255 leaves per-pixel alpha as drawn.
		/// </summary>
		private int currentOpacity;
		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
public MJAlphaBlendingForm()
		{
			InitializeComponent();
			IsMovableWindow = true;
			CurrentOpacity = 255;
		}

		
        
		[MethodImpl(MethodImplOptions.NoInlining)]
protected void initialize()
		{
			
			// Only direct children are scanned, and only those with a hover image get handlers, so
			// other controls never cause a redraw on hover.
			foreach (Control item in this.Controls)
			{
				if (item is DorbeRioControl == false)
					continue;
				
				DorbeRioControl dorbeRioControl = (DorbeRioControl) item;
				if (dorbeRioControl.HoverImage != null)
				{
					dorbeRioControl.OnMouseEnterNotify = new onDorbeRioMouseEvent(toMouseEnter);
					dorbeRioControl.OnMouseLeaveNotify = new onDorbeRioMouseEvent(toMouseLeave);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
protected void toMouseEnter(DorbeRioControl c)
		{
			// The layered surface is not refreshed by normal painting, so a child's changed image
			// only shows once the composite is rebuilt.
			updateWindow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
protected void toMouseLeave(DorbeRioControl c)
		{
			updateWindow();
		}

		
		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (DesignMode)
				{
					return base.CreateParams;
				}
				
				CreateParams cp = base.CreateParams;
				// With WS_EX_LAYERED, all window content comes from UpdateLayeredWindow; the style
				// is left off in the designer so the form still draws there.
				cp.ExStyle = cp.ExStyle | WS_EX_LAYERED;
				return cp;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message message)
		{
			if (IsMovableWindow && !DesignMode)
			{
				// Swallowed because every point reports as caption, and a caption double-click
				// would otherwise maximize or restore the form.
				if (message.Msg == MJWin32.WM_NCLBUTTONDBLCLK)
				{
					return;
				}
				if (message.Msg == WM_NCHITTEST)
				{
					// Answering HTCAPTION for every point makes Windows drag the window from
					// anywhere on it.
					message.Result = (IntPtr) HTCAPTION;
					return;
				}
			}
			
			base.WndProc(ref message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public void SelectBitmap(Image img)
		{
			SelectBitmap(img,CurrentOpacity);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public void SelectBitmap(Image img,int opacity)
		{
			// A null or non-Bitmap image, such as a missing BackgroundImage, is ignored without
			// error.
			Bitmap bitmap = img as Bitmap;
			if (bitmap != null)
			{
				SelectBitmap(bitmap,opacity);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public void SelectBitmap(Bitmap bitmap)
		{
			SelectBitmap(bitmap,CurrentOpacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Bitmap convertImage(Bitmap b)
		{
			//	set의 경우 alrpa를 이용하지 않기 때문에 pixel에 alpha값을 직접 넣어줘야 함
			Bitmap tmpBitmap = (Bitmap)b.Clone();
			Graphics tmpGraphics = Graphics.FromImage(tmpBitmap);
			try
			{
				// Walks from the last child to the first: index 0 is front-most in the z-order, so
				// front controls are drawn last and end up on top.
				for (int tmpidx = (Controls.Count - 1); (tmpidx >= 0); tmpidx--
				)
				{
					DorbeRioControl control = Controls[tmpidx] as DorbeRioControl;
					if (control == null)
					{
						continue;
					}
					Image img = control.getCurrentImage();
					if (img == null)
					{
						continue;
					}
					tmpGraphics.DrawImage(img, new Rectangle(control.Left, control.Top, control.Width, control.Height), 0, 0, control.Width, control.Height, GraphicsUnit.Pixel);
				}
			}
			finally
			{
				tmpGraphics.Dispose();
			}
			return tmpBitmap;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
public void SelectBitmap(Bitmap bitmap,int opacity)
		{
			if (this.DesignMode)
			{
				return;
			}
			// 32-bit ARGB is required because its per-pixel alpha drives the layered blend.
			if (bitmap.PixelFormat != PixelFormat.Format32bppArgb)
			{
				throw new ApplicationException((string)ResourceLoading.StringLoader.GetString(ResourceLookup.Activator.DqFOyMlM1X(7472), 62633));
			}
			
			Bitmap b = convertImage( bitmap );

			IntPtr screenDc = MJWin32.GetDC(IntPtr.Zero);
			IntPtr memDc = MJWin32.CreateCompatibleDC(screenDc);
			IntPtr hBitmap = IntPtr.Zero;
			IntPtr old = IntPtr.Zero;
			try
			{
				hBitmap = b.GetHbitmap(Color.FromArgb(0));
				old = MJWin32.SelectObject(memDc, hBitmap);
				MJWin32.Size size = new MJWin32.Size(bitmap.Width, bitmap.Height);
				MJWin32.Point sourceLoc = new MJWin32.Point(0, 0);
				// Passing the current Left and Top keeps the window in place while its image is
				// replaced.
				MJWin32.Point topPos = new MJWin32.Point(this.Left, this.Top);
				MJWin32.BLENDFUNCTION blend = new MJWin32.BLENDFUNCTION();
				blend.BlendOp = 0;
				blend.BlendFlags = 0;
				blend.SourceConstantAlpha = (byte)opacity;
				// AlphaFormat 1 makes the blend use the bitmap's per-pixel alpha, which Windows
				// treats as premultiplied; BlendOp 0 is source-over.
				blend.AlphaFormat = 1;
				MJWin32.UpdateLayeredWindow(this.Handle, screenDc, ref topPos, ref size, memDc, ref sourceLoc, 0, ref blend, ULW_ALPHA);
			}
			finally
			{
				MJWin32.ReleaseDC(IntPtr.Zero, screenDc);
				if (hBitmap != IntPtr.Zero)
				{
					// The previous object is selected back before DeleteObject, since a bitmap
					// still selected into a DC should not be deleted.
					MJWin32.SelectObject(memDc, old);
					MJWin32.DeleteObject(hBitmap);
				}
				MJWin32.DeleteDC(memDc);
				
				// The composite from convertImage belongs to this method; the caller's bitmap is
				// not disposed.
				b.Dispose();
			
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MJAlphaBlendingForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			this.Text = settings.servName;
			updateWindow();
			TopMost = false;
			if (BackgroundImage != null)
			{
				Width = BackgroundImage.Width; Height = BackgroundImage.Height;
			}
			// Centers on the primary screen after sizing; e.g. a 978×723 form on a 1920×1080
			// screen gets Left 960−489=471 and Top 540−361=179.
			Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (Width / 2);
			Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (Height / 2);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
public void updateWindow()
		{
            if(_beginUpdate)
                return;
                        
			
			if (this.InvokeRequired)
			{
				
				// Invoke is synchronous, so the caller waits until the UI thread has redrawn;
				// binding to the Image overload lets a null background pass harmlessly.
				this.Invoke(new Action< Image >(SelectBitmap), new object[]{this.BackgroundImage});
			}
			else
			{
				SelectBitmap(this.BackgroundImage);
			}
		}
        
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void beginUpdate(){
            _beginUpdate = true;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void endUpdate(){
            _beginUpdate = false;
            // The flag is cleared first so the deferred redraw actually runs.
            updateWindow();
        }

		public Boolean IsMovableWindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isMovableWindow; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { isMovableWindow = value; }
		}
		public int CurrentOpacity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return currentOpacity; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { currentOpacity = value; }
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MJAlphaBlendingForm
			// 
			this.BackgroundImageLayout = ImageLayout.None;
			this.FormBorderStyle = FormBorderStyle.None;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(978, 723);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = (string)ResourceLoading.StringLoader.GetString(ResourceLookup.Activator.DqFOyMlM1X(7564), 57929);
			this.Text = (string)ResourceLoading.StringLoader.GetString(ResourceLookup.Activator.DqFOyMlM1X(7564), 57929);
			this.Load += MJAlphaBlendingForm_Load;
			this.ResumeLayout(false);
		}
	}
}
