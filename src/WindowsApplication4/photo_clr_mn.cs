/*
 * Extends the color strip with a 16 by 16 icon at x=400, picked from imageList1 by the acs_mode
 * string. acs_mode_chg and pict_mode_chg store their value and redraw. The base drawing calls
 * event_dsp_photo_clr last, so the icon is drawn over the strip.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// photo_clr_mn の概要の説明です。
	/// </summary>
	public class photo_clr_mn : WindowsApplication4.photo_clr
	{

		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		public int pict_mode;
		public string acs_mode="NML";

		public photo_clr_mn()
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(photo_clr_mn));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel.SuspendLayout();
			this.SuspendLayout();
			this.panel.Name = "panel";
			this.picture.BackColor = System.Drawing.Color.White;
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(500, 20);
			//
			// imageList1
			//
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			//
			// photo_clr_mn
			//
			this.Name = "photo_clr_mn";
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public void acs_mode_chg(string in_acs_mode)
		{
			acs_mode=in_acs_mode;
			this.dsp_photo();
		}
		public void pict_mode_chg(int in_pict_mode)
		{
			pict_mode=in_pict_mode;
			this.dsp_photo();
		}
		public override void event_dsp_photo_clr()
		{
			// Each mode picks a fixed image index, with PEN and SSP sharing index 3. Any other
			// string draws no icon.
			switch(acs_mode)
			{
				case("NML"):
					graph.DrawImage(imageList1.Images[2],400,0,16,16);
					break;
				case("SPT"):
					graph.DrawImage(imageList1.Images[4],400,0,16,16);
					break;
				case("PEN"):
				case("SSP"):
					graph.DrawImage(imageList1.Images[3],400,0,16,16);
					break;
				case("SPN"):
					graph.DrawImage(imageList1.Images[8],400,0,16,16);
					break;
				case("SSE"):
					graph.DrawImage(imageList1.Images[5],400,0,16,16);
					break;
				case("CIR"):
					graph.DrawImage(imageList1.Images[6],400,0,16,16);
					break;
				case("RCT"):
					graph.DrawImage(imageList1.Images[7],400,0,16,16);
					break;
			}
		}
	}
}
