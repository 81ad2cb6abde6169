/*
 * Draws a brightness histogram from disp_line: under- and over-exposure counts, then one curve
 * chosen by clr_dsp_mode (0 combined RGB, 1 red, 2 green, 3 blue). With ss_mode set, it first
 * draws marker lines for each clr_list entry with an RGB value above zero, alongside clr_ms in the
 * same channel. The vertical scale is recomputed from the pixel count in
 * event_define_photo_dsp_grph.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_dsp_grph_line_rgb の概要の説明です。
	/// </summary>
	public class photo_dsp_grph_line_rgb : WindowsApplication4.photo_dsp_grph_line
	{
		private System.ComponentModel.IContainer components;


		public HST_data disp_line;

		public int clr_dsp_mode;
		public bool ss_mode;
		public clr[] clr_list=new clr[10];

		public photo_dsp_grph_line_rgb()
		{
			InitializeComponent();
			w_gh=255;
			h_gh=5000;
			x_gh=10;
			y_gh=120;
			w_cnv=1.5;
			h_cnv=0.02;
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
			this.picture.Size = new System.Drawing.Size(412, 164);
			this.Name = "photo_dsp_grph_line_rgb";
			this.Size = new System.Drawing.Size(416, 168);
			this.ResumeLayout(false);
		}
		#endregion

		public override void event_define_photo_dsp_grph()
		{
			// h_gh is four times the mean count per level, and h_cnv maps it to 100 units. For
			// example, all_pix=255000 gives h_gh=4000 and h_cnv=0.025.
			h_gh=(((double)disp_line.all_pix/255)*4);
			h_cnv=100/h_gh;
		}
		public override void event_dsp_photo_dsp_grph()
		{
			dsp_hst();
		}
		public void dsp_hst()
		{
			if(ss_mode)
			{
				for(int i=0;i<=clr_list.Length-1;i++)
				{
					clr_list[i].clr_RGB_set();
					// Entries whose combined RGB value is not above zero are skipped.
					if (clr_list[i].RGB>0)
					{
						switch(clr_dsp_mode)
						{
							case 0:
								// In mode 0 the three channel curves are drawn again for each
								// qualifying entry, before its marker.
								dsp_line(disp_line.line_R,7);
								dsp_line(disp_line.line_G,8);
								dsp_line(disp_line.line_B,9);
								clr_ms.clr_RGB_set();
								dsp_tgt_line("u"+i,10,clr_list[i].RGB);
								dsp_tgt_line("m:"+clr_ms.RGB,1,clr_ms.RGB);
								break;
							case 1:
								dsp_tgt_line("u"+i,7,clr_list[i].R);
								dsp_tgt_line("m:"+clr_ms.R,1,clr_ms.R);
								break;
							case 2:
								dsp_tgt_line("u"+i,8,clr_list[i].G);
								dsp_tgt_line("m:"+clr_ms.G,1,clr_ms.G);
								break;
							case 3:
								dsp_tgt_line("u"+i,9,clr_list[i].B);
								dsp_tgt_line("m:"+clr_ms.B,1,clr_ms.B);
								break;
						}
					}
				}
			}
			graph.DrawString(("OVER RGB :"+disp_line.over_cnt.RGB+" Pix : "+disp_line.over_cnt_ps.RGB+"%")
				,def_Font,def_Brush,200,5);
			graph.DrawString(("UNDER RGB :"+disp_line.under_cnt.RGB+" Pix : "+disp_line.under_cnt_ps.RGB+"%")
				,def_Font,def_Brush,10,5);
			// The main curve is drawn last, over any markers. Values outside 0 to 3 draw no curve.
			switch(clr_dsp_mode)
			{
				case 0:
					dsp_line(disp_line.line_RGB,4);
					break;
				case 1:
					dsp_line(disp_line.line_R,1);
					break;
				case 2:
					dsp_line(disp_line.line_G,2);
					break;
				case 3:
					dsp_line(disp_line.line_B,3);
					break;
			}
		}
	}
}
