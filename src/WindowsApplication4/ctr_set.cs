/*
 * Settings window generated from the set_name table. Each row is "index,label,min,max": a max of 1
 * produces a CheckBox, and any other max produces a label plus a NumericUpDown limited to
 * min..max. set_no maps each row to its slot in the 20-entry set_dt. event_def loads the controls
 * from set_dt, and event_don sends all 20 values with the shown ones replaced.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//パフォーマンス設定
	public class ctr_set : ctr_base_set
	{
		//set.ini 設定内容（メイン画面の配列）
		public int[] set_dt = new int[20];
		//項目:番号,名称,最小,最大（最大1はチェックボックス）
		private string[] set_name = {
			"0,起動時に画面を最大化,0,1",
			"2,画像を開いた時にウインドウに合わせる,0,1",
			"11,起動時に履歴を開く,0,1",
			"13,起動時にカラーパレットを開く,0,1",
			"1,スポイト取得範囲 (pixel),1,100",
			"14,プレビュ－処理単位 (pixel),100,1000000",
			"15,保存画質 (%),0,100",
			"16,マスク表示透過率 (%),0,100",
			"4,選択ペン色 R,0,255",
			"5,選択ペン色 G,0,255",
			"6,選択ペン色 B,0,255",
			"7,背景色 R,0,255",
			"8,背景色 G,0,255",
			"9,背景色 B,0,255",
			"17,マスク境界色 R,0,255",
			"18,マスク境界色 G,0,255",
			"19,マスク境界色 B,0,255"};
		/// <summary>
		/// Slot in set_dt for each row of set_name. For example, row 4 maps to slot 1.
		/// </summary>
		private int[] set_no;
		private Control[] set_ctr;
		private System.ComponentModel.IContainer components;

		public ctr_set(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("SET");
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
			set_no = new int[set_name.Length];
			set_ctr = new Control[set_name.Length];
			this.SuspendLayout();
			for (int i = 0; i < set_name.Length; i++)
			{
				string[] wk = set_name[i].Split(',');
				set_no[i] = int.Parse(wk[0]);
				if (wk[3] == "1")
				{
					CheckBox chk = new CheckBox();
					chk.Text = wk[1];
					chk.Size = new System.Drawing.Size(300, 20);
					set_ctr[i] = chk;
				}
				else
				{
					Label lbl = new Label();
					lbl.Text = wk[1];
					lbl.Location = new System.Drawing.Point(8, 10 + i * 22);
					lbl.Size = new System.Drawing.Size(200, 20);
					this.Controls.Add(lbl);
					NumericUpDown num = new NumericUpDown();
					num.Minimum = int.Parse(wk[2]);
					num.Maximum = int.Parse(wk[3]);
					num.Size = new System.Drawing.Size(96, 20);
					num.Left = 208;
					set_ctr[i] = num;
				}
				set_ctr[i].Name = "set_" + wk[0];
				set_ctr[i].Top = 8 + i * 22;
				if (set_ctr[i].Left == 0) set_ctr[i].Left = 8;
				this.Controls.Add(set_ctr[i]);
			}
			this.button1.Location = new System.Drawing.Point(144, 392);
			this.button1.Name = "button1";
			this.button2.Location = new System.Drawing.Point(224, 392);
			this.button2.Name = "button2";
			this.button3.Location = new System.Drawing.Point(64, 392);
			this.button3.Name = "button3";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(312, 424);
			this.Name = "ctr_set";
			this.ResumeLayout(false);
		}
		#endregion

		//設定内容を受け取る
		public void set_dt_set(int[] set_list_set)
		{
			// Stores the caller's array itself, not a copy.
			set_dt = set_list_set;
		}
		//受け取った設定内容を表示（リセット）
		protected override void event_def()
		{
			for (int i = 0; i < set_ctr.Length; i++)
			{
				if (set_ctr[i] is CheckBox)
				{
					((CheckBox)set_ctr[i]).Checked = (set_dt[set_no[i]] == 1);
				}
				else
				{
					NumericUpDown num = (NumericUpDown)set_ctr[i];
					// Stored values are clamped to the control's range. A stored 0 for the 1..100
					// row displays as 1.
					num.Value = Math.Min(num.Maximum, Math.Max(num.Minimum, set_dt[set_no[i]]));
				}
			}
		}
		//設定ボタンを押した時送るデータ
		protected override void event_don()
		{
			// 表示しない項目はそのまま送る
			Array.Copy(set_dt, msg.data, 20);
			// Slots not listed in set_name, such as 3, 10 and 12, keep the values copied from
			// set_dt. Check boxes send 1 or 0.
			for (int i = 0; i < set_ctr.Length; i++)
			{
				if (set_ctr[i] is CheckBox)
				{
					msg.data[set_no[i]] = ((CheckBox)set_ctr[i]).Checked ? 1 : 0;
				}
				else
				{
					msg.data[set_no[i]] = (int)((NumericUpDown)set_ctr[i]).Value;
				}
			}
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
