/*
 * File browser with a preview. win_opcl(0) lists the images in ctr_formObject.lod_rt and shows the
 * window. Selecting a file loads it into a private bitmap_pre and shrinks it to fit the 320×304
 * preview. Double-clicking or pressing 開く asks the main window to check for unsaved changes, then
 * hands it the path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//プレビュ－　ファイルｌｏａｄ
	public class ctr_pop : dsp_base
	{
		private main_ctr_window ctr_formObject;
		private bitmap_pre pop_bmp = new bitmap_pre();
		/// <summary>
		/// Full paths, kept index-aligned with listBox_file, which shows only the file names.
		/// </summary>
		private string[] file_list = new string[0];
		private Label label_rt;
		private ListBox listBox_file;
		private photo_dsp_mphoto photo_dsp_mphoto1;
		private Button button_rt;
		private Button button_lod;
		private System.ComponentModel.IContainer components;

		public ctr_pop(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label_rt = new System.Windows.Forms.Label();
			this.listBox_file = new System.Windows.Forms.ListBox();
			this.photo_dsp_mphoto1 = new photo_dsp_mphoto();
			this.button_rt = new System.Windows.Forms.Button();
			this.button_lod = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// button3
			//
			this.button3.Location = new System.Drawing.Point(456, 340);
			this.button3.Name = "button3";
			//
			// label_rt
			//
			this.label_rt.Location = new System.Drawing.Point(8, 8);
			this.label_rt.Name = "label_rt";
			this.label_rt.Size = new System.Drawing.Size(528, 16);
			//
			// listBox_file
			//
			this.listBox_file.Location = new System.Drawing.Point(8, 28);
			this.listBox_file.Name = "listBox_file";
			this.listBox_file.Size = new System.Drawing.Size(200, 304);
			this.listBox_file.TabIndex = 2;
			this.listBox_file.SelectedIndexChanged += new System.EventHandler(this.listBox_file_SelectedIndexChanged);
			this.listBox_file.DoubleClick += new System.EventHandler(this.button_lod_Click);
			//
			// photo_dsp_mphoto1
			//
			this.photo_dsp_mphoto1.AutoScroll = false;
			this.photo_dsp_mphoto1.Location = new System.Drawing.Point(216, 28);
			this.photo_dsp_mphoto1.Name = "photo_dsp_mphoto1";
			this.photo_dsp_mphoto1.Size = new System.Drawing.Size(320, 304);
			//
			// button_rt
			//
			this.button_rt.Location = new System.Drawing.Point(8, 340);
			this.button_rt.Name = "button_rt";
			this.button_rt.Size = new System.Drawing.Size(96, 23);
			this.button_rt.TabIndex = 3;
			this.button_rt.Text = "フォルダ選択";
			this.button_rt.Click += new System.EventHandler(this.button_rt_Click);
			//
			// button_lod
			//
			this.button_lod.Location = new System.Drawing.Point(112, 340);
			this.button_lod.Name = "button_lod";
			this.button_lod.Size = new System.Drawing.Size(96, 23);
			this.button_lod.TabIndex = 4;
			this.button_lod.Text = "開く";
			this.button_lod.Click += new System.EventHandler(this.button_lod_Click);
			//
			// ctr_pop
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(544, 372);
			this.Controls.Add(this.button_lod);
			this.Controls.Add(this.button_rt);
			this.Controls.Add(this.photo_dsp_mphoto1);
			this.Controls.Add(this.listBox_file);
			this.Controls.Add(this.label_rt);
			this.Name = "ctr_pop";
			this.Text = "プレビュ－　ファイルｌｏａｄ";
			this.ResumeLayout(false);
		}
		#endregion

		//0:最後に使ったフォルダの画像一覧を開く
		public void win_opcl(int in_mode)
		{
			if (in_mode == 0)
			{
				file_list_set(ctr_formObject.lod_rt);
				this.Visible = true;
				this.Focus();
			}
		}
		//フォルダの画像ファイル一覧（画像を開くダイアログと同じ種類）
		public void file_list_set(string in_rt)
		{
			label_rt.Text = in_rt;
			file_list = new string[0];
			listBox_file.Items.Clear();
			foreach (string fl in Directory.GetFiles(in_rt))
			{
				// The extension is lower-cased, so ".JPG" matches. Files with any other extension
				// are skipped.
				switch (Path.GetExtension(fl).ToLower())
				{
					case ".bmp":
					case ".jpg":
					case ".jpeg":
					case ".tif":
					case ".tiff":
					case ".gif":
						Array.Resize(ref file_list, file_list.Length + 1);
						file_list[file_list.Length - 1] = fl;
						listBox_file.Items.Add(Path.GetFileName(fl));
						break;
				}
			}
		}
		//選択したファイルを縮小して表示
		private void listBox_file_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox_file.SelectedIndex < 0) return;
			// The preview is drawn only when cvt_load returns 0.
			if (pop_bmp.cvt_load(file_list[listBox_file.SelectedIndex]) == 0)
			{
				// The scale is capped at 100% so small images are never enlarged. At 50%, a
				// 640×480 image becomes 320×240, and Max(1, …) keeps each side at least 1 pixel.
				int ps = Math.Min(100, pop_bmp.pre_fit_ps(320, 304));
				pop_bmp.cvt_WZ(ref pop_bmp.bitmap, 4, Math.Max(1, pop_bmp.bitmap.Width * ps / 100), Math.Max(1, pop_bmp.bitmap.Height * ps / 100));
				photo_dsp_mphoto1.photo_set(pop_bmp.bitmap);
				photo_dsp_mphoto1.panel.Size = photo_dsp_mphoto1.Size;
			}
		}
		//フォルダ選択
		private void button_rt_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog myDlg = new FolderBrowserDialog();
			myDlg.SelectedPath = label_rt.Text;
			if (myDlg.ShowDialog() == DialogResult.OK)
			{
				file_list_set(myDlg.SelectedPath);
			}
		}
		//選択したファイルをメイン画面で開く（更新した画像は先に保存を確認）
		private void button_lod_Click(object sender, EventArgs e)
		{
			// Does nothing when no file is selected or when cvt_close_file_save_chk returns false.
			if (listBox_file.SelectedIndex < 0 || !ctr_formObject.cvt_close_file_save_chk()) return;
			this.Visible = false;
			ctr_formObject.load_st_cut(file_list[listBox_file.SelectedIndex]);
		}
	}
}
