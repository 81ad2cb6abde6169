/*
 * Dialog for the BSD conversion that picks a direction and a rate in pixels. event_don packs these
 * into msg.data[0] (0 for 左右, 1 for 上下) and msg.data[1].
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//振動コントロール
	public class ctr_bsd : ctr_base_don
	{
		private ctr_line_bar ctr_line_bar1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public ctr_bsd(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			// 送信データの定義
			msg.define("BSD");
			// CheckedChanged fires on both check and uncheck, so choosing radioButton2 also
			// reaches this handler through radioButton1.
			radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// The range stays 1..1 until bsd_rng_set runs from event_def or a direction change.
			ctr_line_bar1.def_val_set("変換率","-","+","Pixel",1,1,1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region ユーザーインターフェース初期化
		private void InitializeComponent()
		{
			this.ctr_line_bar1 = new ctr_line_bar();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(216, 72);
			this.button1.Name = "button1";
			this.button2.Location = new System.Drawing.Point(296, 72);
			this.button2.Name = "button2";
			this.button3.Location = new System.Drawing.Point(136, 72);
			this.button3.Name = "button3";
			//
			// ctr_line_bar1
			//
			this.ctr_line_bar1.Location = new System.Drawing.Point(16, 8);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(360, 24);
			this.ctr_line_bar1.TabIndex = 17;
			//
			// radioButton1
			//
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(88, 40);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabIndex = 18;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "左右";
			//
			// radioButton2
			//
			this.radioButton2.Location = new System.Drawing.Point(208, 40);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabIndex = 19;
			this.radioButton2.Text = "上下";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 20;
			this.label1.Text = "変換方向";
			//
			// ctr_bsd
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(378, 99);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_bsd";
			this.button1.Visible = false;
			this.ResumeLayout(false);
		}
		#endregion

		//方向を変えた時
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			bsd_rng_set();
		}
		//cvt_BSD は一列を変換率の２倍＋１まで読むため、上限を列の長さから決める
		private void bsd_rng_set()
		{
			// With width 101, the maximum is (101-1)/2 = 50. A line of 1 or 2 pixels gives 0,
			// which is raised to 1.
			int line_len = radioButton1.Checked ? main_ctr_window.bmp.bitmap.Width : main_ctr_window.bmp.bitmap.Height;
			ctr_line_bar1.def_val_set("変換率","-","+","Pixel",1,1,Math.Max(1,(line_len-1)/2));
		}
		//戻る時の初期化
		protected override void event_def()
		{
			bsd_rng_set();
		}
		//値を設定して返す
		protected override void event_don()
		{
			// 変換方向: 0 左右, 1 上下
			if (radioButton1.Checked)
			{
				msg.data[0]=0;
			}
			else
			{
				msg.data[0]=1;
			}
			msg.data[1] = ctr_line_bar1.trackBar1.Value;
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
