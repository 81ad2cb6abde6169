/*
 * Drives the shared main window as a user would. Jobs.Drag turns image coordinates into preview
 * coordinates and feeds them to the mouse handlers as one down, some moves and one up; Jobs.Answer
 * closes each message box an action opens and counts them. JobTests clicks menus or calls private
 * handlers, then checks pixels, the last logged command name through Title, menus or ini files,
 * and puts back any pen width and sampling range it changes. ExitTests keeps the window open by
 * cancelling its close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsApplication4;
using Xunit;

/// <summary>
/// Input helpers for DialogTests and JobTests.
/// </summary>
static class Jobs
{
	// A mouse drag on the preview overlay through the given image pixels.
	public static void Drag(main_ctr_window w, params Point[] pts)
	{
		PictureBox pb = (PictureBox)App.Get(w, "pictureBox3");
		// Zoom as a fraction: image point (10,10) at 110% lands at (11,11).
		double ps = w.pre_dsp_ps / 100.0;
		string[] ev = { "pictureBox1_MouseDown", "pictureBox1_MouseMove", "pictureBox1_MouseUp" };
		// n points make n + 1 calls: a down at the first point, a move at each later one, and an
		// up that repeats the last.
		for (int i = 0; i <= pts.Length; i++)
		{
			Point p = pts[Math.Min(i, pts.Length - 1)];
			// Each call goes to pictureBox1's handlers with the overlay pictureBox3 as sender.
			App.Call(w, ev[i == 0 ? 0 : (i == pts.Length ? 2 : 1)], pb, new MouseEventArgs(MouseButtons.Left, 1, (int)(p.X * ps), (int)(p.Y * ps), 0));
		}
		Application.DoEvents();
	}

	// Runs the action, answering each message box it shows; returns how many it showed.
	public static int Answer(DialogResult answer, Action action)
	{
		int asked = 0;
		// A Windows Forms timer ticks on the UI thread, so it fires inside the message box's modal
		// loop; setting DialogResult closes the box and lets action return.
		Timer t = new Timer();
		t.Interval = 200;
		t.Tick += (s, e) =>
		{
			// OpenForms is copied first because closing a form changes the collection during the
			// loop.
			foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
				if (f.Visible && f.GetType().Name.Contains("MessageBox"))
				{
					asked++;
					f.DialogResult = answer;
				}
		};
		t.Start();
		action();
		// The timer stops before returning, so later boxes are not answered.
		t.Stop();
		return asked;
	}
}

// One test a job (or a group of related jobs) of the menus and toolbar, through the handlers the
// menus call, checking the image or the files.
public class JobTests
{
	static readonly Color L = Color.FromArgb(20, 40, 200);
	static readonly Color R = Color.FromArgb(220, 120, 60);

	static void Is(Color want, int x, int y)
	{
		Assert.Equal(want.ToArgb(), App.Pixel(x, y).ToArgb());
	}

	static string Title()
	{
		msg_data[] log = main_ctr_window.bmp.msg_log;
		// Gives the command name of the last log entry, which tests check against the menu titles.
		return log[log.Length - 1].cvt_msg_str(0);
	}

	[Fact]
	public void Save_in_place_save_as_and_recent_files()
	{
		main_ctr_window w = App.Open("file1.bmp");
		string p1 = main_ctr_window.bmp.tgt_FileName;
		// Saving in place writes the negative (red 235) over p1 and leaves a single log entry.
		App.Click(w, "menu_nga");
		App.Click(w, "menu_file_save");
		Assert.Single(main_ctr_window.bmp.msg_log);
		Assert.Equal(235, new Bitmap(p1).GetPixel(5, 5).R);
		string p2 = Path.Combine(Path.GetDirectoryName(p1), "file2");
		// Removing any old file2.bmp lets the later check show that saving keeps the JPEG format.
		File.Delete(p2 + ".bmp");
		App.Call(w, "sav_st_cut", p2 + ".jpg", w.sav_ps, 2);
		Assert.True(File.Exists(p2 + ".jpg"));
		w.load_st_cut(p2 + ".jpg");
		App.Click(w, "menu_nga");
		App.Click(w, "menu_file_save");
		// Negating 235 again gives 20; the range up to 60 allows for JPEG loss.
		Assert.InRange(new Bitmap(p2 + ".jpg").GetPixel(5, 5).R, 0, 60);
		Assert.False(File.Exists(p2 + ".bmp"));
		Assert.Equal(p2 + ".jpg", ((MenuItem)App.Get(w, "menu_file_ru_0")).Text);
		Assert.Equal(p1, ((MenuItem)App.Get(w, "menu_file_ru_1")).Text);
		App.Click(w, "menu_file_ru_1");
		Assert.Equal(p1, main_ctr_window.bmp.tgt_FileName);
		// Clearing hides the entries and empties index 1 of ini/rfl.ini's lines.
		App.Click(w, "menu_file_ru_cla");
		Assert.False(((MenuItem)App.Get(w, "menu_file_ru_0")).Visible);
		Assert.Equal("", File.ReadAllLines(App.Dir + "ini/rfl.ini")[1]);
	}

	[Fact]
	public void Dropped_file_opens_after_the_save_prompt()
	{
		main_ctr_window w = App.Open("drop0.bmp");
		string p0 = main_ctr_window.bmp.tgt_FileName;
		App.Click(w, "menu_nga");
		string p = App.Image("drop.bmp");
		// A FileDrop of one path, handed directly to panel_DragDrop.
		DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { p }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		// The negative makes the image changed, so each drop asks once: Cancel keeps p0, and No
		// opens the dropped file.
		Assert.Equal(1, Jobs.Answer(DialogResult.Cancel, () => App.Call(w, "panel_DragDrop", null, drop)));
		Assert.Equal(p0, main_ctr_window.bmp.tgt_FileName);
		Assert.Equal(1, Jobs.Answer(DialogResult.No, () => App.Call(w, "panel_DragDrop", null, drop)));
		Assert.Equal(p, main_ctr_window.bmp.tgt_FileName);
	}

	[Fact]
	public void Text_request_takes_its_font_name_and_a_size_of_at_least_one()
	{
		main_ctr_window w = App.Open("str.bmp");
		int[] dt = new int[10];
		// Slot 7 carries the size 1.
		dt[7] = 1;
		w.pre_dsp_ps = 50;
		App.Call(w, "pre_dsp_set");
		w.cvt_STR("Serif,abc,", dt);
		Assert.Equal("Serif", w.font_name_str);
		// The name is the first comma field, and the size stays 1 with the preview at 50%.
		Assert.Equal(1, w.fnt_str.Size);
	}

	[Fact]
	public void Undo_rotate_mirror_and_crop()
	{
		main_ctr_window w = App.Open("rol.bmp");
		App.Click(w, "menu_roll_90_t");
		Assert.Equal(new Size(30, 40), main_ctr_window.bmp.bitmap.Size);
		Assert.True(((MenuItem)App.Get(w, "menu_undo")).Enabled);
		// Undo swaps between the last two states, so a second undo brings back the turned image.
		App.Click(w, "menu_undo");
		Assert.Equal(new Size(40, 30), main_ctr_window.bmp.bitmap.Size);
		App.Click(w, "menu_undo");
		Assert.Equal(new Size(30, 40), main_ctr_window.bmp.bitmap.Size);
		// menu_roll_90_rt brings the left colour back to (5,5); 180 degrees then puts the right
		// half there.
		App.Click(w, "menu_roll_90_rt");
		Is(L, 5, 5);
		App.Click(w, "menu_roll_180_t");
		Is(R, 5, 5);
		// menu_sz_hr swaps left and right again; menu_sz_vt cannot change (5,5), because the
		// halves split vertically.
		App.Click(w, "menu_sz_hr");
		Is(L, 5, 5);
		App.Click(w, "menu_sz_vt");
		Is(L, 5, 5);
		App.Click(w, "menuItem_rct");
		// The selection (10,5) to (30,15) cuts to 20x10, and x 15 maps to source x 25 in the right
		// half.
		Jobs.Drag(w, new Point(10, 5), new Point(30, 15));
		App.Click(w, "menuItem_cut");
		Assert.Equal(new Size(20, 10), main_ctr_window.bmp.bitmap.Size);
		Is(L, 2, 2);
		Is(R, 15, 2);
	}

	[Fact]
	public void Eyedropper_sets_the_colour_and_the_status_follows_the_mouse()
	{
		main_ctr_window w = App.Open("spt.bmp");
		App.Click(w, "menuItem_spt");
		// A drag on one spot samples (30,10), which lies in the right half.
		Jobs.Drag(w, new Point(30, 10), new Point(30, 10));
		Assert.Equal((220, 120, 60), (w.clr_ms.R, w.clr_ms.G, w.clr_ms.B));
		Assert.Equal(220, ((photo_clr_mn)App.Get(w, "photo_clr1")).clr_ss.R);
		Assert.EndsWith("X:30 Y:10", ((Label)App.Get(w, "label1")).Text);
		// an even range samples a square one pixel wider
		w.clr_get_rng = 2;
		Jobs.Drag(w, new Point(5, 10), new Point(5, 10));
		// The range goes back to 5; the colour was already taken with range 2.
		w.clr_get_rng = 5;
		Assert.Equal((20, 40, 200), (w.clr_ms.R, w.clr_ms.G, w.clr_ms.B));
	}

	[Fact]
	public void Drag_pans_a_preview_larger_than_the_panel()
	{
		main_ctr_window w = App.Open("drg.bmp");
		// Ten zoom steps, then 4000%, make the preview much wider than the panel.
		for (int i = 0; i < 10; i++) App.Click(w, "menu_pre_z");
		Panel panel = (Panel)App.Get(w, "panel1");
		PictureBox pb = (PictureBox)App.Get(w, "pictureBox1");
		w.pre_dsp_ps = 4000;
		App.Call(w, "pre_dsp_set");
		App.Click(w, "menuItem_drg");
		int left = pb.Left;
		Assert.True(pb.Width > panel.Width);
		PictureBox ov = (PictureBox)App.Get(w, "pictureBox3");
		App.Call(w, "pictureBox1_MouseDown", ov, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
		App.Call(w, "pictureBox1_MouseMove", ov, new MouseEventArgs(MouseButtons.Left, 0, 150, 100, 0));
		App.Call(w, "pictureBox1_MouseUp", ov, new MouseEventArgs(MouseButtons.Left, 1, 150, 100, 0));
		// Dragging 50 right moves the image 50 right, but Left never goes past 0.
		Assert.Equal(Math.Min(0, left + 50), pb.Left);
	}

	[Fact]
	public void Paint_fills_and_outlines_the_selection()
	{
		main_ctr_window w = App.Open("pit.bmp");
		w.clr_ms = new clr { R = 0, G = 255, B = 0 };
		App.Click(w, "menuItem_rct");
		Jobs.Drag(w, new Point(2, 2), new Point(12, 12));
		App.Click(w, "menuItem_fill");
		// (7,7) lies inside the filled rectangle from (2,2) to (12,12).
		Is(Color.FromArgb(0, 255, 0), 7, 7);
		Assert.Equal("ペイント", Title());
		App.Click(w, "menuItem_cir");
		// The ellipse box (22,2) to (38,28) has its top at (30,2); menuItem_lin draws only the
		// outline, so the centre (30,15) is unchanged.
		Jobs.Drag(w, new Point(22, 2), new Point(38, 28));
		App.Click(w, "menuItem_lin");
		Is(Color.FromArgb(0, 255, 0), 30, 2);
		Is(R, 30, 15);
		App.Click(w, "menuItem_pen");
		Jobs.Drag(w, new Point(2, 16), new Point(18, 16), new Point(18, 29), new Point(2, 29), new Point(2, 16));
		// The pen path closes a square, which pit_st_cut(1,0) fills, reaching (10,24).
		App.Call(w, "pit_st_cut", 1, 0);
		Is(Color.FromArgb(0, 255, 0), 10, 24);
	}

	[Fact]
	public void Menu_commands_run_on_the_whole_image()
	{
		main_ctr_window w = App.Open("mdn.bmp");
		string[,] jobs = {
			{ "menu_nga", "ネガ反転" }, { "menu_mnk", "モノクロ" }, { "menu_nzｒ", "ノイズ除去" }, { "menu_gkh", "逆光補正" },
			{ "menu_cta", "コントラスト補正" }, { "menu_srp_p", "ポ－トレ－トシャ－プ" }, { "menu_srp_p_k", "ポ－トレ－トシャ－プ" },
			{ "menu_bks_nml", "ぼかし" }, { "menu_bks_kyo", "ぼかし" }, { "menu_srp_nml", "シャ－プ" }, { "menu_srp_kyo", "シャ－プ" },
			{ "menu_lps", "ラプシアン" }, { "menu_rks", "輪郭線" } };
		for (int i = 0; i < jobs.GetLength(0); i++)
		{
			App.Click(w, jobs[i, 0]);
			Assert.Equal(jobs[i, 1], Title());
			// Each job adds one entry after the load, so there are i + 2 entries after job i.
			Assert.Equal(i + 2, main_ctr_window.bmp.msg_log.Length);
		}
		w.load_st_cut(App.Image("mdn2.bmp"));
		App.Click(w, "menu_gkh");
		// the least used bright level, 125 here, is raised to white: every level by 130
		Is(Color.FromArgb(150, 170, 255), 5, 5);
	}

	[Fact]
	public void Preview_dialogs_preview_cancel_and_apply()
	{
		main_ctr_window w = App.Open("pre.bmp");
		App.Click(w, "menu_rgb");
		((ctr_line_bar)App.Get(w.ctr_rgb_form, "ctr_line_bar1")).val_set(30);
		Application.DoEvents();
		// The slider updates bmp_pre to red 50 (20 + 30) while the image keeps 20.
		Assert.Equal(50, main_ctr_window.bmp_pre.bitmap.GetPixel(2, 2).R);
		Is(L, 5, 5);
		// button1 resets the preview to 20.
		App.Press(w.ctr_rgb_form, "button1");
		Assert.Equal(20, main_ctr_window.bmp_pre.bitmap.GetPixel(2, 2).R);
		((ctr_line_bar)App.Get(w.ctr_rgb_form, "ctr_line_bar1")).val_set(30);
		App.Press(w.ctr_rgb_form, "button2");
		// Applying adds 30 to red and hides the dialog.
		Is(Color.FromArgb(50, 40, 200), 5, 5);
		Assert.False(w.ctr_rgb_form.Visible);

		App.Click(w, "menu_ict");
		((ctr_line_bar)App.Get(w.ctr_ict_form, "ctr_line_bar1")).val_set(-50);
		App.Press(w.ctr_ict_form, "button2");
		// Minus 50 on (50,40,200) gives (0,-10,150), which clamps to (0,0,150).
		Is(Color.FromArgb(0, 0, 150), 5, 5);

		App.Click(w, "menu_nkt");
		App.Press(w.ctr_nkt_form, "button2");
		// The default level blacks out the right half; after undo, level 60 turns it white and the
		// left half black.
		Is(Color.Black, 35, 5);
		App.Click(w, "menu_undo");
		App.Click(w, "menu_nkt");
		((ctr_line_bar)App.Get(w.ctr_nkt_form, "ctr_line_bar1")).val_set(60);
		App.Press(w.ctr_nkt_form, "button2");
		Is(Color.White, 35, 5);
		Is(Color.Black, 5, 5);

		w.load_st_cut(App.Image("pre2.bmp"));
		App.Click(w, "menu_hsi");
		((ctr_line_bar)App.Get(w.ctr_hsi_form, "ctr_line_bar3")).val_set(-50);
		App.Press(w.ctr_hsi_form, "button2");
		// The same HSI change gives the same result as the core test.
		Is(Color.FromArgb(15, 31, 150), 5, 5);

		App.Click(w, "menu_niz");
		((RadioButton)App.Get(w.ctr_niz_form, "radioButton2")).Checked = true;
		((ctr_line_bar)App.Get(w.ctr_niz_form, "ctr_line_bar1")).val_set(100);
		App.Press(w.ctr_niz_form, "button2");
		Color c = App.Pixel(9, 9);
		Assert.True(c.R == c.G && c.G == c.B);

		App.Click(w, "menu_bre");
		App.Call(w.ctr_bre_form, "pictureBox_mst_Click", App.Get(w.ctr_bre_form, "pictureBox_prs"), EventArgs.Empty);
		int before = App.Pixel(9, 9).R;
		App.Press(w.ctr_bre_form, "button2");
		// Picking a thumbnail and applying brightens (9,9).
		Assert.True(App.Pixel(9, 9).R > before);
		Assert.Equal("バリエ－ション", Title());

		foreach (string m in new[] { "menu_clr", "menu_hst", "menu_gsk", "menu_tcv" })
		{
			int n = main_ctr_window.bmp.msg_log.Length;
			App.Click(w, m);
			foreach (Form f in Application.OpenForms)
				if (f.Visible && f is ctr_base_pre) App.Press(f, "button2");
			Assert.Equal(n + 1, main_ctr_window.bmp.msg_log.Length);
		}
		Assert.Equal("ト－ンカ－ブ", Title());
		// The last two names come from menu_tcv and menu_gsk.
		Assert.Equal("減色", main_ctr_window.bmp.msg_log[main_ctr_window.bmp.msg_log.Length - 2].cvt_msg_str(0));
	}

	[Fact]
	public void Palette_view_zoom_pen_width_and_preview_mode()
	{
		main_ctr_window w = App.Open("cll.bmp");
		w.form_clr_set(new clr { R = 1, G = 2, B = 3 }, false);
		App.Click(w, "menu_clr_lst");
		((RadioButton)App.Get(w.ctr_cll_form, "radioButton3")).Checked = true;
		App.Press(w.ctr_cll_form, "button2");
		// radioButton3 stores the current colour (1,2,3) in slot 3 and in index 3 of ini/cll.ini's
		// lines.
		Assert.Equal((1, 2, 3), (w.clr_list[3].R, w.clr_list[3].G, w.clr_list[3].B));
		Assert.Equal("1,2,3,", File.ReadAllLines(App.Dir + "ini/cll.ini")[3]);

		App.Click(w, "menu_pre_all");
		Assert.Equal(100, w.pre_dsp_ps);
		App.Click(w, "menu_pre_z");
		// Zoom moves in steps of 10 points: 110% shows the 40-pixel image 44 wide, and two steps
		// out give 90.
		Assert.Equal(110, w.pre_dsp_ps);
		Assert.Equal(44, ((PictureBox)App.Get(w, "pictureBox1")).Width);
		App.Click(w, "menu_pre_w");
		App.Click(w, "menu_pre_w");
		Assert.Equal(90, w.pre_dsp_ps);
		App.Click(w, "menu_pre_win");
		// Fitting to the window goes past 1000% for a 40x30 image.
		Assert.True(w.pre_dsp_ps > 1000);
		App.Click(w, "menu_win_pre");

		App.Click(w, "menuItem_pen_sz20");
		Assert.Equal(20, w.pen_wds);
		// Pen width 20 goes to index 21 of ini/set.ini's lines, and the preview mode goes to index
		// 20.
		Assert.Equal("20", File.ReadAllLines(App.Dir + "ini/set.ini")[21]);
		App.Click(w, "menuItem_pre_hkk");
		App.Click(w, "menu_rgb");
		Assert.True(((PictureBox)App.Get(w, "pictureBox2")).Visible);
		App.Press(w.ctr_rgb_form, "button3");
		App.Click(w, "menuItem_pre_nml");
		Assert.Equal("0", File.ReadAllLines(App.Dir + "ini/set.ini")[20]);
		// The pen width goes back to 4 for later drawing tests.
		App.Click(w, "menuItem_pen_sz4");
	}

	[Fact]
	public void Print_page_draws_the_image_in_the_margins()
	{
		main_ctr_window w = App.Open("prt.bmp");
		Bitmap page = new Bitmap(100, 100);
		using (Graphics g = Graphics.FromImage(page))
		{
			g.Clear(Color.White);
			// The margins are 80x60 at (10,10) on a 100x100 page, and the image fills them:
			// (20,40) takes the left colour, (80,40) the right, and (5,5) stays white.
			App.Call(w, "pd_PrintPage", null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(10, 10, 80, 60), new Rectangle(0, 0, 100, 100), new System.Drawing.Printing.PageSettings()));
		}
		Assert.Equal(L.ToArgb(), page.GetPixel(20, 40).ToArgb());
		Assert.Equal(R.ToArgb(), page.GetPixel(80, 40).ToArgb());
		Assert.Equal(Color.White.ToArgb(), page.GetPixel(5, 5).ToArgb());
	}
}

public class ExitTests
{
	[Fact]
	public void Exit_asks_once_to_save_a_changed_image()
	{
		main_ctr_window w = App.Open("exit.bmp");
		App.Click(w, "menu_nga");
		// the run's one window stays open: closing is cancelled after the program's own handler
		System.ComponentModel.CancelEventHandler keep = (s, e) => e.Cancel = true;
		w.Closing += keep;
		// No skips saving, and exactly one prompt is expected.
		int asked = Jobs.Answer(DialogResult.No, () => App.Click(w, "menu_close"));
		w.Closing -= keep;
		Assert.Equal(1, asked);
	}
}
