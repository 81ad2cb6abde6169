/*
 * Keeps a mask image beside the main one. image_reset creates a white 24bpp bitmap, an MSK command
 * runs cvt_msk with data[0] as mode, and cvt_don_pt steps one pattern per call with its own
 * instance counter and percent progress, as bitmap_mst does. cvt_mst_define resets that counter
 * and copies the mask to bitmap_log first.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

public class bitmap_stk : bitmap_super
{//画像管理クラス
	//画像命令書き換えフラグ
	public int cvt_pt_cnt = 0;
	//マスク色
	public Color msk_clr;

	//画像変換
	protected override void event_cvt_don(msg_data in_msg, ptn_data tgt_ptn)
	{
		switch (in_msg.name)
		{
			case "MSK":
				//マスク再生成
				cvt_msk(in_msg.data[0]);
				break;
		}
	}
	//座標変換命令語処理用
	public void cvt_mst_define(msg_data in_msg)
	{
		//連続した命令語処理の進行分
		cvt_pt_cnt = 0;
		//マスク処理用画像を書き換え
		bmp_log_set();
	}

	//画像変換命令語処理用
	public int cvt_don_pt(msg_data in_msg)
	{
		int no_tyg_pr = 0;
		//配列要素が処理番号より大きかったら
		if (ptn.Length > cvt_pt_cnt)
		{
			cvt_don(in_msg, ptn[cvt_pt_cnt]);
			//コンポーネント(画像変換のパターンのこと)の処理が終わったら
			if (in_msg.ps_add == 0)
			{
				cvt_pt_cnt++;
				//画像変換完了パーセントを出力
				no_tyg_pr = (int)((double)cvt_pt_cnt / (double)(ptn.Length) * 100);
			}
			else { no_tyg_pr = 100; }
		}
		else { no_tyg_pr = 100; }
		return no_tyg_pr;
	}

	//命令語を保存用画像を登録
	public void bmp_log_set()
	{
		//命令語履歴に追加
		image_copy(bitmap, ref bitmap_log);
	}

	public void image_reset(int in_w, int in_h, int in_don_cel)
	{
		bitmap = new Bitmap(in_w, in_h, PixelFormat.Format24bppRgb);
		Graphics g = Graphics.FromImage(bitmap);
		g.Clear(Color.White);
		g.Dispose();
		cvt_cel_wh(in_don_cel);
	}

	//マスク
	public void cvt_msk(int in_mode)
	{
		// Modes 0 and 1 fill the whole mask black or white; 2 and any other value leave it as it
		// is.
		Graphics g = Graphics.FromImage(bitmap);
		switch (in_mode)
		{
			case 0:
				g.Clear(Color.Black);
				break;
			case 1:
				g.Clear(Color.White);
				break;
			case 2:
				break;
		}
		g.Dispose();
	}
}
