/*
 * Moves ctr_base_don's buttons to the bottom corners of a taller, size-limited list window and
 * hides the cancel button. It adds a narrow arrow button and a tall log label beside it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// ctr_base_list の概要の説明です。
	/// </summary>
	public class ctr_base_list : WindowsApplication4.ctr_base_don
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label label_log_ss;
		protected System.Windows.Forms.Button button_ss;
		protected bool ss_dsp_flg;

		public ctr_base_list()
		{
			/// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			// Starts cleared, after the designer layout is built.
			ss_dsp_flg=false;
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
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

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label_log_ss = new System.Windows.Forms.Label();
			this.button_ss = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(8, 347);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(78, 23);
			this.button1.Visible = false;
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button2.Location = new System.Drawing.Point(88, 347);
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button3.Location = new System.Drawing.Point(8, 347);
			this.button3.Name = "button3";
			// 
			// label_log_ss
			// 
			this.label_log_ss.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.label_log_ss.Location = new System.Drawing.Point(176, 8);
			this.label_log_ss.Name = "label_log_ss";
			this.label_log_ss.Size = new System.Drawing.Size(212, 360);
			this.label_log_ss.TabIndex = 18;
			// 
			// button_ss
			// 
			this.button_ss.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button_ss.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.button_ss.Location = new System.Drawing.Point(152, 40);
			this.button_ss.Name = "button_ss";
			this.button_ss.Size = new System.Drawing.Size(16, 296);
			this.button_ss.TabIndex = 19;
			this.button_ss.Text = "→";
			// 
			// ctr_base_list
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(392, 379);
			this.Controls.Add(this.button_ss);
			this.Controls.Add(this.label_log_ss);
			this.MaximumSize = new System.Drawing.Size(400, 800);
			this.MinimumSize = new System.Drawing.Size(180, 400);
			this.Name = "ctr_base_list";
			this.Text = "ctr_list";
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.button2, 0);
			this.Controls.SetChildIndex(this.button3, 0);
			this.Controls.SetChildIndex(this.label_log_ss, 0);
			this.Controls.SetChildIndex(this.button_ss, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
