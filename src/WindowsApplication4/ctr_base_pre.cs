using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// ctr_base_pre の概要の説明です。
	/// </summary>
	public class ctr_base_pre : WindowsApplication4.ctr_base
	{
		/// <summary>
		/// Keeps every behaviour of ctr_base; only the components container is added.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ctr_base_pre()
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
