/*
 * Runs a panel of three signed adjustment bars whose raw values go straight into msg.data. Each
 * bar move calls pre_don, which runs event_pre_don to write the three values and a mask flag.
 * event_message_send then hands msg to the main window. event_def resets the bars and the mask
 * box.
 */
#pragma warning disable 1591

namespace WindowsApplication4
{
	public class ctr_hsi : ctr_base_pre
	{
		public WindowsApplication4.ctr_line_bar ctr_line_bar3;
		public WindowsApplication4.ctr_line_bar ctr_line_bar2;
		public WindowsApplication4.ctr_line_bar ctr_line_bar1;
		private System.Windows.Forms.CheckBox checkBox_msk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/*!
	コンストラクタの拡張
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	main_ctr_window_dt  ：メインウィンドウ構造体
	\return	無し
	*/
		public ctr_hsi(WindowsApplication4.main_ctr_window main_ctr_window_dt)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("HSI");
			
			//ｲﾍﾞﾝﾄの追加
			ctr_line_bar1.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			// Each bar is wired to both Scroll and ValueChanged, so a drag can trigger pre_don
			// twice per step.
			ctr_line_bar2.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			ctr_line_bar3.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			
			ctr_line_bar1.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar2.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar3.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			//ﾃﾞﾌｫﾙﾄの定義
			ctr_line_bar1.def_val_set("色相", "赤","青","", 0,-360, 360);
			ctr_line_bar2.def_val_set("彩度", "薄","濃","", 0,-255, 255);
			ctr_line_bar3.def_val_set("明度", "暗","明","", 0,-255, 255);
		}
		//-------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// InitializeComponent
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.ctr_line_bar3 = new WindowsApplication4.ctr_line_bar();
			this.ctr_line_bar2 = new WindowsApplication4.ctr_line_bar();
			this.ctr_line_bar1 = new WindowsApplication4.ctr_line_bar();
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(240, 104);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(320, 104);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(160, 104);
			this.button3.Name = "button3";
			// 
			// ctr_line_bar3
			// 
			this.ctr_line_bar3.Location = new System.Drawing.Point(8, 72);
			this.ctr_line_bar3.Name = "ctr_line_bar3";
			this.ctr_line_bar3.Size = new System.Drawing.Size(392, 24);
			this.ctr_line_bar3.TabIndex = 18;
			// 
			// ctr_line_bar2
			// 
			this.ctr_line_bar2.Location = new System.Drawing.Point(8, 40);
			this.ctr_line_bar2.Name = "ctr_line_bar2";
			this.ctr_line_bar2.Size = new System.Drawing.Size(392, 24);
			this.ctr_line_bar2.TabIndex = 20;
			// 
			// ctr_line_bar1
			// 
			this.ctr_line_bar1.Location = new System.Drawing.Point(8, 8);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(392, 24);
			this.ctr_line_bar1.TabIndex = 19;
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(8, 104);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 21;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// ctr_hsi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(402, 136);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.ctr_line_bar3);
			this.Controls.Add(this.ctr_line_bar2);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_hsi";
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar2, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar3, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.ResumeLayout(false);
		}
		#endregion
		
		
		
		
		
		
		/*!
	動画処理時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_pre_don()
		{
			
			// Layout: index 0 is the first bar, 1 the second, 2 the third, and 3 the mask flag.
			msg.data[0] = ctr_line_bar1.trackBar1.Value;
			msg.data[1] = ctr_line_bar2.trackBar1.Value;
			msg.data[2] = ctr_line_bar3.trackBar1.Value;
			// The flag is 1 only when the box is checked and msk_flg is true; otherwise it is 0.
			if (checkBox_msk.Checked && msk_flg) msg.data[3] = 1; else msg.data[3] = 0;
		}
		/*!
	デフォルトイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_def()
		{
			ctr_line_bar1.txtbar_cancel();
			ctr_line_bar2.txtbar_cancel();
			ctr_line_bar3.txtbar_cancel();
			
			// Enabling the box follows msk_flg, and unchecking it means a reset always sends mask
			// 0.
			checkBox_msk.Enabled = msk_flg;
			checkBox_msk.Checked = false;
				
			
		}
		/*!
	ｺﾝﾄﾛｰﾙバー変更時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		public void ctr_chg(object sender, System.EventArgs e)
		{
			pre_don();
		}
		
		/*!
	メッセージ送信のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
		
		private void checkBox_msk_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}
		
		
	}
}
#pragma warning restore 1591
