/*
 * Variant of ctr_base in which cancel only resets the message and runs event_cancel without
 * sending anything. Its close button sends the step name "ddn_bck" instead of "bck".
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// ctr_base_don の概要の説明です。
	/// </summary>
	public class ctr_base_don : WindowsApplication4.ctr_base
	{
		private System.ComponentModel.IContainer components;

		public ctr_base_don()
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
			this.button2.Name = "button2";
			this.button3.Name = "button3";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(654, 157);
			this.Name = "ctr_base_don";

		}
		#endregion
		protected override void can()
		{
			// Unlike the base cancel, no message is sent here.
			def();
			event_cancel();
		}

		protected override void bck()
		{
			msg.type="ddn_bck";
			event_back();
			message_send();
		}
	}
}
