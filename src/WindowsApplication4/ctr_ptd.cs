/*
 * Read-only information window. Four setters store the file details, the histogram, the mouse
 * colour and ten list colours, and each redraws through def only while the window is visible.
 * event_def writes the file details into the label, gives the histogram to the graph and fills the
 * eleven swatches. Only button3 is shown.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//画像情報
	public class ctr_ptd : ctr_base_set
	{
		public clr clr_ms;
		/// <summary>
		/// Ten slots, matching the ten photo_clr_list swatches built in InitializeComponent.
		/// </summary>
		public clr[] clr_list = new clr[10];
		public HST_data hst_dt;
		private string ptd_file_name = "";
		private string ptd_upd_time = "";
		private string ptd_ext = "";
		private long ptd_file_size = 0;
		private int ptd_w = 0;
		private int ptd_h = 0;
		private Label label_ptd;
		private WindowsApplication4.photo_dsp_grph_line_rgb photo_dsp_grph_line_rgb1;
		private photo_clr photo_clr_ms;
		private photo_clr[] photo_clr_list = new photo_clr[10];
		private System.ComponentModel.IContainer components;

		public ctr_ptd(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("PTD");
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
			this.label_ptd = new System.Windows.Forms.Label();
			this.photo_dsp_grph_line_rgb1 = new WindowsApplication4.photo_dsp_grph_line_rgb();
			this.photo_clr_ms = new photo_clr();
			this.SuspendLayout();
			this.button1.Name = "button1";
			this.button1.Visible = false;
			this.button2.Name = "button2";
			this.button2.Visible = false;
			this.button3.Location = new System.Drawing.Point(344, 520);
			this.button3.Name = "button3";
			//
			// label_ptd
			//
			this.label_ptd.Location = new System.Drawing.Point(8, 8);
			this.label_ptd.Name = "label_ptd";
			this.label_ptd.Size = new System.Drawing.Size(416, 96);
			//
			// photo_dsp_grph_line_rgb1
			//
			this.photo_dsp_grph_line_rgb1.BackColor = System.Drawing.Color.White;
			this.photo_dsp_grph_line_rgb1.Location = new System.Drawing.Point(8, 104);
			this.photo_dsp_grph_line_rgb1.Name = "photo_dsp_grph_line_rgb1";
			this.photo_dsp_grph_line_rgb1.Size = new System.Drawing.Size(416, 168);
			//
			// photo_clr_ms
			//
			this.photo_clr_ms.BackColor = System.Drawing.Color.White;
			this.photo_clr_ms.Location = new System.Drawing.Point(8, 280);
			this.photo_clr_ms.Name = "photo_clr_ms";
			this.photo_clr_ms.Size = new System.Drawing.Size(416, 20);
			//
			// photo_clr_list
			//
			for (int i = 0; i < 10; i++)
			{
				this.photo_clr_list[i] = new photo_clr();
				this.photo_clr_list[i].BackColor = System.Drawing.Color.White;
				this.photo_clr_list[i].Location = new System.Drawing.Point(8, 312 + i * 20);
				this.photo_clr_list[i].Name = "photo_clr" + i;
				this.photo_clr_list[i].Size = new System.Drawing.Size(416, 20);
				this.Controls.Add(this.photo_clr_list[i]);
			}
			//
			// ctr_ptd
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(432, 552);
			this.Controls.Add(this.photo_clr_ms);
			this.Controls.Add(this.photo_dsp_grph_line_rgb1);
			this.Controls.Add(this.label_ptd);
			this.Name = "ctr_ptd";
			this.ResumeLayout(false);
		}
		#endregion

		//画像ファイル情報を受け取る
		public void wh_dt_set(string file_name, string update_time, string extension, long file_size, int width, int height)
		{
			ptd_file_name = file_name;
			ptd_upd_time = update_time;
			ptd_ext = extension;
			ptd_file_size = file_size;
			ptd_w = width;
			ptd_h = height;
			if (this.Visible) def();
		}
		//ヒストグラムを受け取る
		public void hst_list_set(HST_data in_hst_dt)
		{
			hst_dt = in_hst_dt;
			if (this.Visible) def();
		}
		//マウス選択色を受け取る
		public void ms_clr_set(clr in_ms_clr)
		{
			clr_ms = in_ms_clr;
			if (this.Visible) def();
		}
		//カラーリストを受け取る
		public void clr_list_set(clr[] in_cvt_clr)
		{
			// Copies the first ten entries into this window's own array. A source shorter than ten
			// makes Array.Copy throw.
			Array.Copy(in_cvt_clr, 0, clr_list, 0, 10);
			if (this.Visible) def();
		}
		//表示
		protected override void event_def()
		{
			// Example output: "画像サイズ : W:640 H:480 pixel".
			label_ptd.Text = "ファイル名 : " + ptd_file_name + "\r\n"
				+ "更新日時 : " + ptd_upd_time + "\r\n"
				+ "形式 : " + ptd_ext + "\r\n"
				+ "ファイルサイズ : " + ptd_file_size + " byte\r\n"
				+ "画像サイズ : W:" + ptd_w + " H:" + ptd_h + " pixel";
			photo_dsp_grph_line_rgb1.disp_line = hst_dt;
			photo_dsp_grph_line_rgb1.define_photo();
			photo_clr_ms.set_clr_dt(clr_ms);
			for (int i = 0; i < 10; i++)
			{
				photo_clr_list[i].set_clr_dt(clr_list[i]);
			}
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
