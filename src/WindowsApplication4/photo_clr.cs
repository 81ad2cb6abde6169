/*
 * Draws one strip for a chosen color: a swatch, R, G and B bars with their values, and hue,
 * saturation and intensity bars, each filled with a color built from that component. set_clr_dt or
 * set_clr_dt_ss update clr_ss and redraw through dsp_photo. The base then calls event_dsp_photo,
 * which ends with the event_dsp_photo_clr hook for subclasses. dt_set_flg chooses between the
 * color view and a "no selected" text.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_clr の概要の説明です。
	/// </summary>
	public class photo_clr : WindowsApplication4.photo
	{

		private System.ComponentModel.IContainer components;
		public clr_dt clr_ss;
		public clr_dt clr_H;
		public clr_dt clr_S;
		public clr_dt clr_I;
		public bool dt_set_flg;

		public photo_clr()
		{
			/// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		///デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(500, 20);
			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.picture.BackColor = System.Drawing.Color.Transparent;
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(544, 20);
			this.Name = "photo_clr";
			this.Size = new System.Drawing.Size(500, 20);
		}
		#endregion

		public void set_clr_dt(clr in_clr)
		{
			// An R of -10 clears the flag and leaves clr_ss as it was, but the strip is still
			// redrawn.
			if(in_clr.R==-10)
			{
				dt_set_flg=false;
			}
			else
			{
				dt_set_flg=true;
				clr_ss.R=in_clr.R;
				clr_ss.G=in_clr.G;
				clr_ss.B=in_clr.B;
				clr_ss.clr_adv_data_set();
			}
			this.dsp_photo();
		}
		public void set_clr_dt_ss(clr_dt in_clr)
		{
			if(in_clr.R==-10)
			{
				dt_set_flg=false;
			}
			else
			{
				dt_set_flg=true;
				// Unlike set_clr_dt, the whole in_clr is assigned to clr_ss, not just its R, G and
				// B.
				clr_ss=in_clr;
				clr_ss.clr_adv_data_set();
			}
			this.dsp_photo();
		}
		/// <summary>
		/// Does not redraw, so the "no selected" text appears only at the next dsp_photo.
		/// </summary>
		public void set_clr_def()
		{
			clr_ss.R=0;
			clr_ss.G=0;
			clr_ss.B=0;
			dt_set_flg=false;
		}
		public override void event_dsp_photo()
		{
			if(!dt_set_flg)
			{
				graph.DrawString(":: n o  s e l e c t e d :: ",def_Font,Brush_RGB,100,1);
			}
			else
			{
				Brush Brush_col=new SolidBrush(Color.FromArgb(clr_ss.R,clr_ss.G,clr_ss.B));
				graph.FillRectangle(Brush_col,1,1,14,14);
				graph.DrawRectangle(pen_RGB,1,1,14,14);
				Brush_col.Dispose();

				// Each bar is one tenth of the channel value wide, so R=255 gives a 25 pixel bar.
				graph.FillRectangle(Brush_R,20,0,(int)(clr_ss.R*0.1),5);
				graph.FillRectangle(Brush_G,20,5,(int)(clr_ss.G*0.1),5);
				graph.FillRectangle(Brush_B,20,10,(int)(clr_ss.B*0.1),5);
				graph.DrawString(("R:"+clr_ss.R),def_Font,Brush_R,50,1);
				graph.DrawString(("G:"+clr_ss.G),def_Font,Brush_G,100,1);
				graph.DrawString(("B:"+clr_ss.B),def_Font,Brush_B,150,1);
				// Builds three helper colors: the hue at full saturation and intensity, the hue
				// and saturation at full intensity, and the intensity alone with zero hue and
				// saturation. clr_adv_data_set_rev runs on each before its R, G and B are read for
				// a brush.
				clr_H.H=clr_ss.H;clr_H.S=255;clr_H.I=255;
				clr_S.H=clr_ss.H;clr_S.S=clr_ss.S;clr_S.I=255;
				clr_I.H=0;clr_I.S=0;clr_I.I=clr_ss.I;

				clr_H.clr_adv_data_set_rev();
				clr_S.clr_adv_data_set_rev();
				clr_I.clr_adv_data_set_rev();
				Brush Brush_H=new SolidBrush(Color.FromArgb(clr_H.R,clr_H.G,clr_H.B));
				Brush Brush_I=new SolidBrush(Color.FromArgb(clr_I.R,clr_I.G,clr_I.B));
				Brush Brush_S=new SolidBrush(Color.FromArgb(clr_S.R,clr_S.G,clr_S.B));

				// The hue bar scales by 0.05, half the rate of the others, so H=200 gives 10
				// pixels.
				graph.FillRectangle(Brush_H,210,0,(int)(clr_ss.H*0.05),5);
				graph.FillRectangle(Brush_S,210,5,(int)(clr_ss.S*0.1),5);
				graph.FillRectangle(Brush_I,210,10,(int)(clr_ss.I*0.1),5);
				graph.DrawRectangle(pen_RGB,210,0,(int)(clr_ss.H*0.05),5);
				graph.DrawRectangle(pen_RGB,210,5,(int)(clr_ss.S*0.1),5);
				graph.DrawRectangle(pen_RGB,210,10,(int)(clr_ss.I*0.1),5);
				graph.FillRectangle(Brush_H,240,1,10,15);
				graph.FillRectangle(Brush_S,290,1,10,15);
				graph.FillRectangle(Brush_I,340,1,10,15);
				graph.DrawString(("H:"+clr_ss.H),def_Font,Brush_RGB,250,1);
				graph.DrawString(("S:"+clr_ss.S),def_Font,Brush_RGB,300,1);
				graph.DrawString(("I:"+clr_ss.I),def_Font,Brush_RGB,350,1);
				Brush_H.Dispose();
				Brush_I.Dispose();
				Brush_S.Dispose();
			}
			event_dsp_photo_clr();
		}
		public virtual void event_dsp_photo_clr()
		{
		}
	}
}
