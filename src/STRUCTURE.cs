using System;
using System.Windows.Forms;

/// <summary>
/// One editing operation; name selects both the payload layout set by data_line_define and the
/// branch of cvt_msg_str that reads it.
/// </summary>
public struct msg_data
{
	public string name;

	public string type;

	public bool wz_flg;

	public int lg_flg;

	public int pr_flg;

	public int ps_add;

	public int[] data;

	/// <summary>
	/// String payload; cvt_msg_str shows only its file-name part for LOD and SAV, and dt_set_st_cut
	/// resets it to empty.
	/// </summary>
	public string dtst;

	/// <summary>
	/// A name missing from data_line_define's switch leaves type "nml" and leaves data as it was,
	/// which is null on a fresh struct.
	/// </summary>
	public void define(string in_name)
	{
		name = in_name;
		type = "nml";
		data_line_define();
	}

	/// <summary>
	/// The explicit length replaces the array data_line_define just allocated, so dt_lng overrides
	/// the table size while type, offset and flags still come from the table; doing the allocation
	/// first would let a listed name overwrite it.
	/// </summary>
	public void define(string in_name, int dt_lng)
	{
		name = in_name;
		type = "nml";
		data_line_define();
		data = new int[dt_lng];
	}

	/// <summary>
	/// in_log_flg is stored in lg_flg.
	/// </summary>
	public void dt_set_st_cut(string in_type, int in_ps_add, int in_data, int in_pr_flg, int in_log_flg, bool in_wz_flg)
	{
		type = in_type;
		ps_add = in_ps_add;
		// Allocates a new zero-filled payload, dropping any earlier one rather than resizing it.
		data = new int[in_data];
		dtst = "";
		pr_flg = in_pr_flg;
		lg_flg = in_log_flg;
		wz_flg = in_wz_flg;
	}

	/// <summary>
	/// Per-name table whose arguments are type, ps_add, payload length, pr_flg, lg_flg and wz_flg.
	/// Names not listed leave every field unchanged.
	/// </summary>
	public void data_line_define()
	{
		switch (name)
		{
			case "LOD":
				dt_set_st_cut("don", 1, 3, 0, 2, in_wz_flg: true);
				break;
			case "SAV":
				dt_set_st_cut("don", 1, 2, 0, 0, in_wz_flg: false);
				break;
			case "RGB":
				dt_set_st_cut("opn", 0, 4, 0, 0, in_wz_flg: false);
				break;
			case "HSI":
				dt_set_st_cut("opn", 0, 4, 0, 0, in_wz_flg: false);
				break;
			case "ICT":
				// 256 curve slots plus extras; cvt_msg_str reads data[256] and data[257], so 259
				// slots keep both in range.
				dt_set_st_cut("opn", 0, 259, 0, 0, in_wz_flg: false);
				break;
			case "TCV":
				// Slot 256 holds the channel code (0 all, 1 R, 2 G, 3 B, 4 contrast mode) and slot
				// 257 the mask flag, the layout msg_clr_line_make and cvt_msg_str both read.
				dt_set_st_cut("opn", 0, 259, 0, 0, in_wz_flg: false);
				break;
			case "CLR":
				dt_set_st_cut("opn", 0, 9, 0, 0, in_wz_flg: false);
				break;
			case "HST":
				dt_set_st_cut("opn", 0, 259, 0, 0, in_wz_flg: false);
				break;
			case "MNK":
				dt_set_st_cut("mdn", 0, 1, 0, 0, in_wz_flg: false);
				break;
			case "NGA":
				dt_set_st_cut("mdn", 0, 1, 0, 0, in_wz_flg: false);
				break;
			case "BKS":
				dt_set_st_cut("mdn", 0, 3, 0, 0, in_wz_flg: false);
				break;
			case "BSD":
				dt_set_st_cut("opd", 0, 2, 0, 0, in_wz_flg: false);
				break;
			case "NIZ":
				dt_set_st_cut("opn", 0, 2, 0, 0, in_wz_flg: false);
				break;
			case "BRE":
				dt_set_st_cut("opn", 0, 4, 0, 0, in_wz_flg: false);
				break;
			case "NKT":
				dt_set_st_cut("opn", 0, 1, 0, 0, in_wz_flg: false);
				break;
			case "GKH":
				dt_set_st_cut("mdn", 0, 1, 0, 0, in_wz_flg: false);
				break;
			case "GSK":
				dt_set_st_cut("opn", 0, 258, 0, 0, in_wz_flg: false);
				break;
			case "WZ":
				dt_set_st_cut("opd", 1, 3, 0, 0, in_wz_flg: false);
				break;
			case "SZ":
				dt_set_st_cut("opd", 1, 6, 0, 0, in_wz_flg: false);
				break;
			case "ROL":
				dt_set_st_cut("mdn", 1, 3, 0, 0, in_wz_flg: false);
				break;
			case "LOG":
				dt_set_st_cut("viw", 1, 1, 0, 0, in_wz_flg: false);
				break;
			case "ACT":
				dt_set_st_cut("viw", 1, 102, 0, 0, in_wz_flg: false);
				break;
			case "DRW":
				dt_set_st_cut("mdn", 1, 4, 0, 0, in_wz_flg: false);
				break;
			case "CLL":
				dt_set_st_cut("viw", 1, 4, 0, 0, in_wz_flg: false);
				break;
			case "SET":
				dt_set_st_cut("viw", 1, 20, 0, 0, in_wz_flg: false);
				break;
			case "VER":
				dt_set_st_cut("viw", 1, 1, 0, 0, in_wz_flg: false);
				break;
			case "PTD":
				dt_set_st_cut("viw", 1, 1, 0, 0, in_wz_flg: false);
				break;
			case "POP":
				dt_set_st_cut("viw", 1, 1, 0, 0, in_wz_flg: false);
				break;
			case "UDO":
				dt_set_st_cut("viw", 1, 1, 0, 2, in_wz_flg: false);
				break;
			case "CST":
				dt_set_st_cut("viw", 0, 3, 0, 0, in_wz_flg: false);
				break;
			case "PIT":
				dt_set_st_cut("mdn", 1, 11, 0, 2, in_wz_flg: false);
				break;
			case "MSK":
				dt_set_st_cut("mdn", 1, 1, 0, 2, in_wz_flg: false);
				break;
			case "MPT":
				dt_set_st_cut("mdn", 0, 4, 0, 2, in_wz_flg: false);
				break;
		}
	}

	/// <summary>
	/// Title and summary are built in one pass; str_mode 0 returns the title and any other value
	/// the summary. The payload must already be long enough for the indexes the chosen name reads,
	/// or the lookup throws.
	/// </summary>
	public string cvt_msg_str(int str_mode)
	{
		string title = "";
		string summary = "";
		switch (name)
		{
			case "RGB":
				title = "カラ－バランス";
				summary += "　赤(R)要素　変換:" + data[0] + "\r\n";
				summary += "　緑(G)要素　変換:" + data[1] + "\r\n";
				summary += "　青(B)要素　変換:" + data[2] + "\r\n";
				// A 1 in the last slot appends the mask marker with no trailing line break.
				if (data[3] == 1)
				{
					summary += "マスク";
				}
				break;
			case "MPT":
				title = "マスク範囲塗りつぶし";
				summary += "　赤(R):" + data[0] + "\r\n";
				summary += "　緑(G):" + data[1] + "\r\n";
				summary += "　青(B):" + data[2] + "\r\n";
				break;
			case "ICT":
				title = "明るさ・コントラスト";
				summary += "  　　　明るさ:" + data[256] + "\r\n";
				summary += "　コントラスト:" + data[257] + "\r\n";
				break;
			case "HSI":
				title = "色相・明度・彩度　変換";
				summary += "　色相(H)要素　変換:" + data[0] + "\r\n";
				summary += "　彩度(S)要素　変換:" + data[1] + "\r\n";
				summary += "　明度(I)要素　変換:" + data[2] + "\r\n";
				if (data[3] == 1)
				{
					summary += "マスク";
				}
				break;
			case "TCV":
				// Mode 4 leaves the switch at once, so the summary stays empty and no mask marker
				// is added.
				if (data[256] == 4)
				{
					title = "コントラスト補正";
					break;
				}
				title = "ト－ンカ－ブ";
				switch (data[256])
				{
					case 0:
						summary = "通常　変換";
						break;
					case 1:
						summary = "赤(R)要素　変換\r\n";
						break;
					case 2:
						summary = "緑(G)要素　変換\r\n";
						break;
					case 3:
						summary = "青(B)要素　変換\r\n";
						break;
				}
				if (data[257] == 1)
				{
					summary += "マスク";
				}
				break;
			case "HST":
				title = "ヒストグラム";
				switch (data[256])
				{
					case 0:
						summary = "通常　変換";
						break;
					case 1:
						summary = "赤(R)要素　変換\r\n";
						break;
					case 2:
						summary = "緑(G)要素　変換\r\n";
						break;
					case 3:
						summary = "青(B)要素　変換\r\n";
						break;
				}
				if (data[257] == 1)
				{
					summary += "マスク";
				}
				break;
			case "CLR":
				title = "色かぶり修正";
				summary += "　サンプル color:\r\n";
				summary += "　赤(R)要素　変換:" + data[0] + "\r\n";
				summary += "　緑(G)要素　変換:" + data[1] + "\r\n";
				summary += "　青(B)要素　変換:" + data[2] + "\r\n";
				summary += "    \r\n";
				summary += "　目標 color:\r\n";
				summary += "　赤(R)要素　変換:" + data[3] + "\r\n";
				summary += "　緑(G)要素　変換:" + data[4] + "\r\n";
				summary += "　青(B)要素　変換:" + data[5] + "\r\n";
				summary += "    \r\n";
				summary += "　明度　適応率:" + data[6] + "\r\n";
				summary += "    \r\n";
				summary += "　色相　適応率:" + data[7] + "\r\n";
				if (data[8] == 1)
				{
					summary += "マスク";
				}
				break;
			case "BRE":
				title = "バリエ－ション";
				summary += "　赤(R)要素　変換:" + data[0] + "\r\n";
				summary += "　緑(G)要素　変換:" + data[1] + "\r\n";
				summary += "　青(B)要素　変換:" + data[2] + "\r\n";
				break;
			case "BKS":
				// data[1] is the sharpen share and data[2] the blur share, as cvt_BKS reads them. No
				// branch matches when both are 0, so the title stays empty unless data[0] is 2, 4 or 5.
				if (data[1] > 0 && data[2] == 0)
				{
					title = "シャ－プ";
				}
				if (data[1] == 0 && data[2] > 0)
				{
					title = "ぼかし";
				}
				if (data[1] > 0 && data[2] > 0)
				{
					title = "ポ－トレ－トシャ－プ";
				}
				// Codes 2, 4 and 5 replace whatever title the share tests chose; 0 and 1 only set
				// the summary.
				switch (data[0])
				{
					case 0:
						summary = "（通常）";
						break;
					case 1:
						summary = "（強）";
						break;
					case 2:
						title = "ノイズ除去";
						break;
					case 4:
						title = "ラプシアン";
						break;
					case 5:
						title = "輪郭線";
						break;
				}
				break;
			case "BSD":
				title = "振動";
				summary += "変換率：" + data[1] + "Pixel\r\n";
				summary += "変換方向:";
				switch (data[0])
				{
					case 0:
						summary += "左右";
						break;
					case 1:
						summary += "上下";
						break;
				}
				break;
			case "GSK":
				title = "減色";
				break;
			case "MNK":
				title = "モノクロ";
				break;
			case "NGA":
				title = "ネガ反転";
				break;
			case "GKH":
				title = "逆光補正";
				break;
			case "NKT":
				title = "二階調";
				summary += "　分岐値:" + data[0] + "\r\n";
				break;
			case "NIZ":
				title = "ノイズ";
				switch (data[0])
				{
					case 0:
						summary = "カラ－\r\n";
						break;
					case 1:
						summary = "モノクロ\r\n";
						break;
				}
				// Appended whatever data[0] holds, so an unknown mode gives only the rate line.
				summary += "適応率：" + data[1] + "% \r\n";
				break;
			case "ROL":
				title = "回転・反転";
				// Mode 0 appends an angle label, with text only for 0, 90, 180 and 270; mode 1
				// replaces the summary with the mirror type.
				switch (data[0])
				{
					case 0:
						summary += "回転角度\r\n";
						switch (data[1])
						{
							case 0:
								summary += "０度";
								break;
							case 90:
								summary += "９０度（時計周り）";
								break;
							case 270:
								summary += "９０度（反時計周り）";
								break;
							case 180:
								summary += "１８０度";
								break;
						}
						break;
					case 1:
						summary = "回転種類\r\n";
						switch (data[1])
						{
							case 0:
								summary += "処理無し\r\n";
								break;
							case 1:
								summary += "写像（水平）\r\n";
								break;
							case 2:
								summary += "写像（垂直）\r\n";
								break;
							case 3:
								summary += "写像（水平＆垂直）\r\n";
								break;
						}
						break;
				}
				break;
			case "ROLM":
				title = "回転・反転";
				summary = "回転角度 :" + data[0] + "\r\n";
				break;
			case "WZ":
				title = "拡大・縮小";
				switch (data[0])
				{
					case 0:
						summary = "最近傍補間      \r\n";
						break;
					case 1:
						summary = "高品質双三次補間\r\n";
						break;
					case 2:
						summary = "高品質双一次補間\r\n";
						break;
					case 3:
						summary = "高品質          \r\n";
						break;
					case 4:
						summary = "低品質          \r\n";
						break;
					case 5:
						summary = "双三次補間      \r\n";
						break;
					case 6:
						summary = "双一次補間      \r\n";
						break;
				}
				summary += "　Ｗ:" + data[1] + "\r\n";
				summary += "　Ｈ:" + data[2] + "\r\n";
				break;
			case "SZ":
				title = "サイズ変更";
				summary += "開始　Ｘ:" + data[0] + "\r\n";
				summary += "開始　Ｙ:" + data[1] + "\r\n";
				summary += "変更  Ｗ:" + data[2] + "\r\n";
				summary += "変更  Ｈ:" + data[3] + "\r\n";
				break;
			case "LOD":
				title = "ｌｏａｄ";
				summary = " file: " + System.IO.Path.GetFileName(dtst) + "\r\n";
				break;
			case "SAV":
				title = "ＳＡＶＥ";
				summary = " file: " + System.IO.Path.GetFileName(dtst) + "\r\n";
				summary += "保存形式 :";
				// Codes 1 to 4 pick a format; any other code, 0 included, is shown as bmp.
				switch (data[0])
				{
					case 1:
						summary += "bmp\r\n";
						break;
					case 2:
						summary += "jpeg\r\n";
						break;
					case 3:
						summary += "tiff\r\n";
						break;
					case 4:
						summary += "gif\r\n";
						break;
					default:
						summary += "bmp\r\n";
						break;
				}
				summary += "画像圧縮率:" + data[1] + "%\r\n";
				break;
			case "PIT":
				// Pen mode returns before any shape summary is built.
				if (data[0] == 0)
				{
					title = "ペン";
					break;
				}
				title = "ペイント";
				summary = "描画種類:\r\n";
				// Shape codes other than 1 to 3 add no shape text but still get the fill line.
				switch (data[0])
				{
					case 1:
						summary += "自由曲線 :";
						break;
					case 2:
						summary += "円　　　 :";
						break;
					case 3:
						summary += "四角　　 :";
						break;
				}
				switch (data[1])
				{
					case 0:
						summary += "塗りつぶし\r\n";
						break;
					case 1:
						summary += "境界線　　\r\n";
						break;
				}
				break;
			case "ACT":
			case "LOG":
				title = "履歴・バッチ";
				break;
			case "CLL":
				title = "カラ－パレット";
				break;
			case "SET":
				title = "設定";
				break;
			case "VER":
				title = "バ-ジョン情報";
				break;
			case "PTD":
				title = "画像情報";
				break;
			case "UDO":
				title = "元に戻す";
				break;
			case "POP":
				title = "プレビュ－　ファイルｌｏａｄ";
				break;
			case "CST":
				title = "カラ－設定";
				break;
			default:
				title = "err str no setting";
				break;
		}
		if (str_mode == 0)
		{
			return title;
		}
		return summary;
	}
}
/// <summary>
/// RGB triple plus a cached average in RGB.
/// </summary>
public struct clr
{
	public int R;

	public int G;

	public int B;

	public int RGB;

	public void clr_RGB_set()
	{
		// Each channel is divided before summing, so truncation can lose up to 2: (255,255,255)
		// gives 255, but (1,1,1) gives 0.
		RGB = checked(R / 3 + G / 3 + B / 3);
	}

	public void set(int in_R, int in_G, int in_B)
	{
		R = in_R;
		G = in_G;
		B = in_B;
	}
}
public struct xy
{
	public int X;

	public int Y;

	/// <summary>
	/// Copies the mouse position as reported by the event.
	/// </summary>
	public void xy_e_set(MouseEventArgs e)
	{
		X = e.X;
		Y = e.Y;
	}
}
public struct clr_line
{
	public string RGB_mode;

	public int[] line;

	/// <summary>
	/// Copies the first 256 entries as the curve and turns slot 256 into a channel name, so in_msg
	/// needs at least 257 entries; unknown codes fall back to "RGB".
	/// </summary>
	public void msg_clr_line_make(int[] in_msg)
	{
		line = new int[256];
		Array.Copy(in_msg, line, 256);
		switch (in_msg[256])
		{
			case 0:
				RGB_mode = "RGB";
				break;
			case 1:
				RGB_mode = "R";
				break;
			case 2:
				RGB_mode = "G";
				break;
			case 3:
				RGB_mode = "B";
				break;
			default:
				RGB_mode = "RGB";
				break;
		}
	}
}
public struct HST_data
{
	public int[] line_R;

	public int[] line_G;

	public int[] line_B;

	public int[] line_RGB;

	public int[] line_H;

	public int[] line_S;

	public int[] line_I;

	public int all_pix;

	public clr_dt over_cnt;

	public clr_dt under_cnt;

	public clr_dt over_cnt_ps;

	public clr_dt under_cnt_ps;

	public void define()
	{
		line_R = new int[256];
		line_G = new int[256];
		line_B = new int[256];
		line_RGB = new int[256];
	}
}
public struct data_line
{
	public int[] line;

	/// <summary>
	/// Builds a 256-entry piecewise-linear curve through (st_pt,0), (sn_pt,128) and (ed_pt,255),
	/// assuming st_pt &lt; sn_pt &lt; ed_pt.
	/// </summary>
	public void hst_data_make(int st_pt, int sn_pt, int ed_pt)
	{
		double out_pt = 0.0;
		// An empty span (an equal pair) has an infinite slope, but its branch below never runs.
		double st_slope = 128.0 / checked(sn_pt - st_pt);
		double ed_slope = 128.0 / checked(ed_pt - sn_pt);
		line = new int[256];
		for (int in_pt = 0; in_pt <= 255; in_pt++)
		{
			if (in_pt > st_pt && in_pt <= sn_pt)
			{
				out_pt = st_slope * (in_pt - st_pt);
			}
			if (in_pt < ed_pt && in_pt > sn_pt)
			{
				out_pt = 128.0 + ed_slope * (in_pt - sn_pt);
			}
			// These checks run after the ramps and override them, so inputs at or below st_pt map
			// to 0 and inputs at or above ed_pt to 255.
			if (in_pt <= st_pt)
			{
				out_pt = 0.0;
			}
			if (in_pt >= ed_pt)
			{
				out_pt = 255.0;
			}
			// Subtracting in_pt makes each entry a delta. Example: st=0, sn=100, ed=255 gives entry
			// 50 = 64-50 = 14.
			line[in_pt] = checked((int)(out_pt - in_pt));
		}
	}
}
/// <summary>
/// One color held both as R, G, B with an average and as H (0..359), S and I (0..255).
/// </summary>
public struct clr_dt
{
	public int R;

	public int G;

	public int B;

	public int RGB;

	public int H;

	public int S;

	public int I;

	public void set(int in_R, int in_G, int in_B)
	{
		R = in_R;
		G = in_G;
		B = in_B;
	}

	public void clr_input(clr in_clr)
	{
		R = in_clr.R;
		G = in_clr.G;
		B = in_clr.B;
		RGB = in_clr.RGB;
	}

	public clr clr_output()
	{
		clr result = default(clr);
		result.R = R;
		result.G = G;
		result.B = B;
		result.RGB = RGB;
		return result;
	}

	public void clr_rmt_cvt()
	{
		if (R > 255)
		{
			R = 255;
		}
		if (G > 255)
		{
			G = 255;
		}
		if (B > 255)
		{
			B = 255;
		}
		if (RGB > 255)
		{
			RGB = 255;
		}
		if (R < 0)
		{
			R = 0;
		}
		if (G < 0)
		{
			G = 0;
		}
		if (B < 0)
		{
			B = 0;
		}
		if (RGB < 0)
		{
			RGB = 0;
		}
	}

	/// <summary>
	/// Adds deltas to the current H, S and I, clamping rather than wrapping: hue 350 plus 20 gives
	/// 359.
	/// </summary>
	public void clr_HSI_data_cvt(int in_H, int in_S, int in_I)
	{
		double s_wt;
		// A near-grey color (S at most 3) gets no saturation change.
		if (S <= 3)
		{
			in_S = 0;
		}
		// The weight follows 510*(S/255)^2 below 128 and a mirrored curve above, so low
		// saturations move little. Example: S=64 gives weight 32.1, and a delta of 100 becomes 12;
		// S=255 gives about 254, almost the full delta.
		if (S < 128)
		{
			s_wt = 510.0 * (S / 255.0) * (S / 255.0);
		}
		else
		{
			double s_rv = 127.0 + (127.0 - S);
			s_wt = 127.0 - 510.0 * (s_rv / 255.0) * (s_rv / 255.0) + 127.0;
		}
		in_S = checked((int)(in_S * (s_wt / 255.0)));
		H = rimit_ctr_int(checked(in_H + H), 0, 359);
		S = rimit_ctr_int(checked(in_S + S), 0, 255);
		I = rimit_ctr_int(checked(in_I + I), 0, 255);
	}

	public int rimit_ctr_int(int in_clr, int min_rng, int max_rng)
	{
		if (in_clr > max_rng)
		{
			in_clr = max_rng;
		}
		if (in_clr < min_rng)
		{
			in_clr = min_rng;
		}
		return in_clr;
	}

	public void clr_RGB_data_set()
	{
		RGB = checked(R / 3 + G / 3 + B / 3);
	}

	/// <summary>
	/// The average is taken from the input channels before they are converted to hue, saturation
	/// and intensity.
	/// </summary>
	public void clr_adv_data_set()
	{
		clr_RGB_data_set();
		clr_rgb_hls_cvt();
	}

	public void clr_adv_data_set_rev()
	{
		// Channels are rebuilt first so the average reflects the new R, G, B.
		clr_hls_rgb_cvt();
		clr_RGB_data_set();
	}

	/// <summary>
	/// Intensity is the largest channel, so grey (all equal) gives H=0 and S=0.
	/// </summary>
	public void clr_rgb_hls_cvt()
	{
		H = 0;
		S = 0;
		I = 0;
		int[] srt = { R, G, B };
		Array.Sort(srt);
		int max = srt[2];
		double rng = checked(max - srt[0]);
		I = max;
		if (rng == 0.0)
		{
			H = 0;
		}
		else
		{
			// Saturation is (max-min)/max on a 0..255 scale. Example: R=200, G=100, B=50 gives
			// S=(150*255)/200=191. Division by max is reached only when max differs from min, so
			// it is never zero.
			S = checked((int)(rng * 255.0 / max));
		}
		if (S == 0)
		{
			H = 0;
			return;
		}
		// Each channel is scaled by 60/(max-min). The difference of two scaled values gives the
		// offset inside a 60-degree sector, and the constant max cancels in each subtraction.
		int R_h = checked(max - (int)(R * 60.0 / rng));
		int G_h = checked(max - (int)(G * 60.0 / rng));
		int B_h = checked(max - (int)(B * 60.0 / rng));
		// Example: R=200, G=100, B=50, range 150 gives R_h=120, G_h=160, B_h=180, so H=180-160=20.
		if (R == max)
		{
			H = checked(B_h - G_h);
		}
		else if (G == max)
		{
			H = checked(120 + R_h - B_h);
		}
		else
		{
			H = checked(240 + G_h - R_h);
		}
		// A red-max color with B above G gives a negative hue, e.g. R=200, G=50, B=100 yields -20,
		// wrapped to 340.
		if (H < 0)
		{
			H = checked(H + 360);
		}
	}

	public void clr_hls_rgb_cvt()
	{
		if (S == 0)
		{
			R = G = B = I;
			return;
		}
		// H*6 maps hue 0..359 onto six 360-wide sectors; h_6/360 picks the sector and h_6%360
		// the position inside it. Example: H=100 gives 600, sector 1, offset 240.
		int h_6 = checked(H * 6);
		double ofs = h_6 % 360;
		// low is the lowest channel, fall falls and rise rises across the sector. Example: I=200,
		// S=255, offset 240 gives low=0, fall=66, rise=133.
		int low = checked((int)(I * (255.0 - S) / 255.0));
		int fall = checked((int)(I * (255.0 - S * ofs / 360.0) / 255.0));
		int rise = checked((int)(I * (255.0 - S * (360.0 - ofs) / 360.0) / 255.0));
		// Hues 300..359 give sector 5, which the default branch handles along with any hue outside
		// 0..359.
		switch (h_6 / 360)
		{
			case 0:
				R = I;
				G = rise;
				B = low;
				break;
			case 1:
				R = fall;
				G = I;
				B = low;
				break;
			case 2:
				R = low;
				G = I;
				B = rise;
				break;
			case 3:
				R = low;
				G = fall;
				B = I;
				break;
			case 4:
				R = rise;
				G = low;
				B = I;
				break;
			default:
				R = I;
				G = low;
				B = fall;
				break;
		}
		clr_rmt_cvt();
	}
}
