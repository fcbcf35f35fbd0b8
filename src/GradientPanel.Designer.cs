namespace GradientPanel
{
	partial class GradientPanel
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
