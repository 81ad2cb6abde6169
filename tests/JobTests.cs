using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsApplication4;
using Xunit;

static class Jobs
{
	// A mouse drag on the preview overlay, in image pixels.
	public static void Drag(main_ctr_window w, Point from, Point to)
	{
		PictureBox pb = (PictureBox)App.Get(w, "pictureBox3");
		double ps = w.pre_dsp_ps / 100.0;
		App.Call(w, "pictureBox1_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, (int)(from.X * ps), (int)(from.Y * ps), 0));
		App.Call(w, "pictureBox1_MouseMove", pb, new MouseEventArgs(MouseButtons.Left, 0, (int)((from.X + to.X) / 2 * ps), (int)((from.Y + to.Y) / 2 * ps), 0));
		App.Call(w, "pictureBox1_MouseMove", pb, new MouseEventArgs(MouseButtons.Left, 0, (int)(to.X * ps), (int)(to.Y * ps), 0));
		App.Call(w, "pictureBox1_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, (int)(to.X * ps), (int)(to.Y * ps), 0));
		Application.DoEvents();
	}
}
