/*
 * Three-handle bar graph whose handles start at 0, 128 and 255. Its drawing hook pushes the middle
 * handle back between the outer two.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_dsp_grph_bar_hst の概要の説明です。
	/// </summary>
	public class photo_dsp_grph_bar_hst : WindowsApplication4.photo_dsp_grph_bar
	{
		private System.ComponentModel.IContainer components;

		public photo_dsp_grph_bar_hst()
		{
			InitializeComponent();
			// pt_max=3 matches the three arrays sized in event_define_photo_dsp_grph_bar.
			w_gh=255;
			h_gh=20;
			x_gh=10;
			y_gh=30;
			w_cnv=1.5;
			h_cnv=1;
			pt_max=3;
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
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(456, 56);
			this.Name = "photo_dsp_grph_ctr_line_bar_hst";
			this.Size = new System.Drawing.Size(464, 64);
		}
		#endregion

		public override void event_define_photo_dsp_grph_bar()
		{
			pt_name=new string[3];
			pt_def=new int[3];
			pt_now=new int[3];
			pt_name[0]=" ";
			pt_name[1]=" ";
			pt_name[2]=" ";
			pt_def[0]=0;
			pt_def[1]=128;
			pt_def[2]=255;
		}
		public override void event_dsp_photo_dsp_grph_bar()
		{
			// The checks run in order: x_pt {50,40,200} becomes {50,51,200} at the first check,
			// and the other two then leave it unchanged.
			if(x_pt[0]>=x_pt[1])
			{
				x_pt[1]=x_pt[0]+1;
			}
			if(x_pt[2]<=x_pt[1])
			{
				x_pt[1]=x_pt[2]-1;
			}
			if(x_pt[2]<=x_pt[0])
			{
				x_pt[2]=x_pt[0]+1;
			}
		}
	}
}
