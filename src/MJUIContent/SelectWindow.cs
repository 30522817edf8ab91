/*
 * A small selection dialog that shows a message and several image buttons, then closes once one of
 * them is left-clicked. InitializeComponent builds the controls through the static helpers below,
 * each of which casts its object arguments and sets one property or event. Control names, text and
 * image keys come from a two-step lookup: GetStringKey, then LookupResource. OnSelectButtonClick
 * matches the clicked button's Name against looked-up strings, stores the choice in LastSelect and
 * closes the form, so callers read LastSelect once the window has closed.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CyleDor.DorbeRio.Controls;

namespace CyleDor.MJUIContent
{
    public partial class SelectWindow
    {
        /// <summary>
        /// Only the click handler and the LastSelect setter change this, so a window closed some
        /// other way keeps its earlier value, which starts at 0, the same value the first match
        /// gives.
        /// </summary>
        int lastSelect = 0;

        public SelectWindow()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so every control field is already created and added
            // to the form.
            initialize();
        }

        /// <summary>
        /// The selection that the button whose name has the given string code stands for, as
        /// OnSelectButtonClick sets it; -1 for the close button and any other code.
        /// </summary>
        public static int MapCodeToValue(int code)
        {
            switch (code)
            {
                case 1480: return 0;
                case 1492: return 1;
                case 1504: return 2;
                default: return -1;
            }
        }

        public int LastSelect
        {
            get { return lastSelect; }
            set { lastSelect = value; }
        }

        void OnSelectButtonClick(object sender, MouseEventArgs e)
        {
            // The cast runs before the button check, so this handler must only be attached to
            // DorbeRioButton controls; any other sender throws InvalidCastException.
            string s = ((DorbeRioButton)sender).Name;

            // Right and middle clicks leave the window open and LastSelect unchanged.
            if (e.Button != MouseButtons.Left) return;

            // Each branch does a fresh lookup and compares strings by value, so only a Name equal
            // to one of these four strings counts; any other name returns without closing.
            if (s == (string)LookupResource(GetStringKey(1480), 63140))
            {
                LastSelect = 0;
            }
            else if (s == (string)LookupResource(GetStringKey(1492), 61941))
            {
                LastSelect = 1;
            }
            else if (s == (string)LookupResource(GetStringKey(1504), 61552))
            {
                LastSelect = 2;
            }
            else if (s == (string)LookupResource(GetStringKey(1516), 58140))
            {
                LastSelect = -1;
            }
            else return;
            // Reached only after one of the four matches; for example, the branch with key 1516
            // stores -1 and then closes.
            Close();
        }

        /// <summary>
        /// Like the other helpers, this throws InvalidCastException if the target is not of the
        /// cast type; passing null is allowed and clears the notify delegate.
        /// </summary>
        internal static void SetMouseLeaveNotify(object b, object c)
        {
            ((DorbeRioControl)b).OnMouseLeaveNotify = (CyleDor.DorbeRio.onDorbeRioMouseEvent)c;
        }

        internal static void SetControlSize(object b, Size c)
        {
            ((Control)b).Size = c;
        }

        internal static void SetTabIndex(object b, int c)
        {
            ((Control)b).TabIndex = c;
        }

        /// <summary>
        /// Each call adds one more subscription, so the handler runs once for every time it was
        /// attached.
        /// </summary>
        internal static void AddMouseClick(object b, object c)
        {
            ((Control)b).MouseClick += (MouseEventHandler)c;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetBackColor(object b, Color c)
        {
            ((Control)b).BackColor = c;
        }

        /// <summary>
        /// Turns a numeric key into the object that LookupResource then resolves together with its
        /// second number.
        /// </summary>
        internal static object GetStringKey(int b)
        {
            return ResourceLookup.Activator.DqFOyMlM1X(b);
        }

        internal static object LookupResource(object b, int c)
        {
            return ResourceLoading.StringLoader.GetString(b, c);
        }

        internal static void SetControlName(object b, object c)
        {
            ((Control)b).Name = (string)c;
        }

        internal static void SetMouseEnterNotify(object b, object c)
        {
            ((DorbeRioControl)b).OnMouseEnterNotify = (CyleDor.DorbeRio.onDorbeRioMouseEvent)c;
        }

        internal static void SetBackgroundImageLayout(object b, ImageLayout c)
        {
            ((Control)b).BackgroundImageLayout = c;
        }

        /// <summary>
        /// A null argument clears the image; the label in InitializeComponent gets null base and
        /// hover images this way.
        /// </summary>
        internal static void SetBaseImage(object b, object c)
        {
            ((DorbeRioControl)b).BaseImage = (Image)c;
        }

        internal static void SetHoverImage(object b, object c)
        {
            ((DorbeRioControl)b).HoverImage = (Image)c;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetLabelColor(object b, Color value)
        {
            ((DorbeRioLabel)b).LabelColor = value;
        }

        internal static void SetLocation(object b, Point c)
        {
            ((Control)b).Location = c;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the name, and the image
        /// setters accept that null.
        /// </summary>
        internal static object GetImageResource(object b, object c)
        {
            return ((System.Resources.ResourceManager)b).GetObject((string)c);
        }

        internal static void SetBackgroundImage(object b, object c)
        {
            ((Control)b).BackgroundImage = (Image)c;
        }

        internal static void SuspendControlLayout(object b)
        {
            ((Control)b).SuspendLayout();
        }

        /// <summary>
        /// Returns the form's live control collection, so AddControl changes the form directly.
        /// </summary>
        internal static object GetControls(object b)
        {
            return ((Control)b).Controls;
        }

        internal static void AddControl(object b, object c)
        {
            ((Control.ControlCollection)b).Add((Control)c);
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(object b, object c)
        {
            ((Control)b).Cursor = (Cursor)c;
        }

        internal static void SetClientSize(object b, Size c)
        {
            ((Form)b).ClientSize = c;
        }

        internal static void SetLabelFont(object b, object c)
        {
            ((DorbeRioLabel)b).LabelFont = (Font)c;
        }

        internal static void SetLabelMessage(object b, object c)
        {
            ((DorbeRioLabel)b).LabelMessage = (string)c;
        }

        /// <summary>
        /// Passing false ends the suspension that SuspendControlLayout started without forcing an
        /// immediate layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control)b).ResumeLayout(c);
        }
    }
}
