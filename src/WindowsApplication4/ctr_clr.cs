/*
 * Runs a colour-matching panel: the user picks a target colour and a reference colour from two
 * drop-down lists, and adjusts two bars. Target entries come from clr_stk, which holds three fixed
 * presets in slots 0–2 and user colours copied into slots 3–12. Reference entries come from
 * clr_mtk, which holds the mouse-picked colour in slot 0 and user colours in slots 1–10, so each
 * combo index is used directly as the array index. Bar moves and external colour updates call
 * pre_don, and event_pre_don packs both colours, both bar values and the mask flag into msg.data.
 * event_message_send then hands msg to the main window.
 */
#pragma warning disable 1591

namespace WindowsApplication4
{
	public class ctr_clr : ctr_base_pre
	{
		private WindowsApplication4.ctr_line_bar ctr_line_bar1;
		private WindowsApplication4.ctr_line_bar ctr_line_bar2;
		private WindowsApplication4.photo_clr photo_clr1;
		private WindowsApplication4.photo_clr photo_clr2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox combo_tgt;
		public System.Windows.Forms.ComboBox combo_cvt;
		
		private System.Windows.Forms.CheckBox checkBox_msk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public clr cvt_clr;
		public clr tgt_clr;
		/// <summary>
		/// combo_tgt has 13 entries, so only slots 0–12 are reachable from it.
		/// </summary>
		public clr[] clr_stk = new clr[14];
		/// <summary>
		/// combo_cvt has 11 entries, matching slots 0–10; cvt_clr_set rewrites slot 0 on every
		/// call.
		/// </summary>
		public clr[] clr_mtk = new clr[14];
		
		public ctr_clr(WindowsApplication4.main_ctr_window main_ctr_window_dt)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("CLR");
			//ｲﾍﾞﾝﾄの追加
			ctr_line_bar1.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			// Each bar feeds both Scroll and ValueChanged into ctr_chg, so one user drag step can
			// run pre_don twice.
			ctr_line_bar2.trackBar1.Scroll += new System.EventHandler(ctr_chg);
			ctr_line_bar1.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			ctr_line_bar2.trackBar1.ValueChanged += new System.EventHandler(ctr_chg);
			//ﾃﾞﾌｫﾙﾄの定義
			ctr_line_bar1.def_val_set("色相適応","0%","100%","%",0,0,100);
			ctr_line_bar2.def_val_set("明度適応","0%","100%","%",0,0,100);
			
			clr_stk[0].R=127; clr_stk[0].G=127; clr_stk[0].B=127;
			clr_stk[1].R=247; clr_stk[1].G=197; clr_stk[1].B=172;
			clr_stk[2].R=99;  clr_stk[2].G=125; clr_stk[2].B=169;  clr_stk[2].R=99; clr_stk[2].G=125; clr_stk[2].B=169;
			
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
			this.ctr_line_bar1 = new WindowsApplication4.ctr_line_bar();
			this.ctr_line_bar2 = new WindowsApplication4.ctr_line_bar();
			this.photo_clr1 = new WindowsApplication4.photo_clr();
			this.photo_clr2 = new WindowsApplication4.photo_clr();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.combo_tgt = new System.Windows.Forms.ComboBox();
			this.combo_cvt = new System.Windows.Forms.ComboBox();
			
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(248, 208);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(336, 208);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(160, 208);
			this.button3.Name = "button3";
			// 
			// ctr_line_bar1
			// 
			this.ctr_line_bar1.Location = new System.Drawing.Point(32, 120);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(376, 32);
			this.ctr_line_bar1.TabIndex = 16;
			// 
			// ctr_line_bar2
			// 
			this.ctr_line_bar2.Location = new System.Drawing.Point(32, 168);
			this.ctr_line_bar2.Name = "ctr_line_bar2";
			this.ctr_line_bar2.Size = new System.Drawing.Size(376, 32);
			this.ctr_line_bar2.TabIndex = 17;
			// 
			// photo_clr1
			// 
			this.photo_clr1.BackColor = System.Drawing.Color.White;
			this.photo_clr1.Location = new System.Drawing.Point(8, 32);
			this.photo_clr1.Name = "photo_clr1";
			this.photo_clr1.Size = new System.Drawing.Size(400, 16);
			this.photo_clr1.TabIndex = 18;
			// 
			// photo_clr2
			// 
			this.photo_clr2.BackColor = System.Drawing.Color.White;
			this.photo_clr2.Location = new System.Drawing.Point(8, 88);
			this.photo_clr2.Name = "photo_clr2";
			this.photo_clr2.Size = new System.Drawing.Size(400, 16);
			this.photo_clr2.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 20;
			this.label1.Text = "目標ｃｏｌｏｒ";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 21;
			this.label2.Text = "基準ｃｏｌｏｒ";
			// 
			// combo_tgt
			// 
			this.combo_tgt.CausesValidation = false;
			this.combo_tgt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_tgt.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.combo_tgt.Items.AddRange(new object[] {
									"灰色",
									"肌色",
									"空色",
									"ユ－ザ－設定（０）",
									"ユ－ザ－設定（１）",
									"ユ－ザ－設定（２）",
									"ユ－ザ－設定（３）",
									"ユ－ザ－設定（４）",
									"ユ－ザ－設定（５）",
									"ユ－ザ－設定（６）",
									"ユ－ザ－設定（７）",
									"ユ－ザ－設定（８）",
									"ユ－ザ－設定（９）"});
			this.combo_tgt.Location = new System.Drawing.Point(88, 8);
			this.combo_tgt.Name = "combo_tgt";
			this.combo_tgt.Size = new System.Drawing.Size(320, 20);
			this.combo_tgt.TabIndex = 22;
			this.combo_tgt.SelectedIndexChanged += new System.EventHandler(this.combo_tgt_SelectedIndexChanged);
			// 
			// combo_cvt
			// 
			this.combo_cvt.CausesValidation = false;
			this.combo_cvt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_cvt.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.combo_cvt.Items.AddRange(new object[] {
									"マウス選択座標",
									"ユ－ザ－設定（０）",
									"ユ－ザ－設定（１）",
									"ユ－ザ－設定（２）",
									"ユ－ザ－設定（３）",
									"ユ－ザ－設定（４）",
									"ユ－ザ－設定（５）",
									"ユ－ザ－設定（６）",
									"ユ－ザ－設定（７）",
									"ユ－ザ－設定（８）",
									"ユ－ザ－設定（９）"});
			this.combo_cvt.Location = new System.Drawing.Point(88, 64);
			this.combo_cvt.Name = "combo_cvt";
			this.combo_cvt.Size = new System.Drawing.Size(320, 20);
			this.combo_cvt.TabIndex = 23;
			this.combo_cvt.SelectedIndexChanged += new System.EventHandler(this.combo_cvt_SelectedIndexChanged);
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(16, 208);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 24;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// ctr_clr
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(418, 240);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.combo_cvt);
			this.Controls.Add(this.combo_tgt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.photo_clr2);
			this.Controls.Add(this.photo_clr1);
			this.Controls.Add(this.ctr_line_bar2);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_clr";
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar2, 0);
			this.Controls.SetChildIndex(this.photo_clr1, 0);
			this.Controls.SetChildIndex(this.photo_clr2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.combo_tgt, 0);
			this.Controls.SetChildIndex(this.combo_cvt, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.ResumeLayout(false);
		}
		#endregion
		
		/*!
	フォームオープン時のイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		protected override void event_win_open()
		{
			// tgt_clr is set directly because SelectedIndexChanged fires only when the index
			// actually changes, and reopening with index 0 already selected would otherwise skip
			// the copy.
			tgt_clr = clr_stk[0];
			combo_tgt.SelectedIndex = 0;
			combo_cvt.SelectedIndex = 0;
			
		}
		/*!
	目標変換ＲＧＢ値セットのイベント
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		public void cvt_clr_set(clr in_cvt_clr)
		{
			clr_mtk[0] = in_cvt_clr;
			// Slot 0 always stores the new colour, but the live reference colour follows it only
			// while the mouse entry (index 0) is selected; a selected user entry stays as it was.
			if (combo_cvt.SelectedIndex == 0) cvt_clr = in_cvt_clr;
			// The swatch and preview refresh only when the message type is "pre" and the panel is
			// shown.
			if ((msg.type == "pre") && (Visible)) {
				photo_clr2.set_clr_dt(cvt_clr);
				pre_don();
			}
		}
		/*!
	クリ?ﾄ情報ﾘｽﾄ
	\date	ＸＸＸＸ／ＸＸ／ＸＸ
	\param	無し
	\return	無し
	*/
		public void clr_list_set(clr[] in_cvt_clr)
		{
			// User colours 0–9 land in clr_stk[3..12] and clr_mtk[1..10], so the input needs at
			// least 10 elements; tgt_clr and cvt_clr keep their old values until a combo selection
			// changes.
			System.Array.Copy(in_cvt_clr, 0, clr_stk, 3, 10);
			System.Array.Copy(in_cvt_clr, 0, clr_mtk, 1, 10);
			
			if ((msg.type == "pre") && (Visible)) {
				photo_clr2.set_clr_dt(cvt_clr);
				pre_don();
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
			msg.data[0] = tgt_clr.R;
			msg.data[1] = tgt_clr.G;
			msg.data[2] = tgt_clr.B;
			msg.data[3] = cvt_clr.R;
			msg.data[4] = cvt_clr.G;
			msg.data[5] = cvt_clr.B;
			msg.data[6] = ctr_line_bar1.trackBar1.Value;
			// The second bar is sent inverted: a bar at 30 gives 70.
			msg.data[7] = 100 - ctr_line_bar2.trackBar1.Value;
			if (checkBox_msk.Checked) msg.data[8] = 1; else msg.data[8] = 0;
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
			
			photo_clr1.set_clr_dt(tgt_clr);
			photo_clr2.set_clr_dt(cvt_clr);
			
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
		
		private void combo_tgt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index is the clr_stk index, so index 3 reads the first user colour copied
			// in by clr_list_set.
			tgt_clr.R = clr_stk[combo_tgt.SelectedIndex].R;
			tgt_clr.G = clr_stk[combo_tgt.SelectedIndex].G;
			tgt_clr.B = clr_stk[combo_tgt.SelectedIndex].B;
			def();
		}
		
		private void combo_cvt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cvt_clr.R = clr_mtk[combo_cvt.SelectedIndex].R;
			cvt_clr.G = clr_mtk[combo_cvt.SelectedIndex].G;
			cvt_clr.B = clr_mtk[combo_cvt.SelectedIndex].B;
			
			def();
		}
		
		private void checkBox_msk_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
#pragma warning restore 1591
