using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

static class Program
{
	// Usage: Example.exe [START END MODE], colour names for Color.FromName and a LinearGradientMode name.
	[STAThread]
	static void Main(string[] args)
	{
		var form = new Form { Text = "GradientPanel" };
		var panel = new GradientPanel.GradientPanel { Dock = DockStyle.Fill };
		form.Controls.Add(panel);
		if (args.Length > 0) panel.GradientStartColor = Color.FromName(args[0]);
		if (args.Length > 1) panel.GradientEndColor = Color.FromName(args[1]);
		if (args.Length > 2) panel.GradientStyle = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), args[2]);
		Application.Run(form);
	}
}
