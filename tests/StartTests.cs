/*
 * Starts the app, checks two settings values on the returned window, then loads start.bmp and
 * checks the title, size label, a pixel colour and a menu item.
 */
using WindowsApplication4;
using Xunit;

public class StartTests
{
	[Fact]
	public void Start_reads_settings_and_opens_an_image()
	{
		main_ctr_window w = App.Start();
		Assert.Equal(28000, w.pre_cel);
		Assert.Equal(80, w.sav_ps);
		string path = App.Image("start.bmp");
		// All assertions below depend on this load changing the same window that Start returned.
		w.load_st_cut(path);
		Assert.EndsWith("file name : start", w.Text);
		Assert.StartsWith("W:40 H:30", ((System.Windows.Forms.Label)App.Get(w, "label1")).Text);
		Assert.Equal(System.Drawing.Color.FromArgb(20, 40, 200).ToArgb(), App.Pixel(5, 5).ToArgb());
		Assert.True(((System.Windows.Forms.MenuItem)App.Get(w, "menuItem_syori")).Enabled);
	}
}
