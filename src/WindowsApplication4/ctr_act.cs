/*
 * Shows either the command history or one stored batch in a checked list, chosen through comboACT,
 * where entry 0 is always the history. act_dt_set and log_dt_set take in the data, and list_dsp
 * rebuilds the list from sel_list. don builds a "dsn" message through event_don, sends it, then
 * redefines msg as "ACT" so the window can run again without closing. The save and delete buttons
 * both go through acs_send, which sends an "ACS" message whose mode is 0, 1 or 2.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//履歴・バッチ
	public class ctr_act : ctr_base_list
	{
		//命令履歴とバッチ一覧（[0]は履歴）
		public msg_data[] msg_log = new msg_data[1];
		public msg_data[][] msg_act;
		private ComboBox comboACT;
		private CheckedListBox checkedListBox_log;
		private TextBox textBox_name;
		private Button button_acs;
		private Button button_del;
		private System.ComponentModel.IContainer components;

		public ctr_act(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("ACT");
			ss_dsp_set();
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
			this.comboACT = new System.Windows.Forms.ComboBox();
			this.checkedListBox_log = new System.Windows.Forms.CheckedListBox();
			this.textBox_name = new System.Windows.Forms.TextBox();
			this.button_acs = new System.Windows.Forms.Button();
			this.button_del = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.button1.Name = "button1";
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 23);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(72, 23);
			this.button_ss.Click += new System.EventHandler(this.button_ss_Click);
			//
			// comboACT
			//
			this.comboACT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboACT.Location = new System.Drawing.Point(8, 8);
			this.comboACT.Name = "comboACT";
			this.comboACT.Size = new System.Drawing.Size(140, 20);
			this.comboACT.TabIndex = 1;
			this.comboACT.SelectedIndexChanged += new System.EventHandler(this.comboACT_SelectedIndexChanged);
			//
			// checkedListBox_log
			//
			this.checkedListBox_log.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.checkedListBox_log.Location = new System.Drawing.Point(8, 32);
			this.checkedListBox_log.Name = "checkedListBox_log";
			this.checkedListBox_log.Size = new System.Drawing.Size(140, 252);
			this.checkedListBox_log.TabIndex = 2;
			this.checkedListBox_log.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_log_SelectedIndexChanged);
			//
			// textBox_name
			//
			this.textBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBox_name.Location = new System.Drawing.Point(8, 292);
			this.textBox_name.Name = "textBox_name";
			this.textBox_name.Size = new System.Drawing.Size(140, 19);
			this.textBox_name.TabIndex = 3;
			//
			// button_acs
			//
			this.button_acs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_acs.Location = new System.Drawing.Point(8, 318);
			this.button_acs.Name = "button_acs";
			this.button_acs.Size = new System.Drawing.Size(72, 23);
			this.button_acs.TabIndex = 4;
			this.button_acs.Text = "バッチ保存";
			this.button_acs.Click += new System.EventHandler(this.button_acs_Click);
			//
			// button_del
			//
			this.button_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_del.Location = new System.Drawing.Point(88, 318);
			this.button_del.Name = "button_del";
			this.button_del.Size = new System.Drawing.Size(64, 23);
			this.button_del.TabIndex = 5;
			this.button_del.Text = "削除";
			this.button_del.Click += new System.EventHandler(this.button_del_Click);
			//
			// ctr_act
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.Controls.Add(this.button_del);
			this.Controls.Add(this.button_acs);
			this.Controls.Add(this.textBox_name);
			this.Controls.Add(this.checkedListBox_log);
			this.Controls.Add(this.comboACT);
			this.Name = "ctr_act";
			this.ResumeLayout(false);
		}
		#endregion

		//バッチ一覧を受け取る
		public void act_dt_set(msg_data[][] in_msg_act)
		{
			// The old selection is kept across the reload and falls back to 0 when it no longer
			// exists. For example, index 3 with only 3 combo items left after a delete becomes 0.
			msg_act = in_msg_act;
			int sel = comboACT.SelectedIndex;
			comboACT.Items.Clear();
			comboACT.Items.Add("履歴");
			// msg_act[0] is represented by the fixed history entry, so batches start at 1. Each
			// batch's element 0 must exist because its dtst is used as the combo label.
			for (int i = 1; i < msg_act.Length; i++)
			{
				comboACT.Items.Add(msg_act[i][0].dtst);
			}
			if (sel < 0 || sel >= comboACT.Items.Count) sel = 0;
			comboACT.SelectedIndex = sel;
			list_dsp();
		}
		//命令履歴を受け取る（続けて渡される msg_act[0] はバッチ一覧側の履歴）
		public void log_dt_set(msg_data[] in_list)
		{
			// Only the array that is the same reference as main_ctr_window.bmp.msg_log is
			// accepted; any other array is ignored.
			if (in_list == main_ctr_window.bmp.msg_log)
			{
				msg_log = in_list;
				list_dsp();
			}
		}
		//選択中の一覧（履歴、またはヘッダを除いたバッチ）
		private msg_data[] sel_list()
		{
			if (comboACT.SelectedIndex <= 0) return msg_log;
			// Element 0 of a batch is its header, so a batch of 4 entries yields a 3-entry list.
			msg_data[] wk_list = new msg_data[msg_act[comboACT.SelectedIndex].Length - 1];
			Array.Copy(msg_act[comboACT.SelectedIndex], 1, wk_list, 0, wk_list.Length);
			return wk_list;
		}
		//一覧表示
		private void list_dsp()
		{
			checkedListBox_log.Items.Clear();
			foreach (msg_data wk_msg in sel_list())
			{
				if (wk_msg.name != null) checkedListBox_log.Items.Add(wk_msg.cvt_msg_str(0));
			}
			// The last entry is selected, or -1 when the list is empty. The detail text that the
			// selection handler writes is then cleared on the line after next.
			checkedListBox_log.SelectedIndex = checkedListBox_log.Items.Count - 1;
			button_del.Enabled = comboACT.SelectedIndex > 0;
			label_log_ss.Text = "";
		}
		private void comboACT_SelectedIndexChanged(object sender, EventArgs e)
		{
			// sel_list indexes msg_act, so nothing is drawn until a batch list has arrived.
			if (msg_act != null) list_dsp();
		}
		//選択した命令の詳細
		private void checkedListBox_log_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (checkedListBox_log.SelectedIndex >= 0)
			{
				msg_data wk_msg = sel_list()[checkedListBox_log.SelectedIndex];
				label_log_ss.Text = wk_msg.cvt_msg_str(0) + "\r\n" + wk_msg.cvt_msg_str(1);
			}
		}
		//詳細表示の開閉
		private void button_ss_Click(object sender, EventArgs e)
		{
			ss_dsp_flg = !ss_dsp_flg;
			ss_dsp_set();
		}
		/// <summary>
		/// Shows or hides the detail label and switches the window between its maximum and minimum
		/// width.
		/// </summary>
		private void ss_dsp_set()
		{
			label_log_ss.Visible = ss_dsp_flg;
			if (ss_dsp_flg)
			{
				button_ss.Text = "←";
				this.Width = this.MaximumSize.Width;
			}
			else
			{
				button_ss.Text = "→";
				this.Width = this.MinimumSize.Width;
			}
		}
		//ウインドウを閉じずに実行する（dsn）
		protected override void don()
		{
			event_don();
			message_send();
			msg.define("ACT");
		}
		//履歴は選択した命令まで再実行、バッチはチェックした命令を実行
		protected override void event_don()
		{
			if (comboACT.SelectedIndex <= 0)
			{
				// History replays up to the selected step, so the count is 1-based. Selecting the
				// third row (index 2) sends 3.
				msg.define("LOG");
				msg.data[0] = checkedListBox_log.SelectedIndex + 1;
			}
			else
			{
				msg.define("ACT");
				msg.data[1] = comboACT.SelectedIndex;
				int cnt = 2;
				for (int i = 0; i < checkedListBox_log.Items.Count; i++)
				{
					// When nothing is checked, every row is taken. With 5 rows and no checks,
					// data[2..6] become 0..4.
					if (checkedListBox_log.GetItemChecked(i) || checkedListBox_log.CheckedIndices.Count == 0)
					{
						msg.data[cnt] = i;
						cnt++;
					}
				}
				// The remaining slots are filled with -1 after the last chosen index.
				for (; cnt < msg.data.Length; cnt++)
				{
					msg.data[cnt] = -1;
				}
			}
			msg.type = "dsn";
		}
		//バッチ保存（履歴から新規、バッチは書き換え）
		private void button_acs_Click(object sender, EventArgs e)
		{
			acs_send(comboACT.SelectedIndex <= 0 ? 0 : 1);
		}
		//バッチ削除
		private void button_del_Click(object sender, EventArgs e)
		{
			acs_send(2);
		}
		private void acs_send(int acs_mode)
		{
			msg.define("ACS", 102);
			msg.type = "set";
			msg.dtst = textBox_name.Text;
			msg.data[0] = acs_mode;
			// No combo selection (-1) is sent as 0.
			msg.data[1] = Math.Max(0, comboACT.SelectedIndex);
			// 履歴の0番（読み込み）は書き出さない。バッチは先頭のヘッダ分ずらす
			int cnt = 2;
			foreach (int i in checkedListBox_log.CheckedIndices)
			{
				msg.data[cnt] = (acs_mode == 0) ? i : i + 1;
				cnt++;
			}
			message_send();
			msg.define("ACT");
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
