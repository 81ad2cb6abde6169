/*
 * Resize dialog. wh_dt_set stores the current image size and pre_wh_dt_set stores the preview
 * size. event_def resets the width and height boxes to the current size, and btn_pre copies the
 * preview size into them. event_don sends the interpolation index, width and height in
 * msg.data[0..2].
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//拡大・縮小コントロール
	public class ctr_wz : ctr_base_don
	{
		private Label label1;
		private Label label2;
		private Label label_w;
		private Label label_h;
		private Label label_mode;
		private ComboBox comboWZ;
		private NumericUpDown numericUpDown_w;
		private NumericUpDown numericUpDown_h;
		private Button btn_pre;
		private System.ComponentModel.IContainer components;

		public int mst_w;
		public int mst_h;
		public int pre_w;
		public int pre_h;

		public ctr_wz(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			// 送信データの定義
			msg.define("WZ");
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_w = new System.Windows.Forms.Label();
			this.label_h = new System.Windows.Forms.Label();
			this.label_mode = new System.Windows.Forms.Label();
			this.comboWZ = new System.Windows.Forms.ComboBox();
			this.numericUpDown_w = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_h = new System.Windows.Forms.NumericUpDown();
			this.btn_pre = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_h)).BeginInit();
			this.SuspendLayout();
			//
			// button1
			//
			this.button1.Location = new System.Drawing.Point(168, 120);
			this.button1.Name = "button1";
			//
			// button2
			//
			this.button2.Location = new System.Drawing.Point(248, 120);
			this.button2.Name = "button2";
			//
			// button3
			//
			this.button3.Location = new System.Drawing.Point(88, 120);
			this.button3.Name = "button3";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.Text = "幅    (pixel)";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.Text = "高さ  (pixel)";
			//
			// label_w
			//
			this.label_w.Location = new System.Drawing.Point(88, 16);
			this.label_w.Name = "label_w";
			this.label_w.Size = new System.Drawing.Size(72, 16);
			this.label_w.Text = "-";
			this.label_w.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label_h
			//
			this.label_h.Location = new System.Drawing.Point(88, 48);
			this.label_h.Name = "label_h";
			this.label_h.Size = new System.Drawing.Size(72, 16);
			this.label_h.Text = "-";
			this.label_h.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// numericUpDown_w
			//
			this.numericUpDown_w.Location = new System.Drawing.Point(176, 14);
			this.numericUpDown_w.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_w.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_w.Name = "numericUpDown_w";
			this.numericUpDown_w.Size = new System.Drawing.Size(72, 19);
			this.numericUpDown_w.TabIndex = 1;
			this.numericUpDown_w.Value = new decimal(new int[] {1, 0, 0, 0});
			//
			// numericUpDown_h
			//
			this.numericUpDown_h.Location = new System.Drawing.Point(176, 46);
			this.numericUpDown_h.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_h.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_h.Name = "numericUpDown_h";
			this.numericUpDown_h.Size = new System.Drawing.Size(72, 19);
			this.numericUpDown_h.TabIndex = 2;
			this.numericUpDown_h.Value = new decimal(new int[] {1, 0, 0, 0});
			//
			// btn_pre
			//
			this.btn_pre.Location = new System.Drawing.Point(256, 28);
			this.btn_pre.Name = "btn_pre";
			this.btn_pre.Size = new System.Drawing.Size(64, 24);
			this.btn_pre.TabIndex = 3;
			this.btn_pre.Text = "表示サイズ";
			this.btn_pre.Click += new System.EventHandler(this.btn_pre_Click);
			//
			// label_mode
			//
			this.label_mode.Location = new System.Drawing.Point(8, 84);
			this.label_mode.Name = "label_mode";
			this.label_mode.Size = new System.Drawing.Size(80, 16);
			this.label_mode.Text = "補間方法";
			//
			// comboWZ
			//
			this.comboWZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboWZ.Items.AddRange(new object[] {
			"最近傍補間",
			"高品質双三次補間",
			"高品質双一次補間",
			"高品質",
			"低品質",
			"双三次補間",
			"双一次補間"});
			this.comboWZ.Location = new System.Drawing.Point(88, 82);
			this.comboWZ.Name = "comboWZ";
			this.comboWZ.Size = new System.Drawing.Size(160, 20);
			this.comboWZ.TabIndex = 4;
			//
			// ctr_wz
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(330, 152);
			this.Controls.Add(this.comboWZ);
			this.Controls.Add(this.label_mode);
			this.Controls.Add(this.btn_pre);
			this.Controls.Add(this.numericUpDown_h);
			this.Controls.Add(this.numericUpDown_w);
			this.Controls.Add(this.label_h);
			this.Controls.Add(this.label_w);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "ctr_wz";
			this.button1.Visible = false;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_h)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		//サイズ情報を受け取る
		public void wh_dt_set(int in_mst_w, int in_mst_h)
		{
			mst_w = in_mst_w;
			mst_h = in_mst_h;
			// The labels are refreshed here only while msg.type is "pre" and the window is
			// visible. event_def refreshes them otherwise.
			if (msg.type == "pre" && this.Visible == true)
			{
				label_w.Text = "w:" + mst_w;
				label_h.Text = "h:" + mst_h;
			}
		}
		//プレビュ－表示サイズを受け取る
		public void pre_wh_dt_set(int in_pre_w, int in_pre_h)
		{
			pre_w = in_pre_w;
			pre_h = in_pre_h;
		}
		//プレビュ－表示サイズを選択
		private void btn_pre_Click(object sender, EventArgs e)
		{
			// pre_w and pre_h must lie in 1..10000, the boxes' range, because setting Value
			// outside it throws.
			numericUpDown_w.Value = pre_w;
			numericUpDown_h.Value = pre_h;
		}
		//値を設定して返す
		protected override void event_don()
		{
			msg.data[0] = comboWZ.SelectedIndex;	//補間方法
			msg.data[1] = (int)numericUpDown_w.Value;	//変化後の幅
			msg.data[2] = (int)numericUpDown_h.Value;	//変化後の高さ
		}
		//現在のサイズに戻す
		protected override void event_def()
		{
			label_w.Text = "w:" + mst_w;
			label_h.Text = "h:" + mst_h;
			// mst_w and mst_h must also lie in 1..10000. Before wh_dt_set is called they are 0.
			numericUpDown_w.Value = mst_w;
			numericUpDown_h.Value = mst_h;
			// Selects the first method when none is selected yet, so data[0] is not sent as -1.
			if (comboWZ.SelectedIndex < 0) comboWZ.SelectedIndex = 0;
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
