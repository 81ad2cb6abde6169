#pragma warning disable 1591

namespace WindowsApplication4
{
	public class ctr_gsk : ctr_base_pre
	{
		private WindowsApplication4.ctr_line_bar ctr_line_bar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public ctr_gsk(WindowsApplication4.main_ctr_window main_ctr_window_dt)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("GSK");
			//ｲﾍﾞﾝﾄの追加
			ctr_line_bar1.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			ctr_line_bar1.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			//ﾃﾞﾌｫﾙﾄの定義
			ctr_line_bar1.def_val_set("階調","-","+","",10,2,20);
		}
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
			this.ctr_line_bar1 = new WindowsApplication4.ctr_line_bar();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(224, 40);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(304, 40);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(144, 40);
			this.button3.Name = "button3";
			// 
			// ctr_line_bar1
			// 
			this.ctr_line_bar1.Location = new System.Drawing.Point(8, 8);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar1.TabIndex = 16;
			// 
			// ctr_nkt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(386, 67);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_nkt";
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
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
			int f,g;
			
			// a is the width of each level band. For example, a bar at 10 gives a = 25.
			int a = 255 / ctr_line_bar1.trackBar1.Value;//値を調整するためのスイッチ
			// Each band gets f / 3. With a = 25, inputs 25 to 49 map to 8. The last index of a
			// band is overwritten by the next band's first entry.
			for (f = 0; f <= (255 + a); f = f + a) {
				for (g = 0; ((g + f) <= 255) && (g <= a); g++) {
					msg.data[g + f] = f / 3;
				}
			}
			// Entries 256 and 257 follow the 256-entry table and are cleared.
			msg.data[256] = 0;
			msg.data[257] = 0;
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
	}
}
#pragma warning restore 1591
