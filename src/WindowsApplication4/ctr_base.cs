/*
 * Runs a small always-on-top tool window whose close, cancel and run buttons drive a message cycle
 * over msg. Each button sets msg.type to a step name and then calls message_send, which hands off
 * to the event_message_send hook that subclasses override. def resets msg to the "pre" state.
 * win_opcl shows, hides or blocks the window by mode number. Subclasses change the step names by
 * overriding don, can and bck.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// ctr_base の概要の説明です。
	/// </summary>

	public class ctr_base : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button button1;
		protected System.Windows.Forms.Button button2;
		protected System.Windows.Forms.Button button3;

		private System.ComponentModel.Container components = null;

		protected main_ctr_window ctr_formObject;
		protected msg_data msg;
		public bool msk_flg;

		public ctr_base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(488, 144);
			this.button1.Name = "button1";
			this.button1.TabIndex = 14;
			this.button1.Text = "キャンセル";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(568, 144);
			this.button2.Name = "button2";
			this.button2.TabIndex = 15;
			this.button2.Text = "実行";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(408, 144);
			this.button3.Name = "button3";
			this.button3.TabIndex = 0;
			this.button3.Text = "閉じる";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// ctr_base
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(658, 176);
			this.ControlBox = false;
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ctr_base";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "ctr_base";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.don();
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			can();
		}
		private void button3_Click(object sender, System.EventArgs e)
		{
			this.bck();
		}
		/// <summary>
		/// Stores the flag and calls def only while the window is shown, so a hidden window's
		/// message is left as it is.
		/// </summary>
		public void msk_mode_set(bool in_flg)
		{
			msk_flg=in_flg;
			if(this.Visible)
			{
				def();
			}
		}
		public void win_opcl(int in_mode)
		{
			// Modes: 0 opens and resets, 1 hides, 2 ends a wait, and 3 starts a wait with a wait
			// cursor and input blocked. 4 shows the window again without a reset. Any other value
			// does nothing.
			switch(in_mode)
			{
				case 0:
					this.Cursor=Cursors.Default;
					this.Text=msg.cvt_msg_str(0);
					this.Visible=true;
					this.Enabled=true;
					this.Focus();
					event_win_open();
					def();
					break;
				case 1:
					this.Enabled=false;
					this.Visible=false;
					break;
				case 2:
					this.Cursor=Cursors.Default;
					this.Enabled=true;
					break;
				case 3:
					this.Cursor=Cursors.WaitCursor;
					this.Enabled=false;
					break;
				case 4:
					this.Enabled=true;
					this.Visible=true;
					break;
			}
		}
		protected virtual void pre_don()
		{
			// Runs only while the message is still in the "pre" state that def leaves.
			if(msg.type=="pre")
			{
				event_pre_don();
				message_send();
			}
		}
		protected virtual void don()
		{
			// If event_don_chk returns false, the window stays open and nothing is sent.
			if(event_don_chk())
			{
				this.Visible=false;
				msg.type="don";
				// The values shown are sent even when no control was moved since opening.
				event_pre_don();
				event_don();
				message_send();
			}
		}

		protected virtual void can()
		{
			// The "def" message is sent before def clears msg.data, so it still carries the
			// current values.
			msg.type="def";
			message_send();
			def();
			event_cancel();
		}


		protected virtual void bck()
		{
			msg.type="bck";
			event_back();
			message_send();
		}
		protected void message_send()
		{
			event_message_send();
		}

		protected void def()
		{
			// The hook runs before the data is cleared, so an override still sees the old values.
			event_def();
			System.Array.Clear(msg.data,0,msg.data.Length);
			msg.type="pre";
		}
		protected virtual void event_pre_don()
		{
		}
		protected virtual void event_win_open()
		{
		}
		protected virtual void event_message_send()
		{
		}
		protected virtual void event_don()
		{
		}
		protected virtual bool event_don_chk()
		{
			return(true);
		}
		protected virtual void event_cancel()
		{
		}
		protected virtual void event_back()
		{
		}
		protected virtual void event_def()
		{
		}
	}
}
