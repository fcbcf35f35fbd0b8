using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientPanel
{
	public partial class GradientPanel : System.Windows.Forms.Panel
	{
		private Color clStartColor;
		private Color clEndColor;
		private int intGradientStyle;

		/// <summary>
		/// The container disposes the panel when the container itself is disposed.
		/// </summary>
		public GradientPanel(System.ComponentModel.IContainer Container) : this()
		{
			//Required for Windows.Forms Class Composition Designer support
			Container.Add(this);
		}

		public GradientPanel() : base()
		{
            this.Paint += new System.Windows.Forms.PaintEventHandler(GradientPanel_Paint);
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//Initialize the private members
			clStartColor = SystemColors.ControlDark;
			clEndColor = SystemColors.ControlLightLight;
		}

		//Panel overrides dispose to clean up the component list.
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

		public LinearGradientMode GradientStyle
		{
			get
			{
				// A never-set intGradientStyle of 0 reads back as LinearGradientMode.Horizontal,
				// so horizontal is the default direction.
				return (LinearGradientMode) this.intGradientStyle;
			}
			set
			{
				// Any int is stored unchecked, so the getter returns whatever value was cast in.
				this.intGradientStyle = (int) value;
				this.ResetMe();
			}
		}

		public Color GradientStartColor
		{
			get
			{
				return this.clStartColor;
			}
			set
			{
				this.clStartColor = value;
				this.ResetMe();
			}
		}

		public Color GradientEndColor
		{
			get
			{
				return this.clEndColor;
			}
			set
			{
				this.clEndColor = value;
				this.ResetMe();
			}
		}

        //Draw Gradient when paint event fires
        private void GradientPanel_Paint(object sender, PaintEventArgs e)
        {
            // Colours and mode are read at paint time, so setter changes show on the next repaint.
            DrawGradient(this.clStartColor, this.clEndColor, (LinearGradientMode)this.intGradientStyle);
        }

		private void ResetMe()
		{
			//User has changed a setting
			//We want to make sure the Gradient is redrawn to the proper standards
			//Since we are not explicitly changing the size, we have to force it to Refresh
			//By shrinking the height by 1 and then putting it back.
			//We do not get a Scroll Bar this way.
			this.Refresh();
			this.Height = this.Height - 1;
			this.Height = this.Height + 1;
		}

		private void DrawGradient(Color color1, Color color2, LinearGradientMode mode)
		{
            LinearGradientBrush brush;
			System.Drawing.Graphics graphics;

            // LinearGradientBrush throws on a rectangle with no width or height, so a panel
            // without both has nothing drawn.
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            RectangleF rectGradient = new RectangleF(0, 0, this.Width, this.Height);
            brush = new LinearGradientBrush(rectGradient, color1, color2, mode);

			graphics = this.CreateGraphics();
            graphics.FillRectangle(brush, new RectangleF(0, 0, this.Width, this.Height));
			graphics.Dispose();
			brush.Dispose();
		}
	}
}
