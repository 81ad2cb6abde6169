/*
 * About window. event_def shows the main window's caption, the executing assembly's version and a
 * registration line chosen by rgst_mode. Only button3 is visible.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsApplication4
{
	//バ－ジョン情報
	public class ctr_ver : ctr_base_set
	{
		/// <summary>
		/// Set from outside this class. While it is false (the default), 未登録 is shown.
		/// </summary>
		public bool rgst_mode;
		private Label label_ttl;
		private Label label_ver;
		private Label label_rgst;
		private System.ComponentModel.IContainer components;

		public ctr_ver(main_ctr_window main_ctr_window_dt)
		{
			InitializeComponent();
			ctr_formObject = main_ctr_window_dt;
			msg.define("VER");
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
			this.label_ttl = new System.Windows.Forms.Label();
			this.label_ver = new System.Windows.Forms.Label();
			this.label_rgst = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.button1.Name = "button1";
			this.button1.Visible = false;
			this.button2.Name = "button2";
			this.button2.Visible = false;
			this.button3.Location = new System.Drawing.Point(232, 96);
			this.button3.Name = "button3";
			//
			// label_ttl
			//
			this.label_ttl.Location = new System.Drawing.Point(16, 16);
			this.label_ttl.Name = "label_ttl";
			this.label_ttl.Size = new System.Drawing.Size(296, 16);
			//
			// label_ver
			//
			this.label_ver.Location = new System.Drawing.Point(16, 40);
			this.label_ver.Name = "label_ver";
			this.label_ver.Size = new System.Drawing.Size(296, 16);
			//
			// label_rgst
			//
			this.label_rgst.Location = new System.Drawing.Point(16, 64);
			this.label_rgst.Name = "label_rgst";
			this.label_rgst.Size = new System.Drawing.Size(296, 16);
			//
			// ctr_ver
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(320, 128);
			this.Controls.Add(this.label_rgst);
			this.Controls.Add(this.label_ver);
			this.Controls.Add(this.label_ttl);
			this.Name = "ctr_ver";
			this.ResumeLayout(false);
		}
		#endregion

		//表示内容を設定
		protected override void event_def()
		{
			label_ttl.Text = ctr_formObject.Text;
			label_ver.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
			if (rgst_mode)
			{
				label_rgst.Text = "登録済み";
			}
			else
			{
				label_rgst.Text = "未登録";
			}
		}
		protected override void event_message_send()
		{
			ctr_formObject.msg_data_set = msg;
		}
	}
}
