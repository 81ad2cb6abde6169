/*
 * Shows a bitmap in a scrollable panel that accepts file drags, and draws marker points over it
 * according to tgt_mode. photo_set stores the bitmap, sizes the panel and control to it and
 * redraws, so it must run before any redraw that paints bmap_photo. mode_set clears the points and
 * sets how many may be placed. On redraw, "DEF" mode draws labeled point boxes, and "RCT" mode
 * draws two corner handles with the rectangle between them, leaving its bounds in rc_x, rc_y, rc_w
 * and rc_h.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_dsp_mphoto の概要の説明です。
	/// </summary>
	public class photo_dsp_mphoto : WindowsApplication4.photo_dsp
	{
		private System.ComponentModel.IContainer components;
		public object fileName;
		public Bitmap bmap_photo;

		public bool xy_dsp_flg;
		public int rc_x;
		public int rc_y;
		public int rc_w;
		public int rc_h;
		public string tgt_mode="DEF";

		public photo_dsp_mphoto()
		{
			/// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			pt_max=5;
			pt_tgt_rg_x=pt_tgt_rg_y=10;
			xy_set_flg=false;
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
		private void InitializeComponent() {
			this.panel.AllowDrop = true;
			this.panel.AutoScroll = true;
			this.panel.BackColor = System.Drawing.Color.Gray;
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(1152, 1640);
			this.panel.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
			this.picture.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(432, 575);
			this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture.Click += new System.EventHandler(this.picture_Click);
			this.AllowDrop=true;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "photo_dsp_mphoto";
			this.Size = new System.Drawing.Size(480, 632);
		}
		#endregion



		public override void event_define_photo_dsp()
		{
			xy_set_flg=false;
		}
		public void mode_set(string in_mode)
		{
			tgt_mode=in_mode;
			x_pt=new int[0];
			y_pt=new int[0];
			// PEN allows one point and DEF five. RCT starts with handles at (10,10) and (40,40),
			// derived from the 10-pixel target size. Any other string leaves xy_set_flg and pt_max
			// unchanged.
			switch(tgt_mode)
			{
				case "PEN":
					xy_set_flg=true;
					pt_max=1;
					break;
				case "DEF":
					xy_set_flg=true;
					pt_max=5;
					break;
				case "RCT":
					x_pt=new int[2];
					y_pt=new int[2];
					x_pt[0]=pt_tgt_rg_x;
					y_pt[0]=pt_tgt_rg_y;
					x_pt[1]=pt_tgt_rg_x*4;
					y_pt[1]=pt_tgt_rg_y*4;
					xy_set_flg=true;
					pt_max=2;
					break;
			}
			this.dsp_photo();
		}
		private void panel_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops are accepted, as copies.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		public override void event_dsp_photo_dsp()
		{
			graph.DrawImage(bmap_photo,0,0,bmap_photo.Width,bmap_photo.Height);
			switch(tgt_mode)
			{
				case "DEF":
					if(x_pt.Length!=0)
					{
						// Points are drawn only when xy_dsp_flg is set. Each box is pt_tgt_rg
						// wide, centered on its point, with its label below and to the right.
						if (xy_dsp_flg)
						{
							for (int i=0;i<=x_pt.Length-1;i++)
							{
								graph.DrawRectangle(pen_R,x_pt[i]-pt_tgt_rg_x/2,y_pt[i]-pt_tgt_rg_y/2,pt_tgt_rg_x,pt_tgt_rg_y);
								graph.DrawString("pt:"+i,def_Font,Brush_R,x_pt[i]+pt_tgt_rg_x/2+5,y_pt[i]+pt_tgt_rg_y/2+5);
							}
						}
					}
					break;
				case "RCT":
					graph.DrawRectangle(pen_R,x_pt[0]-pt_tgt_rg_x/2,y_pt[0]-pt_tgt_rg_y/2,pt_tgt_rg_x,pt_tgt_rg_y);
					graph.DrawRectangle(pen_R,x_pt[1]-pt_tgt_rg_x/2,y_pt[1]-pt_tgt_rg_y/2,pt_tgt_rg_x,pt_tgt_rg_y);
					// The corners are sorted so width and height are never negative. For example,
					// points (40,10) and (10,30) give rc_x=10, rc_w=30, rc_y=10, rc_h=20.
					if(x_pt[1]>x_pt[0])
					{
						rc_x=x_pt[0];
						rc_w=x_pt[1]-x_pt[0];
					}
					else
					{
						rc_x=x_pt[1];
						rc_w=x_pt[0]-x_pt[1];
					}
					if(y_pt[1]>y_pt[0])
					{
						rc_y=y_pt[0];
						rc_h=y_pt[1]-y_pt[0];
					}
					else
					{
						rc_y=y_pt[1];
						rc_h=y_pt[0]-y_pt[1];
					}
					if(rc_w>0&rc_h>0)
					{
						graph.DrawRectangle(pen_R,rc_x,rc_y,rc_w,rc_h);
					}
					break;
			}
		}
		public void photo_set(Bitmap in_bmp)
		{
			bmap_photo=in_bmp;
			// The panel is made 8 pixels narrower than the bitmap, while the control takes the
			// bitmap's full size.
			panel.Width=bmap_photo.Width-8;
			panel.Height=bmap_photo.Height;
			this.Width=bmap_photo.Width;
			this.Height=bmap_photo.Height;
			dsp_photo();
		}
		public virtual void define()
		{
		}
		public virtual void event_drop()
		{
		}

		private void picture_Click(object sender, System.EventArgs e) {
			
		}
	}
}
