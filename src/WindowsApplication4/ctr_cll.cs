/*
 * A WinForms panel keeps a ten-slot color table and shows each slot in a photo_clr strip next to a
 * radio button labelled 0 to 9. Clicking a strip checks its radio button, and sel_clr_col reads
 * which button is checked to choose the slot that later edits use. Colors come in through
 * clr_list_set(clr[]) and cvt_clr_set, and the parameterless clr_list_set pushes them into the
 * strips. Changes go out by putting the slot index and R, G, B into msg.data and calling
 * message_send, whose override hands msg to the owning main_ctr_window.
 */
namespace WindowsApplication4 {
	using System;
	using System.Windows.Forms;


	public class ctr_cll: ctr_base_set {
		public clr cvt_clr;
		/// <summary>
		/// Slot i pairs with photo_clrI and radioButtonI, so the index from sel_clr_col addresses
		/// this array directly.
		/// </summary>
		public clr[] clr_list = new clr[10];
		private photo_clr photo_clr1;
		private photo_clr photo_clr2;
		private photo_clr photo_clr3;
		private photo_clr photo_clr4;
		private photo_clr photo_clr5;
		private photo_clr photo_clr6;
		private photo_clr photo_clr7;
		private photo_clr photo_clr8;
		private photo_clr photo_clr9;
		private photo_clr photo_clr0;

		private System.Windows.Forms.RadioButton radioButton0;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.RadioButton radioButton6;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.RadioButton radioButton8;
		private System.Windows.Forms.RadioButton radioButton9;
		private System.Windows.Forms.Button button4;
		private System.ComponentModel.IContainer components;

		public ctr_cll(main_ctr_window main_ctr_window_dt) {
			InitializeComponent();

			ctr_formObject = main_ctr_window_dt;
			msg.define("CLL");
			// Slot 0 is selected at startup, so edits target index 0 until the user picks another
			// row.
			radioButton0.Checked = true;
		}
		/// <summary> 
		/// 使用中のすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないようにしてください。
		/// </summary>
		private void InitializeComponent() {
			this.photo_clr1 = new photo_clr();
			this.photo_clr2 = new photo_clr();
			this.photo_clr3 = new photo_clr();
			this.photo_clr4 = new photo_clr();
			this.photo_clr5 = new photo_clr();
			this.photo_clr6 = new photo_clr();
			this.photo_clr7 = new photo_clr();
			this.photo_clr8 = new photo_clr();
			this.photo_clr9 = new photo_clr();
			this.photo_clr0 = new photo_clr();
			this.radioButton0 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.radioButton9 = new System.Windows.Forms.RadioButton();
			this.button4 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(120, 256);
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button2.Location = new System.Drawing.Point(320, 256);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(120, 23);
			this.button2.Text = "マウス選択色から設定";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(40, 256);
			this.button3.Name = "button3";
			// 
			// photo_clr1
			// 
			this.photo_clr1.BackColor = System.Drawing.Color.White;
			this.photo_clr1.Location = new System.Drawing.Point(40, 32);
			this.photo_clr1.Name = "photo_clr1";
			this.photo_clr1.Size = new System.Drawing.Size(400, 24);
			this.photo_clr1.TabIndex = 16;
			this.photo_clr1.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr2
			// 
			this.photo_clr2.BackColor = System.Drawing.Color.White;
			this.photo_clr2.Location = new System.Drawing.Point(40, 56);
			this.photo_clr2.Name = "photo_clr2";
			this.photo_clr2.Size = new System.Drawing.Size(400, 24);
			this.photo_clr2.TabIndex = 33;
			this.photo_clr2.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr3
			// 
			this.photo_clr3.BackColor = System.Drawing.Color.White;
			this.photo_clr3.Location = new System.Drawing.Point(40, 80);
			this.photo_clr3.Name = "photo_clr3";
			this.photo_clr3.Size = new System.Drawing.Size(400, 24);
			this.photo_clr3.TabIndex = 35;
			this.photo_clr3.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr4
			// 
			this.photo_clr4.BackColor = System.Drawing.Color.White;
			this.photo_clr4.Location = new System.Drawing.Point(40, 104);
			this.photo_clr4.Name = "photo_clr4";
			this.photo_clr4.Size = new System.Drawing.Size(400, 24);
			this.photo_clr4.TabIndex = 37;
			this.photo_clr4.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr5
			// 
			this.photo_clr5.BackColor = System.Drawing.Color.White;
			this.photo_clr5.Location = new System.Drawing.Point(40, 128);
			this.photo_clr5.Name = "photo_clr5";
			this.photo_clr5.Size = new System.Drawing.Size(400, 24);
			this.photo_clr5.TabIndex = 39;
			this.photo_clr5.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr6
			// 
			this.photo_clr6.BackColor = System.Drawing.Color.White;
			this.photo_clr6.Location = new System.Drawing.Point(40, 152);
			this.photo_clr6.Name = "photo_clr6";
			this.photo_clr6.Size = new System.Drawing.Size(400, 24);
			this.photo_clr6.TabIndex = 41;
			this.photo_clr6.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr7
			// 
			this.photo_clr7.BackColor = System.Drawing.Color.White;
			this.photo_clr7.Location = new System.Drawing.Point(40, 176);
			this.photo_clr7.Name = "photo_clr7";
			this.photo_clr7.Size = new System.Drawing.Size(400, 24);
			this.photo_clr7.TabIndex = 43;
			this.photo_clr7.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr8
			// 
			this.photo_clr8.BackColor = System.Drawing.Color.White;
			this.photo_clr8.Location = new System.Drawing.Point(40, 200);
			this.photo_clr8.Name = "photo_clr8";
			this.photo_clr8.Size = new System.Drawing.Size(400, 24);
			this.photo_clr8.TabIndex = 45;
			this.photo_clr8.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr9
			// 
			this.photo_clr9.BackColor = System.Drawing.Color.White;
			this.photo_clr9.Location = new System.Drawing.Point(40, 224);
			this.photo_clr9.Name = "photo_clr9";
			this.photo_clr9.Size = new System.Drawing.Size(400, 24);
			this.photo_clr9.TabIndex = 47;
			this.photo_clr9.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// photo_clr0
			// 
			this.photo_clr0.BackColor = System.Drawing.Color.White;
			this.photo_clr0.Location = new System.Drawing.Point(40, 8);
			this.photo_clr0.Name = "photo_clr0";
			this.photo_clr0.Size = new System.Drawing.Size(400, 24);
			this.photo_clr0.TabIndex = 49;
			this.photo_clr0.Click += new System.EventHandler(this.photo_clr5_Click);
			// 
			// radioButton0
			// 
			this.radioButton0.Location = new System.Drawing.Point(8, 8);
			this.radioButton0.Name = "radioButton0";
			this.radioButton0.Size = new System.Drawing.Size(432, 24);
			this.radioButton0.TabIndex = 61;
			this.radioButton0.Text = "0";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(8, 32);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(432, 24);
			this.radioButton1.TabIndex = 62;
			this.radioButton1.Text = "1";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 56);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(432, 24);
			this.radioButton2.TabIndex = 63;
			this.radioButton2.Text = "2";
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(8, 80);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(432, 24);
			this.radioButton3.TabIndex = 64;
			this.radioButton3.Text = "3";
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(8, 104);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(432, 24);
			this.radioButton4.TabIndex = 65;
			this.radioButton4.Text = "4";
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(8, 128);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(432, 24);
			this.radioButton5.TabIndex = 66;
			this.radioButton5.Text = "5";
			// 
			// radioButton6
			// 
			this.radioButton6.Location = new System.Drawing.Point(8, 152);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(432, 24);
			this.radioButton6.TabIndex = 67;
			this.radioButton6.Text = "6";
			// 
			// radioButton7
			// 
			this.radioButton7.Location = new System.Drawing.Point(8, 176);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(432, 24);
			this.radioButton7.TabIndex = 68;
			this.radioButton7.Text = "7";
			// 
			// radioButton8
			// 
			this.radioButton8.Location = new System.Drawing.Point(8, 200);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(432, 24);
			this.radioButton8.TabIndex = 69;
			this.radioButton8.Text = "8";
			// 
			// radioButton9
			// 
			this.radioButton9.Location = new System.Drawing.Point(8, 224);
			this.radioButton9.Name = "radioButton9";
			this.radioButton9.Size = new System.Drawing.Size(432, 24);
			this.radioButton9.TabIndex = 70;
			this.radioButton9.Text = "9";
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button4.Location = new System.Drawing.Point(200, 256);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(112, 23);
			this.button4.TabIndex = 71;
			this.button4.Text = "マウス選択色に設定";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// ctr_cll
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(450, 283);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.photo_clr0);
			this.Controls.Add(this.photo_clr9);
			this.Controls.Add(this.photo_clr8);
			this.Controls.Add(this.photo_clr7);
			this.Controls.Add(this.photo_clr6);
			this.Controls.Add(this.photo_clr5);
			this.Controls.Add(this.photo_clr4);
			this.Controls.Add(this.photo_clr3);
			this.Controls.Add(this.photo_clr2);
			this.Controls.Add(this.photo_clr1);
			this.Controls.Add(this.radioButton0);
			this.Controls.Add(this.radioButton9);
			this.Controls.Add(this.radioButton8);
			this.Controls.Add(this.radioButton7);
			this.Controls.Add(this.radioButton6);
			this.Controls.Add(this.radioButton5);
			this.Controls.Add(this.radioButton4);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Name = "ctr_cll";
			this.Controls.SetChildIndex(this.radioButton1, 0);
			this.Controls.SetChildIndex(this.radioButton2, 0);
			this.Controls.SetChildIndex(this.radioButton3, 0);
			this.Controls.SetChildIndex(this.radioButton4, 0);
			this.Controls.SetChildIndex(this.radioButton5, 0);
			this.Controls.SetChildIndex(this.radioButton6, 0);
			this.Controls.SetChildIndex(this.radioButton7, 0);
			this.Controls.SetChildIndex(this.radioButton8, 0);
			this.Controls.SetChildIndex(this.radioButton9, 0);
			this.Controls.SetChildIndex(this.radioButton0, 0);
			this.Controls.SetChildIndex(this.photo_clr1, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.photo_clr2, 0);
			this.Controls.SetChildIndex(this.photo_clr3, 0);
			this.Controls.SetChildIndex(this.photo_clr4, 0);
			this.Controls.SetChildIndex(this.photo_clr5, 0);
			this.Controls.SetChildIndex(this.photo_clr6, 0);
			this.Controls.SetChildIndex(this.photo_clr7, 0);
			this.Controls.SetChildIndex(this.photo_clr8, 0);
			this.Controls.SetChildIndex(this.photo_clr9, 0);
			this.Controls.SetChildIndex(this.photo_clr0, 0);
			this.Controls.SetChildIndex(this.button4, 0);
			this.ResumeLayout(false);
		}
		#endregion


		protected override void event_def() {
			clr_list_set();
		}
		protected void clr_list_set() {
			photo_clr0.set_clr_dt(clr_list[0]);
			photo_clr1.set_clr_dt(clr_list[1]);
			photo_clr2.set_clr_dt(clr_list[2]);
			photo_clr3.set_clr_dt(clr_list[3]);
			photo_clr4.set_clr_dt(clr_list[4]);
			photo_clr5.set_clr_dt(clr_list[5]);
			photo_clr6.set_clr_dt(clr_list[6]);
			photo_clr7.set_clr_dt(clr_list[7]);
			photo_clr8.set_clr_dt(clr_list[8]);
			photo_clr9.set_clr_dt(clr_list[9]);
		}


		public void cvt_clr_set(clr in_cvt_clr) {
			cvt_clr = in_cvt_clr;
		}
		public void clr_list_set(clr[] in_cvt_clr) {
			// Copies exactly ten entries into the existing array rather than replacing it; a
			// source shorter than ten makes Array.Copy throw ArgumentException.
			Array.Copy(in_cvt_clr, 0, clr_list, 0, 10);
		}
		protected override void can() {
			// Writes R = G = B = -10 and RGB = -1 into the selected slot, reports that slot and
			// those channels as a "set" message, then calls def().
			clr clr_pk = default(clr);
			clr_pk.R = -10;
			clr_pk.G = -10;
			clr_pk.B = -10;
			clr_pk.RGB = -1;


			clr_list[sel_clr_col()] = clr_pk;

			msg.data[0] = sel_clr_col();
			msg.data[1] = clr_pk.R;
			msg.data[2] = clr_pk.G;
			msg.data[3] = clr_pk.B;
			msg.type = "set";
			message_send();
			def();
		}
		protected override void event_don() {
			// Stores the pending cvt_clr in the selected slot, puts the slot and its channels in
			// msg.data, and refreshes every strip.
			clr_list[sel_clr_col()] = cvt_clr;
			msg.data[0] = sel_clr_col();
			msg.data[1] = cvt_clr.R;
			msg.data[2] = cvt_clr.G;
			msg.data[3] = cvt_clr.B;

			clr_list_set();
		}
		/// <summary>
		/// Each button is tested in order and a later match overwrites an earlier one; with no
		/// button checked the result stays 0. For example, with radioButton7 checked it returns 7.
		/// </summary>
		private int sel_clr_col() {
			int index = 0;

			if(radioButton0.Checked == true) {
				index = 0;
			}
			if(radioButton1.Checked == true) {
				index = 1;
			}
			if(radioButton2.Checked == true) {
				index = 2;
			}
			if(radioButton3.Checked == true) {
				index = 3;
			}
			if(radioButton4.Checked == true) {
				index = 4;
			}
			if(radioButton5.Checked == true) {
				index = 5;
			}
			if(radioButton6.Checked == true) {
				index = 6;
			}
			if(radioButton7.Checked == true) {
				index = 7;
			}
			if(radioButton8.Checked == true) {
				index = 8;
			}
			if(radioButton9.Checked == true) {
				index = 9;
			}
			return index;
		}


		protected override void event_message_send() {
			// Passes the shared msg object itself to the owner, not a separate message per call.
			ctr_formObject.msg_data_set = msg;
		}
		private void photo_clr5_Click(object sender, System.EventArgs e) {
			// Every strip's Click is wired here, and the row is found by control Name. Renaming a
			// strip breaks its mapping, and an unknown name changes nothing. For example, clicking
			// photo_clr3 checks radioButton3.
			string senderName = ((photo_clr)sender).Name;

			switch(senderName)
			{
				case "photo_clr0":
				{
					radioButton0.Checked = true;
					break;
				}
				case "photo_clr1":
				{
					radioButton1.Checked = true;
					break;
				}
				case "photo_clr2":
				{
					radioButton2.Checked = true;
					break;
				}
				case "photo_clr3":
				{
					radioButton3.Checked = true;
					break;
				}
				case "photo_clr4":
				{
					radioButton4.Checked = true;
					break;
				}
				case "photo_clr5":
				{
					radioButton5.Checked = true;
					break;
				}
				case "photo_clr6":
				{
					radioButton6.Checked = true;
					break;
				}
				case "photo_clr7":
				{
					radioButton7.Checked = true;
					break;
				}
				case "photo_clr8":
				{
					radioButton8.Checked = true;
					break;
				}
				case "photo_clr9":
				{
					radioButton9.Checked = true;
					break;
				}
				default:
				{
					break;
				}
			}
			return;
		}

		private void button4_Click(object sender, System.EventArgs e) {
			msg.type = "set";
			// data[0] carries 100 instead of a slot index, and data[1..3] carry the selected
			// slot's channels.
			msg.data[0] = 100;
			msg.data[1] = clr_list[sel_clr_col()].R;
			msg.data[2] = clr_list[sel_clr_col()].G;
			msg.data[3] = clr_list[sel_clr_col()].B;
			message_send();
		}

	}
}
