/*
 * Defines five preview panels on ctr_base_pre, each turning its own sliders, checkboxes or curve
 * graph into the integer array msg.data under a tag set by msg.define (ICT, NIZ, NKT, RGB, TCV).
 * User input goes to a ctr_chg handler that calls the inherited pre_don, and each event_pre_don
 * override writes its panel's values into fixed slots of msg.data. event_def puts the controls
 * back to their start state and enables the mask checkbox from msk_flg. event_message_send assigns
 * msg to the main window's msg_data_set. The ICT panel builds a 256-entry table from brightness
 * and contrast, and the TCV panel copies a curve from its graph control and redraws that graph
 * when colors are pushed in from outside.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WindowsApplication4.photo_ctr;

namespace WindowsApplication4
{
	public class ctr_ict : ctr_base_pre
	{

		/// <summary>
		/// ctr_line_bar1 is the brightness slider and ctr_line_bar2 the contrast slider, as
		/// labelled in the constructor.
		/// </summary>
		private ctr_line_bar ctr_line_bar1;
		private ctr_line_bar	ctr_line_bar2;
		private System.Windows.Forms.CheckBox checkBox_msk;
		private System.ComponentModel.IContainer components;

		public ctr_ict(main_ctr_window main_ctr_window_dt)
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			// 外部のメソッドから呼び出した変数を定義
			//
			ctr_formObject = main_ctr_window_dt;
			msg.define("ICT");
			//
			//スライダーのイベント設定
			//
			ctr_line_bar1.trackBar1.Scroll+= new System.EventHandler(ctr_chg);//スライド処理中
			ctr_line_bar2.trackBar1.Scroll+= new System.EventHandler(ctr_chg);
			ctr_line_bar1.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);//スライド完了後
			ctr_line_bar2.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);
			//
			//値をセット
			//
			ctr_line_bar1.def_val_set("明るさ","-","+","",0,-255,255);
			ctr_line_bar2.def_val_set("コントラスト","-","+","",0,-127,127);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on Dispose(true), and base.Dispose runs on
			// both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.ctr_line_bar1 = new ctr_line_bar();
			this.ctr_line_bar2 = new ctr_line_bar();
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(216, 72);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(296, 72);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(136, 72);
			this.button3.Name = "button3";
			// 
			// ctr_line_bar1
			// 
			this.ctr_line_bar1.Location = new System.Drawing.Point(8, 8);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar1.TabIndex = 16;
			// 
			// ctr_line_bar2
			// 
			this.ctr_line_bar2.Location = new System.Drawing.Point(8, 40);
			this.ctr_line_bar2.Name = "ctr_line_bar2";
			this.ctr_line_bar2.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar2.TabIndex = 17;
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(8, 72);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 22;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// ctr_ict
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(378, 107);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.ctr_line_bar2);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_ict";
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar2, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.ResumeLayout(false);

		}
		#endregion
		//コントロールの値処理
		protected override void event_pre_don(){
			// Contrast is passed first and brightness second, the reverse of the bar numbering.
			// The table fills msg.data[0..255], so the raw slider values go right after it at 256
			// and 257.
			ict_data_make(ctr_line_bar2.trackBar1.Value,ctr_line_bar1.trackBar1.Value);
			msg.data[256] = ctr_line_bar1.trackBar1.Value;
			msg.data[257] = ctr_line_bar2.trackBar1.Value;
			// The flag is 1 only when the hidden checkbox is checked and the inherited msk_flg is
			// true, so a box left checked while msk_flg is false still sends 0.
			if (checkBox_msk.Checked && msk_flg){
				msg.data[258] = 1;
			}
			else{
				msg.data[258] = 0;
			}
		}
		//戻る時の初期化
		protected override void event_def(){
			//スライド値を初期化
			ctr_line_bar1.txtbar_cancel();
			ctr_line_bar2.txtbar_cancel();
			//マスク指定
			checkBox_msk.Enabled = msk_flg;
			// Unchecking here means every return starts with masking off, even when msk_flg
			// enables the box.
			checkBox_msk.Checked = false;
		}
		//スライダーを動かした時
		public void ctr_chg(object sender, System.EventArgs e){
			// Every slider event rebuilds the whole 256-entry table through the inherited pre_don.
			pre_don();
		}
		//Okボタンを押した時送るデータ
		protected override void event_message_send(){
			ctr_formObject.msg_data_set = msg;
		}
		//imageAdjustPlusの処理
		public void ict_data_make(int in_ctr,int in_i){
			// Fills msg.data[0..255]: a parabola for contrast on levels 0..127, mirrored with
			// flipped sign onto 128..255, then brightness added to all. Example with in_ctr = 50
			// and in_i = 0: level 0 gets (int)(-66.3) = -66 and level 255 gets 66.
			double x=0;
			double pare=0;
			double[] i_list=new double[2];
			double[] o_list=new double[2];
			//コントラスト
				i_list[0] = 127;
				o_list[0] = 0;
				i_list[1] = 255/4;
				o_list[1] = -in_ctr;
			// With i_list[1] = 255/4 = 63 (integer division), this is in_ctr / (127*127 - 63*63) =
			// in_ctr / 12160, so the curve passes through 0 at x = 127 and through -in_ctr at x = 63.
			double pare_b = (o_list[0]-o_list[1])/(i_list[0]*i_list[0]-i_list[1]*i_list[1]);
			// Constant term that makes the curve reach 0 at x = 127. At x = 0 the offset is about
			// -1.33 * in_ctr; for in_ctr = 127 that is about -168.
			double pare_i = o_list[0] - pare_b*i_list[0]*i_list[0];
			x = 0;
			for(;x<=127;x++){
				pare = pare_b*x*x+pare_i;
				// A positive offset is capped at 127 - x, so input level x plus its offset never
				// goes past 127 in the lower half. For in_ctr = -127 the raw value of 168 at x = 0
				// becomes 127.
				if ((pare>(127-x))&&(pare>0)){
					pare=(127-x);
				}
				// The cast truncates toward zero, so -66.3 becomes -66 and 0.9 becomes 0.
				msg.data[(int)x] = (int)pare;
			}
			x = 128;
			for(;x<=255;x++){
				// Mirror rule data[x] = -data[255 - x], so data[128] = -data[127] and data[255] =
				// -data[0]. It reads only entries 0..127, which the first loop has already filled.
				msg.data[(int)x] = 0-msg.data[255-(int)x];
			}
			//明るさ
			x = 0;
			for(;x<=255;x++){
				// Brightness shifts every entry by the same amount. With in_ctr = 50 and in_i =
				// 10, level 0 becomes -56 and level 255 becomes 76.
				msg.data[(int)x] += in_i;
			}
		}

        private void checkBox_msk_CheckedChanged(object sender, EventArgs e)
        {

        }
	}
	public class ctr_niz : ctr_base_pre
	{
		private ctr_line_bar ctr_line_bar1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public ctr_niz(main_ctr_window main_ctr_window_dt)
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			// 外部のメソッドから呼び出した変数を定義
			//
			ctr_formObject = main_ctr_window_dt;
			msg.define("NIZ");
			//
			//スライダーのイベント設定
			//
			ctr_line_bar1.trackBar1.Scroll+= new System.EventHandler(ctr_chg);//スライド処理中
			ctr_line_bar1.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);//スライド完了後
			//
			//値をセット
			//
			ctr_line_bar1.def_val_set("反映率","-","+","%",0,0,100);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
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
			this.radioButton1.Text = "カラ－";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(208, 40);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabIndex = 19;
			this.radioButton2.Text = "モノクロ";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 20;
			this.label1.Text = "ノイズ種類";
			// 
			// ctr_niz
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(378, 99);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_niz";
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.radioButton1, 0);
			this.Controls.SetChildIndex(this.radioButton2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);

		}
		#endregion
		//コントロールの値処理
		protected override void event_pre_don(){
			// data[0] is 0 for the color option (radioButton1, checked by default) and 1 for
			// monochrome. Only slider events are wired to ctr_chg, so a radio change alone shows
			// up in msg.data at the next pre_don.
			if (radioButton1.Checked){
				msg.data[0]=0;
			}
			else{
				msg.data[0]=1;
			}
			// data[1] is the percentage from the slider, 0..100 as set by def_val_set.
			msg.data[1] = ctr_line_bar1.trackBar1.Value;
		}
		//戻る時の初期化
		protected override void event_def(){
			//スライド値を初期化
			ctr_line_bar1.txtbar_cancel();
		}
		//スライダーを動かした時
		public void ctr_chg(object sender, System.EventArgs e){
			pre_don();
		}
		//Okボタンを押した時送るデータ
		protected override void event_message_send(){
			ctr_formObject.msg_data_set = msg;
		}
	}
	public class ctr_nkt : ctr_base_pre
	{
		private ctr_line_bar ctr_line_bar1;
		private System.ComponentModel.IContainer components;

		public ctr_nkt(main_ctr_window main_ctr_window_dt)
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			// 外部のメソッドから呼び出した変数を定義
			//
			ctr_formObject = main_ctr_window_dt;
			msg.define("NKT");
			//
			//スライダーのイベント設定
			//
			ctr_line_bar1.trackBar1.Scroll+= new System.EventHandler(ctr_chg);//スライド処理中
			ctr_line_bar1.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);//スライド完了後
			//
			//値をセット
			//
			ctr_line_bar1.def_val_set("基準値","-","+","",127,0,255);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.ctr_line_bar1 = new ctr_line_bar();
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
		//コントロールの値処理
		protected override void event_pre_don(){
			// Only data[0] is written: a single value 0..255 that starts at 127.
			msg.data[0] = ctr_line_bar1.trackBar1.Value;
		}
		//戻る時の初期化
		protected override void event_def(){
			//スライド値を初期化
			ctr_line_bar1.txtbar_cancel();
		}
		//スライダーを動かした時
		public void ctr_chg(object sender, System.EventArgs e){
			pre_don();
		}
		//Okボタンを押した時送るデータ
		protected override void event_message_send(){
			ctr_formObject.msg_data_set = msg;
		}
	}
	public class ctr_rgb : ctr_base_pre
	{
		public	ctr_line_bar	ctr_line_bar1;
		public	ctr_line_bar	ctr_line_bar2;
		public	ctr_line_bar	ctr_line_bar3;
		private System.Windows.Forms.CheckBox checkBox_msk;
		private System.ComponentModel.IContainer components;

		public ctr_rgb(main_ctr_window main_ctr_window_dt)
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			// 外部のメソッドから呼び出した変数を定義
			//
			ctr_formObject = main_ctr_window_dt;
			msg.define("RGB");
			//
			//スライダーのイベント設定
			//
			ctr_line_bar1.trackBar1.Scroll+= new System.EventHandler(ctr_chg);
			ctr_line_bar2.trackBar1.Scroll+= new System.EventHandler(ctr_chg);
			ctr_line_bar3.trackBar1.Scroll+= new System.EventHandler(ctr_chg);
			ctr_line_bar1.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);
			ctr_line_bar2.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);
			ctr_line_bar3.trackBar1.ValueChanged+= new System.EventHandler(ctr_chg);
			//
			//値をセット
			//
			ctr_line_bar1.def_val_set("R","-","+","",0,-255,255);
			ctr_line_bar2.def_val_set("G","-","+","",0,-255,255);
			ctr_line_bar3.def_val_set("B","-","+","",0,-255,255);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.ctr_line_bar1 = new ctr_line_bar();
			this.ctr_line_bar2 = new ctr_line_bar();
			this.ctr_line_bar3 = new ctr_line_bar();
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(224, 104);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(304, 104);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(72, 24);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(144, 104);
			this.button3.Name = "button3";
			// 
			// ctr_line_bar1
			// 
			this.ctr_line_bar1.Location = new System.Drawing.Point(8, 8);
			this.ctr_line_bar1.Name = "ctr_line_bar1";
			this.ctr_line_bar1.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar1.TabIndex = 17;
			// 
			// ctr_line_bar2
			// 
			this.ctr_line_bar2.Location = new System.Drawing.Point(8, 40);
			this.ctr_line_bar2.Name = "ctr_line_bar2";
			this.ctr_line_bar2.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar2.TabIndex = 17;
			// 
			// ctr_line_bar3
			// 
			this.ctr_line_bar3.Location = new System.Drawing.Point(8, 72);
			this.ctr_line_bar3.Name = "ctr_line_bar3";
			this.ctr_line_bar3.Size = new System.Drawing.Size(368, 24);
			this.ctr_line_bar3.TabIndex = 16;
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(8, 104);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 25;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// ctr_rgb
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(378, 131);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.ctr_line_bar3);
			this.Controls.Add(this.ctr_line_bar2);
			this.Controls.Add(this.ctr_line_bar1);
			this.Name = "ctr_rgb";
			this.Text = "RGB";
			this.Controls.SetChildIndex(this.ctr_line_bar1, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar2, 0);
			this.Controls.SetChildIndex(this.ctr_line_bar3, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.ResumeLayout(false);

		}
		#endregion
		//コントロールの値処理
		protected override void event_pre_don(){
			// The clr instance only stages the values. msg.data[0..2] get R, G and B, each
			// -255..255, and data[3] gets the mask flag under the same rule as the ICT panel.
			clr msg_clr = new clr();
			msg_clr.R = ctr_line_bar1.trackBar1.Value;
			msg_clr.G = ctr_line_bar2.trackBar1.Value;
			msg_clr.B = ctr_line_bar3.trackBar1.Value;
			msg.data[0] = msg_clr.R;
			msg.data[1] = msg_clr.G;
			msg.data[2] = msg_clr.B;
			if (checkBox_msk.Checked && msk_flg){
				msg.data[3] = 1;
			}
			else{
				msg.data[3] = 0;
			}
		}
		//戻る時の初期化
		protected override void event_def(){
			//スライド値を初期化
			ctr_line_bar1.txtbar_cancel();
			ctr_line_bar2.txtbar_cancel();
			ctr_line_bar3.txtbar_cancel();
			//マスク指定
			checkBox_msk.Enabled = msk_flg;
			checkBox_msk.Checked = false;
		}
		//スライダーを動かした時
		public void ctr_chg(object sender, System.EventArgs e){
			pre_don();
		}
		//Okボタンを押した時送るデータ
		protected override void event_message_send(){
			ctr_formObject.msg_data_set = msg;
		}

        private void checkBox_msk_CheckedChanged(object sender, EventArgs e)
        {

        }
	}
	public class ctr_tcv : ctr_base_pre
	{
		public	WindowsApplication4.photo_ctr.photo_dsp_grph_tcv	photo_dsp_grph_tcv1;
		/// <summary>
		/// Index order follows Items: 0 RGB, 1 R, 2 G, 3 B. The index is sent at data[256] and used
		/// as the graph's clr_dsp_mode.
		/// </summary>
		public	System.Windows.Forms.ComboBox comboRGB;
		private System.Windows.Forms.CheckBox check_ss;
		public System.Windows.Forms.CheckBox checkBox_msk;
		private System.Windows.Forms.CheckBox check_uo_dsp;
		private System.ComponentModel.IContainer components;

		public ctr_tcv(main_ctr_window main_ctr_window_dt)
		{
			//
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			// 外部のメソッドから呼び出した変数を定義
			//
			ctr_formObject = main_ctr_window_dt;
			msg.define("TCV");
			//
			//picture Boxのイベント設定
			//
			photo_dsp_grph_tcv1.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(ctr_chg);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.photo_dsp_grph_tcv1 = new WindowsApplication4.photo_ctr.photo_dsp_grph_tcv();
			this.comboRGB = new System.Windows.Forms.ComboBox();
			this.check_ss = new System.Windows.Forms.CheckBox();
			this.checkBox_msk = new System.Windows.Forms.CheckBox();
			this.check_uo_dsp = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(144, 352);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(224, 352);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(64, 352);
			this.button3.Name = "button3";
			// 
			// photo_dsp_grph_tcv1
			// 
			this.photo_dsp_grph_tcv1.BackColor = System.Drawing.Color.White;
			this.photo_dsp_grph_tcv1.Location = new System.Drawing.Point(8, 40);
			this.photo_dsp_grph_tcv1.Name = "photo_dsp_grph_tcv1";
			this.photo_dsp_grph_tcv1.Size = new System.Drawing.Size(296, 304);
			this.photo_dsp_grph_tcv1.TabIndex = 16;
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
			this.comboRGB.Size = new System.Drawing.Size(112, 20);
			this.comboRGB.TabIndex = 17;
			this.comboRGB.SelectedIndexChanged += new System.EventHandler(this.comboRGB_SelectedIndexChanged);
			// 
			// check_ss
			// 
			this.check_ss.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.check_ss.Location = new System.Drawing.Point(128, 16);
			this.check_ss.Name = "check_ss";
			this.check_ss.Size = new System.Drawing.Size(80, 16);
			this.check_ss.TabIndex = 19;
			this.check_ss.Text = "詳細情報";
			this.check_ss.CheckedChanged += new System.EventHandler(this.check_ss_CheckedChanged);
			// 
			// checkBox_msk
			// 
			this.checkBox_msk.Location = new System.Drawing.Point(8, 352);
			this.checkBox_msk.Name = "checkBox_msk";
			this.checkBox_msk.Size = new System.Drawing.Size(56, 24);
			this.checkBox_msk.TabIndex = 25;
			this.checkBox_msk.Text = "マスク";
			this.checkBox_msk.Visible = false;
			this.checkBox_msk.CheckedChanged += new System.EventHandler(this.checkBox_msk_CheckedChanged);
			// 
			// check_uo_dsp
			// 
			this.check_uo_dsp.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.check_uo_dsp.Location = new System.Drawing.Point(200, 16);
			this.check_uo_dsp.Name = "check_uo_dsp";
			this.check_uo_dsp.Size = new System.Drawing.Size(128, 16);
			this.check_uo_dsp.TabIndex = 26;
			this.check_uo_dsp.Text = "Under Over 色表示";
			this.check_uo_dsp.CheckStateChanged += new System.EventHandler(this.check_uo_dsp_CheckStateChanged);
			// 
			// ctr_tcv
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(314, 384);
			this.Controls.Add(this.check_uo_dsp);
			this.Controls.Add(this.checkBox_msk);
			this.Controls.Add(this.check_ss);
			this.Controls.Add(this.comboRGB);
			this.Controls.Add(this.photo_dsp_grph_tcv1);
			this.Name = "ctr_tcv";
			this.Text = "tcv";
			this.Controls.SetChildIndex(this.photo_dsp_grph_tcv1, 0);
			this.Controls.SetChildIndex(this.comboRGB, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.check_ss, 0);
			this.Controls.SetChildIndex(this.checkBox_msk, 0);
			this.Controls.SetChildIndex(this.check_uo_dsp, 0);
			this.ResumeLayout(false);

		}
		#endregion
		//メインフォームから開いた時
		protected override void event_win_open(){
			//詳細表示モードリセット
			check_ss.CheckState = System.Windows.Forms.CheckState.Unchecked;
            // Setting these check states and SelectedIndex raises their change handlers whenever
            // the value actually changes, so reopening the panel can trigger a redraw, pre_don and
            // def.
            check_uo_dsp.CheckState = System.Windows.Forms.CheckState.Unchecked;
			//グラフ表示モードリセット
			comboRGB.SelectedIndex = 0;
		}
		//TCVをR,G,Bポイント値で操作時の初期化
		public void ms_clr_set(clr in_ms_clr){
			// The point color is always stored, but the graph redraws only while this panel is
			// visible and msg.type is "pre".
			photo_dsp_grph_tcv1.clr_ms = in_ms_clr;
			if(msg.type=="pre"&&(this.Visible)){
				photo_dsp_grph_tcv1.dsp_photo();
			}
		}
		//コントロールの値処理
		protected override void event_pre_don(){
			// The copy count is one less than tcv_line's length, starting at index 0. Fixed slots
			// follow: 256 for the channel, 257 for the mask and 258 for under/over display.
			Array.Copy(photo_dsp_grph_tcv1.tcv_line,msg.data,photo_dsp_grph_tcv1.tcv_line.Length-1);
			msg.data[256] = comboRGB.SelectedIndex;
			if (checkBox_msk.Checked && msk_flg){
				msg.data[257] = 1;
			}
			else{
				msg.data[257] = 0;
			}
			if (check_uo_dsp.Checked){
				msg.data[258] = 1;
			}
			else{
				msg.data[258] = 0;
			}
		}
		//save_on処理
		protected override void event_don(){
			// Sets the under/over flag at 258 back to 0 and leaves the curve and the other slots
			// unchanged.
			msg.data[258] = 0;
		}
		//戻る時の初期化
		protected override void event_def(){
			//グラフ表示モードリセット
			photo_dsp_grph_tcv1.clr_dsp_mode = comboRGB.SelectedIndex;
			// The graph takes its channel mode from the combo before define_photo reinitialises
			// it.
			photo_dsp_grph_tcv1.define_photo();
			//マスク指定
			checkBox_msk.Enabled = msk_flg;
			checkBox_msk.Checked = false;
		}
		//選択RGB値に変更
		private void comboRGB_SelectedIndexChanged(object sender, System.EventArgs e){
			// Every channel change goes through the inherited def, so the graph is reset for the
			// new channel.
			def();
		}
		//設定カラーリストをセット
		public void clr_list_set(clr[] in_cvt_clr){
			// Exactly ten colors are copied. Array.Copy throws ArgumentException if in_cvt_clr or
			// clr_list holds fewer than ten.
			Array.Copy(in_cvt_clr,0,photo_dsp_grph_tcv1.clr_list,0,10);
			if(msg.type=="pre"&&(this.Visible)){
				photo_dsp_grph_tcv1.dsp_photo();
			}
		}
		//詳細表示モードにするか
		private void check_ss_CheckedChanged(object sender, System.EventArgs e){
			// Only Checked turns ss_mode on, and Indeterminate counts as off. The graph redraws on
			// every change.
			if(check_ss.CheckState==System.Windows.Forms.CheckState.Checked){
				photo_dsp_grph_tcv1.ss_mode = true;
			}
			else{
				photo_dsp_grph_tcv1.ss_mode = false;
			}
			photo_dsp_grph_tcv1.dsp_photo();
		}

		private void check_uo_dsp_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Rebuilds msg at once so data[258] follows the checkbox.
			pre_don();
		}

		private void ctr_chg(object sender, System.Windows.Forms.MouseEventArgs e){
			// Releasing the mouse on the graph's picture box sends the current curve through
			// pre_don.
			pre_don();
		}
		//Okボタンを押した時送るデータ
		protected override void event_message_send(){
			// Assigns this panel's msg, with its tag and data slots, to the main window's
			// msg_data_set.
			ctr_formObject.msg_data_set = msg;
		}

        private void checkBox_msk_CheckedChanged(object sender, EventArgs e)
        {

        }
	}
}
