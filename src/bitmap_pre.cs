/*
 * Produces a live preview from a source image. load_image passes it through cvt_SZ and cvt_WZ at
 * the display ratio and keeps the result in bitmap_mst. cvt_pre restores that copy and runs every
 * pattern of the latest command on it, restarting when newer data arrives. cvt_dsp_dt and
 * load_image read the ratios set by pre_dsp_ps_set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

public class bitmap_pre : bitmap_super
{//画像管理クラス
	public msg_data msg_don = new msg_data();
	public int wz_cvt_mode = 4;
	public Bitmap bitmap_mst;

	//パラメータ表示補助
	public int dsp_x;
	public int dsp_y;
	public int dsp_w;
	public int dsp_h;
	public double dsp_ps;
	public double dsp_ps_rv;
	public double dsp_ps_pr;
	public double dsp_ps_mr;
	public double dsp_ps_pr_rv;
	public double dsp_ps_mr_rv;
	public double snl_ps;
	public int pre_dsp_ps = 0;
	public int pre_cnt = 0;

	/// <summary>
	/// Sizes msg_don.data to match msg_rcv.data so the copies in cvt_pre and the comparison in
	/// msg_chk line up.
	/// </summary>
	protected override void event_cvt_define()
	{
		msg_don.data = new int[msg_rcv.data.Length];
	}

	//透過色に変更
	public void bmp_clr()
	{
	}

	//プレビュー画面表示サイズを計算
	//切り取りどり座標生成＆比率変更
	public void cvt_dsp_dt(Bitmap in_Bmp, int in_dsp_x, int in_dsp_y, int in_dsp_w, int in_dsp_h)
	{
		// Maps display coordinates to image coordinates, e.g. at 50% a display x of 10 becomes 20.
		dsp_x = (int)(in_dsp_x * dsp_ps_rv);
		dsp_y = (int)(in_dsp_y * dsp_ps_rv);
		dsp_w = (int)(in_dsp_w * dsp_ps_rv);
		dsp_h = (int)(in_dsp_h * dsp_ps_rv);
		load_image(in_Bmp);
	}
	//作業領域拡大時使用
	public void cvt_dsp_dt_th(Bitmap in_Bmp, int in_dsp_w, int in_dsp_h)
	{
		//縮小比率
		pre_dsp_ps_set(ps_fit_ps(in_dsp_w, in_dsp_h, in_Bmp.Width, in_Bmp.Height));
		//変換場所から
		dsp_x = 0; dsp_y = 0;
		//変換サイズ
		dsp_w = in_Bmp.Width; dsp_h = in_Bmp.Height;
		load_image(in_Bmp);
	}
	//画像を開く
	public int cvt_load(string in_FileName)
	{
		//ファイルを開く
		try
		{
			bitmap = new Bitmap(in_FileName);
		}
		catch
		{
			//エラー
			MessageBox.Show("ファイルが開けません。　ファイル形式が未知の形式です："
						+ in_FileName, "ファイルオ－プンエラ－");
			return 1;
		}
		return 0;
	}
	//読み込んだ画像を加工
	public void load_image(Bitmap in_Bmp)
	{
		image_copy(in_Bmp, ref bitmap);
		cvt_SZ(0, 0, dsp_x, dsp_y, dsp_w, dsp_h);
		cvt_WZ(ref bitmap, wz_cvt_mode, (int)(bitmap.Width * dsp_ps_pr), (int)(bitmap.Height * dsp_ps_pr));
		//比較用にメイン画面用画像を格納
		image_copy(bitmap, ref bitmap_mst);
	}
	//表示比率に合わせて伸縮比率を変更
	public void pre_dsp_ps_set(int in_pre_dsp_ps)
	{
		pre_dsp_ps = in_pre_dsp_ps;
		//表示比率
		dsp_ps = pre_dsp_ps / 100.0;
		//表示比に合わせる比
		dsp_ps_rv = 100.0 / (pre_dsp_ps);
		// Traced final values: 50 gives dsp_ps 0.5, dsp_ps_rv 2, dsp_ps_pr 0.5 and dsp_ps_mr 1;
		// 200 gives dsp_ps_pr 1 and dsp_ps_mr 2; 100 gives 1 for both.
		if (pre_dsp_ps > 100) { dsp_ps_pr = 1; } else { dsp_ps_pr = 100.0 / (pre_dsp_ps); }
		if (pre_dsp_ps < 100) { dsp_ps_mr = 1; } else { dsp_ps_mr = 100.0 / (pre_dsp_ps); }
		if (pre_dsp_ps > 100) { dsp_ps_pr_rv = 1; } else { dsp_ps_pr = (pre_dsp_ps) / 100.0; }
		if (pre_dsp_ps < 100) { dsp_ps_mr_rv = 1; } else { dsp_ps_mr = (pre_dsp_ps) / 100.0; }
	}

	//作業画像を初期化
	public void image_reset()
	{
		image_copy(bitmap_mst, ref bitmap);
	}

	//座標変換命令語処理用
	public void cvt_pre(msg_data in_msg)
	{
		msg_rcv.name = in_msg.name;
		msg_rcv.type = in_msg.type;
		Array.Copy(in_msg.data, msg_rcv.data, in_msg.data.Length);
		msg_rcv.dtst = in_msg.dtst;

		//プレビュー変換フラグ
		if (cvt_flg == false)
		{
			// cvt_flg stops nested runs: DoEvents can deliver a new message that re-enters
			// cvt_pre, which then only updates msg_rcv while this loop keeps running.
			cvt_flg = true;
			//メッセージが更新されない限り変換する
			do
			{
				msg_don.name = msg_rcv.name;
				msg_don.type = msg_rcv.type;
				Array.Copy(msg_rcv.data, msg_don.data, msg_rcv.data.Length);
				msg_don.dtst = msg_rcv.dtst;

				//変換画像をリセット
				image_reset();
				//配列要素が変換命令より大きい間はループ
				for (int pt_cnt = 0; ptn.Length > pt_cnt; pt_cnt++)
				{
					//画像変換
					cvt_don(msg_don, ptn[pt_cnt]);
					//フォームを再描画
					System.Windows.Forms.Application.DoEvents();
					// Newer data or a def type ends this pass early; the outer loop then starts
					// again from bitmap_mst with the newest data unless the type is def.
					if (msg_chk() == false || msg_rcv.type == "def")
					{
						break;
					}
				}
			} while (msg_chk() == false && msg_rcv.type != "def");
			cvt_flg = false;
		}
	}

	//受けとったメッセージと受け取ったメッセージに沿って変換したメッセージ出力に
	//差異があるかの判定する
	private bool msg_chk()
	{
		//受けとったメッセージが空・違う値を持っている場合は偽を出力する
		for (int msg_chk_cnt = 0; msg_rcv.data.Length > msg_chk_cnt; msg_chk_cnt++)
		{
			// Only data values are compared, so a change of name or dtst alone is not seen.
			if (msg_rcv.data[msg_chk_cnt] != msg_don.data[msg_chk_cnt])
			{
				return false;
			}
		}
		return true;
	}
}
