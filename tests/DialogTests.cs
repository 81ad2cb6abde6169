/*
 * Opens dialogs from the menus of the one shared main window, sets their private controls through
 * App.Get and presses their buttons, then checks the image, the controls, or the ini and act
 * files. Settings and saved batches persist between tests, so each test deletes the batch files it
 * saves.
 */
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsApplication4;
using Xunit;

// The dialogs that the first commit lacked, opened from their menus in the running main window.
public class DialogTests
{
	[Fact]
	public void Resize_dialog_applies_the_entered_size_and_cancel_puts_it_back()
	{
		main_ctr_window w = App.Open("wz.bmp");
		App.Click(w, "menu_wz");
		ctr_wz d = w.ctr_wz_form;
		Assert.True(d.Visible);
		NumericUpDown nw = (NumericUpDown)App.Get(d, "numericUpDown_w");
		// The width box starts at the image width of 40; can puts 40 back after the edit to 77.
		Assert.Equal(40, nw.Value);
		nw.Value = 77;
		App.Call(d, "can");
		Assert.Equal(40, nw.Value);
		nw.Value = 80;
		((NumericUpDown)App.Get(d, "numericUpDown_h")).Value = 60;
		// button2 applies both values and hides the dialog.
		App.Press(d, "button2");
		Assert.Equal(new Size(80, 60), main_ctr_window.bmp.bitmap.Size);
		Assert.False(d.Visible);
	}

	[Fact]
	public void Shake_dialog_blurs_along_the_chosen_axis()
	{
		main_ctr_window w = App.Open("bsd.bmp");
		App.Click(w, "menu_bks_bsd");
		ctr_bsd d = w.ctr_bsd_form;
		((RadioButton)App.Get(d, "radioButton2")).Checked = true;
		ctr_line_bar bar = (ctr_line_bar)App.Get(d, "ctr_line_bar1");
		Assert.Equal(14, bar.trackBar1.Maximum);
		bar.val_set(3);
		App.Press(d, "button2");
		Assert.Equal(Color.FromArgb(20, 40, 200).ToArgb(), App.Pixel(19, 15).ToArgb());
		// The same dialog object comes back, so its controls are set directly.
		App.Click(w, "menu_bks_bsd");
		((RadioButton)App.Get(d, "radioButton1")).Checked = true;
		Assert.Equal(19, bar.trackBar1.Maximum);
		bar.val_set(3);
		App.Press(d, "button2");
		Assert.NotEqual(20, App.Pixel(19, 15).R);
	}

	[Fact]
	public void History_replays_saves_runs_and_deletes_a_batch()
	{
		main_ctr_window w = App.Open("act.bmp");
		App.Click(w, "menu_nga");
		App.Click(w, "menu_mnk");
		Assert.True(((MenuItem)App.Get(w, "menu_log")).Visible);
		App.Click(w, "menu_log");
		ctr_act d = w.ctr_act_form;
		ComboBox combo = (ComboBox)App.Get(d, "comboACT");
		combo.SelectedIndex = 0;
		CheckedListBox list = (CheckedListBox)App.Get(d, "checkedListBox_log");
		// The load, NGA and MNK make three lines.
		Assert.Equal(3, list.Items.Count);
		list.SelectedIndex = 1;
		App.Press(d, "button2");
		Assert.Equal(Color.FromArgb(235, 215, 55).ToArgb(), App.Pixel(5, 5).ToArgb());
		Assert.Equal(2, main_ctr_window.bmp.msg_log.Length);
		Assert.True(d.Visible && d.Enabled);

		App.Click(w, "menu_mnk");
		list.SetItemChecked(1, true);
		list.SetItemChecked(2, true);
		((TextBox)App.Get(d, "textBox_name")).Text = "neg_mono";
		App.Press(d, "button_acs");
		string[] lines = File.ReadAllLines(App.Dir + "act/neg_mono.act");
		Assert.Equal(2, lines.Length);
		Assert.StartsWith("NGA,", lines[0]);
		Assert.StartsWith("MNK,", lines[1]);

		w.load_st_cut(App.Image("act2.bmp"));
		// The saved batch appears after entry 0.
		Assert.Equal("neg_mono", combo.Items[1]);
		combo.SelectedIndex = 1;
		App.Press(d, "button2");
		// Negative then mono gives (235+215+55)/3 = 168, and two entries follow the load.
		Assert.Equal(Color.FromArgb(168, 168, 168).ToArgb(), App.Pixel(5, 5).ToArgb());
		Assert.Equal(3, main_ctr_window.bmp.msg_log.Length);

		// Deleting removes both the file and its combo entry.
		App.Press(d, "button_del");
		Assert.False(File.Exists(App.Dir + "act/neg_mono.act"));
		Assert.Single(combo.Items);
	}

	[Fact]
	public void Batch_that_starts_with_a_blur_blurs_the_current_image()
	{
		main_ctr_window w = App.Open("act3.bmp");
		App.Click(w, "menu_nga");
		App.Click(w, "menu_bks_nml");
		App.Click(w, "menu_act");
		ctr_act d = w.ctr_act_form;
		((ComboBox)App.Get(d, "comboACT")).SelectedIndex = 0;
		CheckedListBox list = (CheckedListBox)App.Get(d, "checkedListBox_log");
		// The log is load, NGA, blur; only the blur is saved.
		list.SetItemChecked(2, true);
		((TextBox)App.Get(d, "textBox_name")).Text = "blur";
		App.Press(d, "button_acs");
		w.load_st_cut(App.Image("act4.bmp"));
		App.Click(w, "menu_nga");
		((ComboBox)App.Get(d, "comboACT")).SelectedIndex = 1;
		App.Press(d, "button2");
		// A red of 235 deep in the flat left half shows the blur ran on the negated image, not on
		// a reload.
		Assert.Equal(235, App.Pixel(5, 5).R);
		App.Press(d, "button_del");
	}

	[Fact]
	public void Settings_colour_and_version_dialogs()
	{
		main_ctr_window w = App.Open("set.bmp");
		App.Click(w, "menu_pafo_set");
		ctr_set s = w.ctr_set_form;
		// set_ctr is an array; element 4 holds the sampling range, which starts at 5.
		NumericUpDown rng = (NumericUpDown)App.Get(s, "set_ctr").GetType().GetMethod("GetValue", new[] { typeof(int) }).Invoke(App.Get(s, "set_ctr"), new object[] { 4 });
		Assert.Equal(5, rng.Value);
		rng.Value = 3;
		App.Press(s, "button2");
		// The applied value reaches clr_get_rng and index 1 of ini/set.ini's lines; button1 then
		// discards the unapplied 9.
		Assert.Equal(3, w.clr_get_rng);
		Assert.Equal("3", File.ReadAllLines(App.Dir + "ini/set.ini")[1]);
		rng.Value = 9;
		App.Press(s, "button1");
		Assert.Equal(3, rng.Value);

		App.Press(w, "button_CST");
		ctr_clr_sel c = w.ctr_cst_form;
		Assert.True(c.Visible);
		((ctr_line_bar)App.Get(c, "ctr_line_bar_R")).val_set(0);
		((ctr_line_bar)App.Get(c, "ctr_line_bar_G")).val_set(250);
		((ctr_line_bar)App.Get(c, "ctr_line_bar_B")).val_set(0);
		App.Press(c, "button2");
		Assert.Equal(250, w.clr_ms.G);
		App.Click(w, "menuItem_pen_drw");
		Jobs.Drag(w, new Point(10, 10), new Point(12, 10), new Point(30, 10));
		// The pen draws with clr_ms, so (20,10) on the dragged row turns (0,250,0).
		Assert.Equal(Color.FromArgb(0, 250, 0).ToArgb(), App.Pixel(20, 10).ToArgb());

		App.Click(w, "menu_ver");
		Assert.Equal("未登録", ((Label)App.Get(w.ctr_ver_form, "label_rgst")).Text);
	}

	[Fact]
	public void Image_information_follows_each_load()
	{
		main_ctr_window w = App.Open("ptd1.bmp");
		App.Click(w, "menuItem_ptd");
		Label l = (Label)App.Get(w.ctr_ptd_form, "label_ptd");
		Assert.Contains("W:40 H:30", l.Text);
		Assert.Contains(".bmp", l.Text);
		Assert.Contains(new FileInfo(App.Image("ptd1.bmp")).Length + " byte", l.Text);
		photo_dsp_grph_line_rgb g = (photo_dsp_grph_line_rgb)App.Get(w.ctr_ptd_form, "photo_dsp_grph_line_rgb1");
		// The left half holds 20 × 30 = 600 pixels at red 20.
		Assert.Equal(600, g.disp_line.line_R[20]);
		Bitmap b = new Bitmap(16, 8);
		string p2 = Path.Combine(Path.GetTempPath(), "iaj_test", "ptd2.png");
		b.Save(p2, System.Drawing.Imaging.ImageFormat.Png);
		w.load_st_cut(p2);
		Assert.Contains("W:16 H:8", l.Text);
		Assert.Contains(".png", l.Text);
		// new Bitmap(16,8) is all zero, so all 16 × 8 = 128 pixels sit at red 0.
		Assert.Equal(128, g.disp_line.line_R[0]);
	}

	[Fact]
	public void Preview_open_lists_the_folder_and_opens_the_chosen_file()
	{
		main_ctr_window w = App.Open("pop1.bmp");
		string p1 = main_ctr_window.bmp.tgt_FileName;
		// The negative marks the image as changed, so loading asks to save first.
		App.Click(w, "menu_nga");
		// The file is written beside pop1, in the folder the dialog lists.
		string p2 = App.Image("pop2.bmp");
		Assert.True(((MenuItem)App.Get(w, "menu_file_open_pre")).Visible);
		App.Click(w, "menu_file_open_pre");
		ctr_pop d = w.ctr_pop_form;
		Assert.True(d.Visible);
		ListBox list = (ListBox)App.Get(d, "listBox_file");
		Assert.Contains("pop2.bmp", list.Items.Cast<object>().Select(o => (string)o));
		list.SelectedItem = "pop2.bmp";
		// Selecting the file shows it in the dialog's preview at its width of 40.
		Assert.Equal(40, ((photo_dsp_mphoto)App.Get(d, "photo_dsp_mphoto1")).bmap_photo.Width);
		// a changed image asks first, and Cancel keeps it
		Assert.Equal(1, Jobs.Answer(DialogResult.Cancel, () => App.Press(d, "button_lod")));
		Assert.Equal(p1, main_ctr_window.bmp.tgt_FileName);
		// No loads the file without saving; the title then ends with its name minus the extension.
		Assert.Equal(1, Jobs.Answer(DialogResult.No, () => App.Press(d, "button_lod")));
		Assert.EndsWith("file name : pop2", w.Text);
		Assert.Equal(p2, main_ctr_window.bmp.tgt_FileName);
	}
}
