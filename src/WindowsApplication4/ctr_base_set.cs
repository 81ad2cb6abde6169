/*
 * Settings variant of ctr_base with reset and set buttons. Run sends "set" at once, with no
 * event_don_chk check, no hiding and no event_pre_don. Cancel sends "set_def" before resetting,
 * and close sends "set_bck".
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// ctr_base_set の概要の説明です。
	/// </summary>
	public class ctr_base_set : WindowsApplication4.ctr_base
	{
		private System.ComponentModel.IContainer components;

		public ctr_base_set()
		{
			/// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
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
			this.button1.Name = "button1";
			this.button1.Text = "リセット";
			this.button2.Name = "button2";
			this.button2.Text = "設定";
			this.button3.Name = "button3";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(654, 157);
			this.Name = "ctr_base_set";

		}
		#endregion
		/// <summary>
		/// Left empty, so the "pre" step never runs for this window.
		/// </summary>
		protected override void pre_don()
		{
		}
		protected override void don()
		{
			msg.type="set";
			event_don();
			message_send();
		}
		protected override void can()
		{
			msg.type="set_def";
			message_send();
			def();
			event_cancel();
		}
		protected override void bck()
		{
			msg.type="set_bck";
			event_back();
			message_send();
		}

	}
}
