/*
 * Single-handle bar graph whose handle name and start value come from def_val_set.
 * event_define_photo_dsp_grph_bar reads those fields, so def_val_set must have run by the time
 * that hook is called for the handle to get them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_dsp_grph_bar_nml の概要の説明です。
	/// </summary>
	public class photo_dsp_grph_bar_nml : WindowsApplication4.photo_dsp_grph_bar
	{
		private System.ComponentModel.IContainer components;
		protected int max_val;
		protected int min_val;
		protected int def_val;
		protected string tt_name;

		public photo_dsp_grph_bar_nml()
		{
			/// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			// pt_max=1 matches the single handle defined in event_define_photo_dsp_grph_bar.
			w_gh=255;
			h_gh=20;
			x_gh=10;
			y_gh=30;
			w_cnv=1.5;
			h_cnv=1;
			pt_max=1;
			pt_tgt_rg_x=pt_tgt_rg_y=10;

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

		public void txtbar_cancel()
		{
		}
		/// <summary>
		/// Keeps the name and the default, minimum and maximum values in fields. Nothing is redrawn
		/// here.
		/// </summary>
		public void def_val_set(string in_name,string min_name,string max_name,string in_rng_name,int in_def_val,int in_min_val,int in_max_val)
		{
			max_val=in_max_val;
			min_val=in_min_val;
			def_val=in_def_val;
			tt_name=in_name;
		}
		public override void event_define_photo_dsp_grph_bar()
		{
			pt_name=new string[1];
			pt_name[0]=tt_name;
			pt_def[0]=def_val;
		}
	}
}
