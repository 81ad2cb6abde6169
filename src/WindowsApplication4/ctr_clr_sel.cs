/*
 * Colour picker with three 0–255 sliders and a swatch preview. cvt_clr_set stores the incoming
 * colour and redraws only while the window is visible. event_def loads that colour into the
 * sliders, and every slider change rebuilds a clr for the swatch. event_don copies the three
 * slider values into msg.data[0..2] of the "CST" message.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//カラ－設定
	public class ctr_clr_sel : ctr_base_set
	{
		public clr cvt_clr;
		private photo_clr photo_clr1;
		private ctr_line_bar ctr_line_bar_R;
		private ctr_line_bar ctr_line_bar_G;
		private ctr_line_bar ctr_line_bar_B;
		private System.ComponentModel.IContainer components;

		public ctr_clr_sel(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("CST");
			//スライダーのイベント設定
			ctr_line_bar_R.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar_G.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar_B.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar_R.def_val_set("R","0","255","",0,0,255);
			ctr_line_bar_G.def_val_set("G","0","255","",0,0,255);
			ctr_line_bar_B.def_val_set("B","0","255","",0,0,255);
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
			this.photo_clr1 = new photo_clr();
			this.ctr_line_bar_R = new ctr_line_bar();
			this.ctr_line_bar_G = new ctr_line_bar();
			this.ctr_line_bar_B = new ctr_line_bar();
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(216, 136);
			this.button1.Name = "button1";
			this.button2.Location = new System.Drawing.Point(296, 136);
			this.button2.Name = "button2";
			this.button3.Location = new System.Drawing.Point(136, 136);
			this.button3.Name = "button3";
			//
			// photo_clr1
			//
			this.photo_clr1.BackColor = System.Drawing.Color.White;
			this.photo_clr1.Location = new System.Drawing.Point(8, 8);
			this.photo_clr1.Name = "photo_clr1";
			this.photo_clr1.Size = new System.Drawing.Size(368, 20);
			//
			// ctr_line_bar_R
			//
			this.ctr_line_bar_R.Location = new System.Drawing.Point(8, 40);
			this.ctr_line_bar_R.Name = "ctr_line_bar_R";
			this.ctr_line_bar_R.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar_R.TabIndex = 16;
			//
			// ctr_line_bar_G
			//
			this.ctr_line_bar_G.Location = new System.Drawing.Point(8, 72);
			this.ctr_line_bar_G.Name = "ctr_line_bar_G";
			this.ctr_line_bar_G.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar_G.TabIndex = 17;
			//
			// ctr_line_bar_B
			//
			this.ctr_line_bar_B.Location = new System.Drawing.Point(8, 104);
			this.ctr_line_bar_B.Name = "ctr_line_bar_B";
			this.ctr_line_bar_B.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar_B.TabIndex = 18;
			//
			// ctr_clr_sel
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(384, 168);
			this.Controls.Add(this.ctr_line_bar_B);
			this.Controls.Add(this.ctr_line_bar_G);
			this.Controls.Add(this.ctr_line_bar_R);
			this.Controls.Add(this.photo_clr1);
			this.Name = "ctr_clr_sel";
			this.ResumeLayout(false);
		}
		#endregion

		//現在の色を受け取る
		public void cvt_clr_set(clr in_cvt_clr)
		{
			cvt_clr = in_cvt_clr;
			if (this.Visible) def();
		}
		//現在の色を表示
		protected override void event_def()
		{
			ctr_line_bar_R.val_set(cvt_clr.R);
			ctr_line_bar_G.val_set(cvt_clr.G);
			ctr_line_bar_B.val_set(cvt_clr.B);
			// This is called directly so the swatch is redrawn even when val_set leaves the slider
			// values unchanged.
			ctr_chg(null, null);
		}
		//スライダーを動かした時
		private void ctr_chg(object sender, System.EventArgs e)
		{
			// Nothing is drawn while hidden, which includes the def_val_set calls in the
			// constructor.
			if (!this.Visible) return;
			clr wk_clr = new clr();
			wk_clr.set(ctr_line_bar_R.trackBar1.Value, ctr_line_bar_G.trackBar1.Value, ctr_line_bar_B.trackBar1.Value);
			photo_clr1.set_clr_dt(wk_clr);
		}
		//設定ボタンを押した時送るデータ
		protected override void event_don()
		{
			msg.data[0] = ctr_line_bar_R.trackBar1.Value;
			msg.data[1] = ctr_line_bar_G.trackBar1.Value;
			msg.data[2] = ctr_line_bar_B.trackBar1.Value;
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
