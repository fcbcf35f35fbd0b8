/*
 * Checks GradientPanel by showing it on a real form and reading its colours back from the screen.
 * Host gives each panel a 200 by 100 area and pumps messages so it paints, Screen then copies that
 * area from the screen, and Near compares sampled pixels within a tolerance. The last test shows
 * no window and checks only disposal through a container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xunit;

public class GradientPanelTests
{
	static Form Host(GradientPanel.GradientPanel panel)
	{
		var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(50, 50), Size = new Size(300, 200) };
		panel.Bounds = new Rectangle(0, 0, 200, 100);
		form.Controls.Add(panel);
		form.Show();
		// Pumps pending messages so the first paint happens before Screen copies the area.
		Application.DoEvents();
		return form;
	}

	// The control paints through CreateGraphics, so only the screen shows what it drew.
	static Bitmap Screen(Control panel)
	{
		Rectangle r = panel.RectangleToScreen(panel.ClientRectangle);
		var bitmap = new Bitmap(r.Width, r.Height);
		using (Graphics g = Graphics.FromImage(bitmap))
			g.CopyFromScreen(r.Location, Point.Empty, r.Size);
		return bitmap;
	}

	static void Near(Color expected, Color actual)
	{
		// Each of R, G and B may differ by up to 24; alpha is not compared.
		const int tolerance = 24;
		Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
			&& Math.Abs(expected.B - actual.B) <= tolerance, "expected " + expected + ", saw " + actual);
	}

	[Fact]
	public void DefaultPanelRunsFromControlDarkToControlLightLightLeftToRight()
	{
		var panel = new GradientPanel.GradientPanel();
		using (Host(panel))
		using (Bitmap b = Screen(panel))
		{
			// Samples two pixels in from each end of the middle row rather than the edge pixels
			// themselves.
			Near(SystemColors.ControlDark, b.GetPixel(2, b.Height / 2));
			Near(SystemColors.ControlLightLight, b.GetPixel(b.Width - 3, b.Height / 2));
		}
	}

	[Fact]
	public void ColoursAndStyleShowWhenSetBeforeOrWhileShown()
	{
		var panel = new GradientPanel.GradientPanel { GradientStartColor = Color.Red, GradientEndColor = Color.Blue, GradientStyle = LinearGradientMode.Vertical };
		using (Host(panel))
		{
			using (Bitmap b = Screen(panel))
			{
				Near(Color.Red, b.GetPixel(b.Width / 2, 2));
				Near(Color.Blue, b.GetPixel(b.Width / 2, b.Height - 3));
			}
			int height = panel.Height;
			panel.GradientStartColor = Color.Yellow;
			panel.GradientEndColor = Color.Green;
			panel.GradientStyle = LinearGradientMode.Horizontal;
			// Changing colours or style must leave the panel's height unchanged.
			Assert.Equal(height, panel.Height);
			// No DoEvents here: a change while shown repaints at once.
			using (Bitmap b = Screen(panel))
			{
				Near(Color.Yellow, b.GetPixel(2, b.Height / 2));
				Near(Color.Green, b.GetPixel(b.Width - 3, b.Height / 2));
			}
		}
	}

	[Fact]
	public void PanelMadeWithAContainerIsDisposedWithIt()
	{
		var container = new Container();
		var panel = new GradientPanel.GradientPanel(container);
		container.Dispose();
		Assert.True(panel.IsDisposed);
	}
}
