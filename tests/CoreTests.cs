/*
 * Runs the pixel commands on a bitmap_mst without the main window: Load reads a generated
 * two-colour image with a LOD message, Msg and Curve build each command, and Run calls cvt_mst
 * until it reports 100. Every expected value is worked from the left colour (20,40,200) and the
 * right colour (220,120,60).
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

// The pixel commands through bitmap_mst as the main window drives them: cvt_mst_define, then
// cvt_mst until it returns 100, on a 40x30 image cut into 6 tiles.
public class CoreTests
{
	static readonly Color L = Color.FromArgb(20, 40, 200);
	static readonly Color R = Color.FromArgb(220, 120, 60);

	/// <summary>
	/// msg_act gets one row holding one slot before the load command runs.
	/// </summary>
	static bitmap_mst Load(string name)
	{
		bitmap_mst b = new bitmap_mst();
		b.msg_act = new msg_data[1][];
		b.msg_act[0] = new msg_data[1];
		Run(b, Lod(App.Image(name)));
		b.cvt_cel_wh(300);
		return b;
	}

	static msg_data Lod(string path)
	{
		msg_data m = Msg("LOD", 1);
		m.dtst = path;
		return m;
	}

	/// <summary>
	/// The given integers fill m.data from index 0, and later slots keep whatever define set.
	/// </summary>
	static msg_data Msg(string name, params int[] data)
	{
		msg_data m = new msg_data();
		m.define(name);
		Array.Copy(data, m.data, data.Length);
		m.dtst = "";
		return m;
	}

	static void Run(bitmap_mst b, msg_data m)
	{
		b.cvt_mst_define(m);
		while (b.cvt_mst() < 100) { }
	}

	/// <summary>
	/// The table has 259 slots: 0 to 255 hold the offset, 256 holds the channel, and 257 and 258
	/// stay zero.
	/// </summary>
	static int[] Table(int offset, int channel)
	{
		int[] t = new int[259];
		for (int i = 0; i < 256; i++) t[i] = offset;
		t[256] = channel;
		return t;
	}

	static void Is(Color want, bitmap_mst b, int x, int y)
	{
		Color c = b.bitmap.GetPixel(x, y);
		Assert.Equal((want.R, want.G, want.B), (c.R, c.G, c.B));
	}

	static msg_data Curve(string name, int[] t)
	{
		msg_data m = Msg(name);
		Array.Copy(t, m.data, Math.Min(t.Length, m.data.Length));
		return m;
	}

	[Fact]
	public void Colour_offsets_are_added_and_clamped()
	{
		bitmap_mst b = Load("rgb.bmp");
		// The left colour becomes (30,-10,300), which clamps to (30,0,255); the right colour
		// becomes (230,70,160).
		Run(b, Msg("RGB", 10, -50, 100, 0));
		Is(Color.FromArgb(30, 0, 255), b, 5, 5);
		Is(Color.FromArgb(230, 70, 160), b, 35, 25);
		Run(b, Curve("ICT", Table(30, 0)));
		Is(Color.FromArgb(60, 30, 255), b, 5, 5);
		// CLR: shift toward sample minus target, less BR_ps% of its mean
		Run(b, Msg("CLR", 100, 0, 0, 0, 0, 0, 100, 100, 0));
		Is(Color.FromArgb(127, 0, 222), b, 5, 5);
	}

	[Fact]
	public void Tone_curve_on_all_channels_or_one()
	{
		bitmap_mst b = Load("tcv.bmp");
		// Minus 20 on every channel turns 20,40,200 into 0,20,180.
		Run(b, Curve("TCV", Table(-20, 0)));
		Is(Color.FromArgb(0, 20, 180), b, 5, 5);
		Is(Color.FromArgb(200, 100, 40), b, 35, 5);
		Run(b, Curve("TCV", Table(50, 3)));
		Is(Color.FromArgb(0, 20, 230), b, 5, 5);
		Run(b, Curve("GSK", Table(-255, 0)));
		Is(Color.Black, b, 35, 29);
		// Under Over display: clipped white shows as 1, clipped black as 254
		int[] t = Table(255, 0);
		t[258] = 1;
		Run(b, Curve("TCV", t));
		Is(Color.FromArgb(1, 1, 1), b, 35, 29);
	}

	[Fact]
	public void Histogram_curve_maps_three_points()
	{
		bitmap_mst b = Load("hst.bmp");
		data_line d = new data_line();
		// Only 255 values are copied, so slot 255 and the channel slot stay 0.
		d.hst_data_make(0, 100, 200);
		int[] t = new int[259];
		Array.Copy(d.line, t, 255);
		Run(b, Curve("HST", t));
		// The expected levels equal level × 255 / 200, truncated: 40 goes to 51, 120 to 153, and
		// 200 or more to 255.
		Is(Color.FromArgb(25, 51, 255), b, 5, 5);
		Is(Color.FromArgb(255, 153, 76), b, 35, 5);
	}

	[Fact]
	public void History_replay_ends_after_its_last_command()
	{
		bitmap_mst b = Load("log.bmp");
		Run(b, Msg("NGA", 1));
		// The replay restores the loaded colour and a one-entry log, so another cvt_mst call
		// returns 100 at once.
		Run(b, Msg("LOG", 1));
		Assert.Equal(100, b.cvt_mst());
		Is(L, b, 5, 5);
		Assert.Single(b.msg_log);
	}

	[Fact]
	public void Hue_saturation_intensity_round_trip()
	{
		bitmap_mst b = Load("hsi.bmp");
		// Each level drops to about three quarters: 20 to 15, 200 to 150, and green to 31.
		Run(b, Msg("HSI", 0, 0, -50, 0));
		Is(Color.FromArgb(15, 31, 150), b, 5, 5);
	}

	[Fact]
	public void Grey_negative_threshold_and_backlight()
	{
		bitmap_mst b = Load("mnk.bmp");
		Run(b, Msg("NGA", 1));
		Is(Color.FromArgb(235, 215, 55), b, 5, 5);
		Run(b, Msg("NGA", 1));
		Run(b, Msg("MNK", 1));
		// Mono equals the truncated mean: (20+40+200)/3 = 86 and (220+120+60)/3 = 133.
		Is(Color.FromArgb(86, 86, 86), b, 5, 5);
		Is(Color.FromArgb(133, 133, 133), b, 35, 5);
		// Level 100 lies between 86 and 133, so one half goes black and the other goes white.
		Run(b, Msg("NKT", 100));
		Is(Color.Black, b, 5, 5);
		Is(Color.White, b, 35, 5);
		b = Load("gkh.bmp");
		// each level is raised by 10, clamped
		Run(b, Msg("GKH", 10));
		Is(Color.FromArgb(30, 50, 210), b, 5, 5);
		// This adds 50 to the already raised levels: 30 to 80, 50 to 100, and 210 capped at 255.
		Run(b, Msg("GKH", 50));
		Is(Color.FromArgb(80, 100, 255), b, 5, 5);
		// gamma 0.5 brightens the dark levels most
		b = Load("gnm.bmp");
		// The expected colour is 255 × √(level/255), truncated: 20 goes to 71, 40 to 100, and 200
		// to 225.
		b.cvt_GNM(new ptn_data { w = 40, h = 30 });
		Is(Color.FromArgb(71, 100, 225), b, 5, 5);
	}

	[Fact]
	public void Noise_mono_is_grey_colour_is_not()
	{
		bitmap_mst b = Load("niz.bmp");
		Run(b, Msg("NIZ", 1, 100));
		Color c = b.bitmap.GetPixel(7, 7);
		Assert.True(c.R == c.G && c.G == c.B);
		Run(b, Msg("NIZ", 0, 100));
		int coloured = 0;
		for (int x = 0; x < 40; x++)
		{
			c = b.bitmap.GetPixel(x, 3);
			if (c.R != c.G || c.G != c.B) coloured++;
		}
		// More than 30 of the 40 pixels in the row must be coloured, which allows a few grey ones.
		Assert.True(coloured > 30);
	}

	[Fact]
	public void Blur_sharpen_median_and_edges()
	{
		bitmap_mst b = Load("bks0.bmp");
		// Column 19 borders the right half at x = 20, so the blur mixes its red to 60, while the
		// flat pixel (5,5) is unchanged.
		Run(b, Msg("BKS", 0, 0, 50));
		Is(L, b, 5, 5);
		Assert.Equal(60, b.bitmap.GetPixel(19, 10).R);
		b = Load("bks1.bmp");
		Run(b, Msg("BKS", 1, 0, 50));
		Assert.Equal(53, b.bitmap.GetPixel(19, 10).R);
		b = Load("bks2.bmp");
		// A lone white pixel in the flat area; median mode brings its red down to 196.
		b.bitmap.SetPixel(5, 5, Color.White);
		Run(b, Msg("BKS", 2, 0, 25));
		Assert.Equal(196, b.bitmap.GetPixel(5, 5).R);
		Is(L, b, 8, 8);
		b = Load("bks4.bmp");
		Run(b, Msg("BKS", 4, 100, 0));
		// In a flat area mode 4 gives grey 127 and mode 5 gives white; mode 5 leaves 161 on the
		// boundary column.
		Is(Color.FromArgb(127, 127, 127), b, 5, 5);
		b = Load("bks5.bmp");
		Run(b, Msg("BKS", 5, 100, 0));
		Is(Color.White, b, 5, 5);
		Is(Color.FromArgb(161, 161, 161), b, 20, 10);
	}

	[Fact]
	public void Shake_blurs_along_its_axis_only()
	{
		bitmap_mst b = Load("bsd0.bmp");
		// The colour boundary is vertical, so mode 1 leaves column 19 alone; mode 0 mixes it, but
		// not x = 5, which is more than 3 pixels away.
		Run(b, Msg("BSD", 1, 3));
		Is(L, b, 19, 15);
		b = Load("bsd1.bmp");
		Run(b, Msg("BSD", 0, 3));
		Assert.NotEqual(L.R, b.bitmap.GetPixel(19, 15).R);
		Is(L, b, 5, 15);
	}

	[Fact]
	public void Resize_canvas_crop_rotate_and_mirror()
	{
		bitmap_mst b = Load("wz.bmp");
		Run(b, Msg("WZ", 0, 80, 60));
		Assert.Equal(new Size(80, 60), b.bitmap.Size);
		Is(L, b, 10, 10);
		Is(R, b, 70, 50);
		b = Load("sz.bmp");
		// Crop 20x10 from (10,5): output x 0 reads source x 10, and x 15 reads source x 25.
		Run(b, Msg("SZ", 0, 0, 10, 5, 20, 10));
		Assert.Equal(new Size(20, 10), b.bitmap.Size);
		Is(L, b, 0, 0);
		Is(R, b, 15, 0);
		b.bk_clr = Color.FromArgb(0, 255, 0);
		// The canvas grows to 30x20 and takes bk_clr where the image does not reach, as at (2,2);
		// (6,6) falls on the image.
		Run(b, Msg("SZ", 1, 1, 5, 5, 30, 20));
		Assert.Equal(new Size(30, 20), b.bitmap.Size);
		Is(Color.FromArgb(0, 255, 0), b, 2, 2);
		Is(L, b, 6, 6);
		b = Load("rol.bmp");
		// Turning 90 degrees gives 30x40 with the left half on top.
		Run(b, Msg("ROL", 0, 90));
		Assert.Equal(new Size(30, 40), b.bitmap.Size);
		Is(L, b, 15, 5);
		Is(R, b, 15, 35);
		// Turning 270 restores the upright image; ROL 1,1 swaps left and right, and ROL 1,2
		// mirrors the other axis, so (5,5) keeps the right colour.
		Run(b, Msg("ROL", 0, 270));
		Run(b, Msg("ROL", 1, 1));
		Is(R, b, 5, 5);
		Run(b, Msg("ROL", 1, 2));
		Is(R, b, 5, 5);
	}

	[Fact]
	public void Pen_paint_and_fill()
	{
		bitmap_mst b = Load("pit.bmp");
		msg_data m = Msg("PIT", 0, 0, 0, 255, 0, 3, 2, 2, 2, 30, 2);
		Run(b, m);
		Is(Color.FromArgb(0, 255, 0), b, 15, 2);
		Run(b, Msg("PIT", 3, 1, 255, 0, 255, 1, 2, 5, 5, 10, 10));
		Is(Color.FromArgb(255, 0, 255), b, 10, 10);
		Run(b, Msg("MPT", 9, 8, 7, 0));
		Is(Color.FromArgb(9, 8, 7), b, 39, 29);
	}

	[Theory]
	[InlineData(1, ".bmp")]
	[InlineData(2, ".jpg")]
	[InlineData(3, ".tif")]
	[InlineData(4, ".gif")]
	public void Save_in_each_format_and_load_again(int mode, string ext)
	{
		// Modes 1 to 4 pick BMP, JPEG, TIFF or GIF and replace the .x extension; lossy formats are
		// why red is only checked within 200..240.
		bitmap_mst b = Load("sav" + mode + ".bmp");
		string path = Path.Combine(Path.GetTempPath(), "iaj_test", "saved" + mode);
		msg_data m = Msg("SAV", mode, 90);
		m.dtst = path + ".x";
		Run(b, m);
		Assert.True(File.Exists(path + ext));
		bitmap_mst c = Load("sav_b" + mode + ".bmp");
		Run(c, Lod(path + ext));
		Assert.Equal(new Size(40, 30), c.bitmap.Size);
		Assert.InRange(c.bitmap.GetPixel(35, 20).R, 200, 240);
	}

	[Fact]
	public void Undo_toggles_between_the_last_two_states()
	{
		bitmap_mst b = Load("udo.bmp");
		// The log holds the load plus NGA; each UDO swaps both the image and the log length
		// between the last two states.
		Run(b, Msg("NGA", 1));
		Assert.Equal(2, b.msg_log.Length);
		Run(b, Msg("UDO", 0));
		Is(L, b, 5, 5);
		Assert.Single(b.msg_log);
		Run(b, Msg("UDO", 0));
		Is(Color.FromArgb(235, 215, 55), b, 5, 5);
		Assert.Equal(2, b.msg_log.Length);
	}
}
