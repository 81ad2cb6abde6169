/*
 * Runs a histogram-style panel with a channel combo (RGB, R, G, B), a line graph and a bar graph
 * whose three points the user drags. Releasing the mouse on the bar graph calls pre_don.
 * event_pre_don turns the bar graph's current points into a line through hst_line and copies that
 * line, the channel index and an under/over display flag into msg.data. Colours passed to
 * ms_clr_set and clr_list_set are only drawn into the graphs, and they trigger a redraw only in
 * preview while the panel is visible.
 */
#pragma warning disable 1591

namespace WindowsApplication4
{
	public class ctr_hst : ctr_base_pre
	{
		public WindowsApplication4.photo_dsp_grph_line_rgb photo_dsp_grph_line_rgb1;
		public System.Windows.Forms.ComboBox comboRGB;
		private WindowsApplication4.photo_dsp_grph_bar_hst photo_dsp_grph_ctr_line_bar_hst1;
		public data_line hst_line;
		private System.Windows.Forms.CheckBox check_ss;
		private System.Windows.Forms.CheckBox checkBox_msk;
		private System.Windows.Forms.CheckBox check_uo_dsp;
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
		public ctr_hst(WindowsApplication4.main_ctr_window main_ctr_window_dt)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//

			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("HST");
			//ｲﾍﾞﾝﾄの追加
			photo_dsp_grph_ctr_line_bar_hst1.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(ctr_chg);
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
			this.photo_dsp_grph_line_rgb1 = new WindowsApplication4.photo_dsp_grph_line_rgb();
			this.comboRGB = new System.Windows.Forms.ComboBox();
			this.photo_dsp_grph_ctr_line_bar_hst1 = new WindowsApplication4.photo_dsp_grph_bar_hst();
			this.check_ss = new System.Windows.Forms.CheckBox();
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.check_uo_dsp = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(256, 232);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(336, 232);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(176, 232);
			this.button3.Name = "button3";
			// 
			// photo_dsp_grph_line_rgb1
			// 
			this.photo_dsp_grph_line_rgb1.BackColor = System.Drawing.Color.White;
			this.photo_dsp_grph_line_rgb1.Location = new System.Drawing.Point(8, 32);
			this.photo_dsp_grph_line_rgb1.Name = "photo_dsp_grph_line_rgb1";
			this.photo_dsp_grph_line_rgb1.Size = new System.Drawing.Size(405, 136);
			this.photo_dsp_grph_line_rgb1.TabIndex = 16;
			// 
			// comboRGB
			// 
			this.comboRGB.CausesValidation = false;
			this.comboRGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRGB.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.comboRGB.Items.AddRange(new object[] {
									"RGB",
									"R",
									"G",
									"B"});
			this.comboRGB.Location = new System.Drawing.Point(8, 8);
			this.comboRGB.Name = "comboRGB";
			this.comboRGB.Size = new System.Drawing.Size(121, 20);
			this.comboRGB.TabIndex = 18;
			this.comboRGB.SelectedIndexChanged += new System.EventHandler(this.comboRGB_SelectedIndexChanged);
			// 
			// photo_dsp_grph_ctr_line_bar_hst1
			// 
			this.photo_dsp_grph_ctr_line_bar_hst1.BackColor = System.Drawing.Color.White;
			this.photo_dsp_grph_ctr_line_bar_hst1.Location = new System.Drawing.Point(8, 176);
			this.photo_dsp_grph_ctr_line_bar_hst1.Name = "photo_dsp_grph_ctr_line_bar_hst1";
			this.photo_dsp_grph_ctr_line_bar_hst1.Size = new System.Drawing.Size(405, 48);
			this.photo_dsp_grph_ctr_line_bar_hst1.TabIndex = 19;
			// 
			// check_ss
			// 
			this.check_ss.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.check_ss.Location = new System.Drawing.Point(152, 8);
			this.check_ss.Name = "check_ss";
			this.check_ss.Size = new System.Drawing.Size(80, 16);
			this.check_ss.TabIndex = 21;
			this.check_ss.Text = "詳細情報";
			this.check_ss.CheckedChanged += new System.EventHandler(this.check_ss_CheckedChanged);
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(8, 232);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 22;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// check_uo_dsp
			// 
			this.check_uo_dsp.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.check_uo_dsp.Location = new System.Drawing.Point(224, 8);
			this.check_uo_dsp.Name = "check_uo_dsp";
			this.check_uo_dsp.Size = new System.Drawing.Size(128, 16);
			this.check_uo_dsp.TabIndex = 23;
			this.check_uo_dsp.Text = "Under Over 色表示";
			this.check_uo_dsp.CheckStateChanged += new System.EventHandler(this.check_uo_dsp_CheckStateChanged);
			// 
			// ctr_hst
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(418, 259);
			this.Controls.Add(this.check_uo_dsp);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.check_ss);
			this.Controls.Add(this.photo_dsp_grph_ctr_line_bar_hst1);
			this.Controls.Add(this.comboRGB);
			this.Controls.Add(this.photo_dsp_grph_line_rgb1);
			this.Name = "ctr_hst";
			this.Text = "hst";
			this.Controls.SetChildIndex(this.photo_dsp_grph_line_rgb1, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.comboRGB, 0);
			this.Controls.SetChildIndex(this.photo_dsp_grph_ctr_line_bar_hst1, 0);
			this.Controls.SetChildIndex(this.check_ss, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.Controls.SetChildIndex(this.check_uo_dsp, 0);
			this.ResumeLayout(false);
		}
		#endregion
		
		/*! 
	オープン時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_win_open()
		{
			
			// These assignments fire their change handlers only if the values differ; when they
			// do, the handlers reset ss_mode, the under/over flag and the graph mode.
			check_ss.CheckState = System.Windows.Forms.CheckState.Unchecked;
			check_uo_dsp.CheckState = System.Windows.Forms.CheckState.Unchecked;
			comboRGB.SelectedIndex = 0;
		}

		/*! 
	ｸﾘｯ?ﾝｸﾞ色セットイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		public void ms_clr_set(clr in_ms_clr)
		{
			photo_dsp_grph_line_rgb1.clr_ms = in_ms_clr;
			if ((msg.type == "pre") && (Visible)) {
				photo_dsp_grph_line_rgb1.dsp_photo();
				photo_dsp_grph_ctr_line_bar_hst1.define_photo();
			}
		}
		/*! 
	動画処理時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_pre_don()
		{
			// pt_now supplies three points from the bar graph; hst_data_make receives them, and
			// the result is read back from hst_line.line.
			hst_line.hst_data_make(photo_dsp_grph_ctr_line_bar_hst1.pt_now[0], photo_dsp_grph_ctr_line_bar_hst1.pt_now[1], photo_dsp_grph_ctr_line_bar_hst1.pt_now[2]);
			// All but the last element of line are copied into msg.data starting at index 0; index
			// 256 is then overwritten with the channel and 258 with the flag, and 257 is not set
			// here.
			System.Array.Copy(hst_line.line, msg.data, hst_line.line.Length - 1);
			msg.data[256] = comboRGB.SelectedIndex;
			if (check_uo_dsp.Checked) msg.data[258] = 1; else msg.data[258] = 0;
		}
		protected override void event_don()
		{
			// event_pre_don sets the under/over flag from the checkbox, while this clears it, so a
			// message built through event_don carries 0 there.
			msg.data[258] = 0;
		}
		
		
		/*! 
	クリ?ﾄ情報ﾘｽﾄ
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		public void clr_list_set(clr[] in_cvt_clr)
		{
			// Ten colours are copied into the graph's clr_list, so the input needs at least 10
			// elements.
			System.Array.Copy(in_cvt_clr, 0, photo_dsp_grph_line_rgb1.clr_list, 0, 10);
			if ((msg.type == "pre") && (Visible)) {
				photo_dsp_grph_line_rgb1.dsp_photo();
				photo_dsp_grph_ctr_line_bar_hst1.define_photo();
			}
		}
		/*! 
	デフォルトイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_def()
		{
			// The combo index becomes the graph's display mode, in the order listed in comboRGB: 0
			// RGB, 1 R, 2 G, 3 B.
			photo_dsp_grph_line_rgb1.clr_dsp_mode = comboRGB.SelectedIndex;
			photo_dsp_grph_line_rgb1.define_photo();
			photo_dsp_grph_ctr_line_bar_hst1.define_photo();
			
			checkBox_msk.Enabled = msk_flg;
			checkBox_msk.Checked = false;
				
			
		}
		/*! 
	ｺﾝﾄﾛｰﾙﾊﾞｰ変更時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		private void ctr_chg(object sender, System.Windows.Forms.MouseEventArgs e)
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
		private void comboRGB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			def();
		}
		
		private void check_uo_dsp_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The flag lives in msg.data[258], so pre_don rebuilds the message to carry the new
			// state.
			pre_don();
		}
		
		private void check_ss_CheckedChanged(object sender, System.EventArgs e)
		{
			// Detail mode only redraws the line graph; it does not call pre_don, so msg.data is
			// left unchanged.
			if (check_ss.CheckState == System.Windows.Forms.CheckState.Checked) {
				photo_dsp_grph_line_rgb1.ss_mode = true;
			} else {
				photo_dsp_grph_line_rgb1.ss_mode = false;
			}
			
			photo_dsp_grph_line_rgb1.dsp_photo();
		}
		
		private void checkBox_msk_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}
		
	}
}
#pragma warning restore 1591
