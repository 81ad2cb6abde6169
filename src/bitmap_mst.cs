/*
 * Manages the main working image and its command history. cvt_mst_define takes each command and,
 * for most of them, resets the progress counters, keeps a copy of the image for undo and records
 * history. cvt_mst then performs the command, stepping one pattern per call where patterns apply,
 * and returns percent progress. History sits in msg_log with a parallel list in msg_act[0],
 * msg_act[1..] hold batches read by act_load, and ACT and LOG fill msg_cvt as a replay list. Image
 * and batch files go through cvt_load, cvt_save, cvt_acs and act_save, and bmp_un_do toggles undo
 * and redo.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Encoder = System.Drawing.Imaging.Encoder;

public class bitmap_mst : bitmap_super
{//画像管理クラス
	//画像命令書き換えフラグ
	public static int cvt_act_cnt = 0;
	public static int cvt_pt_cnt = 0;
	//命令書き換え
	//画像繰り戻し処理用
	public msg_data[][] msg_act;
	/// <summary>
	/// msg_log_ud is the last logged command, re-added on redo; undo_set_flg is true after an undo,
	/// so the next bmp_un_do redoes instead.
	/// </summary>
	public msg_data msg_log_ud = new msg_data();
	public bool undo_set_flg = false;
	static msg_data cvt_msg = new msg_data();

	//基準となる画像ファイルの種類
	public long ptd_filesize = 0;
	public string ptd_mst_file_name;
	public string ptd_upd_file_time;
	public int ptd_mst_w = 0;
	public int ptd_mst_h = 0;
	public string ptd_raw;
	public string ptd_pix;
	//親ウィンドゥのフォルダ
	public string root_pass = @"c:\";
	//処理対象のファイル名
	public string tgt_FileName = "stt";
	//変換命令
	public msg_data[] msg_cvt = new msg_data[1];
	//命令履歴
	public msg_data[] msg_log = new msg_data[1];

	//描画用
	public Graphics g_pen;
	public Graphics g_stk;
	//マスク表示色と透過率
	public clr msk_brd_clr;
	public int msk_brd_ps = 50;
	public ImageAttributes ia;

	//命令語群
	//画像切り替え処理
	public void cvt_mst_define(msg_data in_msg)
	{
		cvt_msg = in_msg;
		switch (cvt_msg.name)
		{
			case "LOD":	//コンテンツファイル読み込み
												//連続した命令語処理の進行分
				cvt_pt_cnt = 0;
				//命令履歴のクリア
				msg_log = new msg_data[1];
				// msg_act[0] gets the same new array as msg_log, so the first entry written in
				// place appears in both; later appends reallocate each array separately.
				msg_act[0] = msg_log;
				//命令語履歴に追加
				msg_log_set(in_msg);
				break;
			case "SAV":	//コンテンツファイル保存
				//連続した命令語処理の進行分
				cvt_pt_cnt = 0;
				//ファイル名に変更がない場合は履歴を先頭の命令だけにする
				if (in_msg.data[0] == -1 || tgt_FileName == in_msg.dtst)
				{
					// An overwrite (data[0] of -1) or a save under the current name trims history
					// to its first entry; a save under a new name keeps it all.
					msg_data first_msg = msg_log[0];
					//命令履歴のクリア
					msg_log = new msg_data[1];
					msg_act[0] = msg_log;
					msg_log_set(first_msg);
				}
				break;
			case "LOG":	//命令履歴変更
				//画像変換の進捗
				cvt_act_cnt = 0;
				//連続した命令語処理の進行分
				cvt_pt_cnt = 0;
				//履歴をコピー
				msg_cvt = new msg_data[in_msg.data[0]];
				// Replays the first data[0] history entries, e.g. 3 replays entries 0–2; history
				// is then cleared and cvt_mst logs each entry again as it finishes.
				Array.Copy(msg_log, msg_cvt, in_msg.data[0]);
				//命令履歴のクリア
				msg_log = new msg_data[1];
				msg_act[0] = msg_log;
				break;
			case "ACT":
				//バッチの最初の命令も現在の画像を元にする
				bmp_log_set();
				//画像変換の進捗
				cvt_act_cnt = 0;
				//連続した命令語処理の進行分
				cvt_pt_cnt = 0;
				//履歴をコピー
				msg_cvt = new msg_data[1];
				// data[1] picks the batch and data[2] onward hold entry indexes minus one; -1 is
				// skipped except at data[2], where it adds the ACT entry itself. For a batch with
				// three commands data[2]..data[4] are read, so {_,1,0,-1,2} picks entries 1 and 3.
				for (int a_cnt = 2; a_cnt <= msg_act[in_msg.data[1]].Length; a_cnt++)
				{
					if (in_msg.data[a_cnt] > -1 || a_cnt == 2)
					{
						msg_line_add(ref msg_cvt, msg_act[in_msg.data[1]][in_msg.data[a_cnt] + 1]);
					}
				}
				break;
			case "UDO":
				bmp_un_do();
				break;
			// Other commands copy the image to bitmap_log before it changes, for undo, and stay
			// out of history while msk_flg is set.
			default:
				//連続した命令語処理の進行分
				cvt_pt_cnt = 0;
				//画像変換画像をコピー
				bmp_log_set();
				//マスク処理中でない場合は履歴に追加
				if (msk_flg == false)
				{
					//命令語履歴に追加
					msg_log_set(in_msg);
				}
				break;
		}
	}
	//画像変換
	protected override void event_cvt_don(msg_data in_msg, ptn_data tgt_ptn)
	{
		switch (in_msg.name)
		{
			case "LOD":	//画像読み込み ※in_msg.data[0]・画像読み込みしない=-1
				cvt_load(in_msg.dtst, in_msg.data[0]);
				break;
			case "SAV":	//画像保存
				cvt_save(in_msg.dtst, in_msg.data[0], in_msg.data[1]);
				break;
			case "ACS":	//命令ファイル保存
				// ACS needs at least 102 data values: mode and batch index, then 100 entry indexes
				// passed on to act_save.
				int[] acs_in_dt = new int[100];
				Array.Copy(in_msg.data, 2, acs_in_dt, 0, 100);
				cvt_acs(in_msg.dtst, in_msg.data[0], in_msg.data[1], acs_in_dt);
				break;
		}
	}

	//画像変換算出
	public int cvt_mst()
	{
		// Returns progress 0–100; LOD gives 100 on success and 200 when loading fails.
		int cvt_no_pr = 0;
		switch (cvt_msg.name)
		{
			case "LOD":	//画像読み込み ※in_msg.data[0]・画像読み込みしない=-1
									//画像読み込みが完了したら
				if (cvt_load(cvt_msg.dtst, cvt_msg.data[0]) == 0)
				{ cvt_no_pr = 100; }
				else
				{ cvt_no_pr = 200; }
				break;
			// Each call advances the current msg_cvt command by one pattern; when it finishes, the
			// image is kept for undo, the command is logged and the next one selected. Progress is
			// finished commands over total, e.g. 2 of 5 gives 40; an empty list gives 100 at once.
			case "ACT":
			case "LOG":
				//命令文の最後まで行っていないなら
				if (msg_cvt.Length > cvt_act_cnt)
				{
					//各命令の処理が終わったら
					if (cvt_don_pt(msg_cvt[cvt_act_cnt]) == 100)
					{
						//セルの編集を改変
						bmp_log_set();
						//命令語履歴に追加
						msg_log_set(msg_cvt[cvt_act_cnt]);
						//命令の進捗をリセット
						cvt_act_cnt++;
						cvt_cel_wh(36000);
						//連続した命令語処理の進行分
						cvt_pt_cnt = 0;
					}
					//画像変換完了パーセントを出力
					cvt_no_pr = (int)((double)cvt_act_cnt / (double)(msg_cvt.Length) * 100);
				}
				else
				{
					//命令文の最後までいったら変換完了にする（各命令は実行時に履歴に追加済み）
					cvt_no_pr = 100;
				}
				break;
			default:
				//画像命令の変換
				cvt_no_pr = cvt_don_pt(cvt_msg);
				break;
		}
		//画像変換の進捗比
		return cvt_no_pr;
	}

	//画像変換スナップ表示用
	public Bitmap bitmap_snl;
	/// <summary>
	/// Scales the whole image by pre_fit_ps(100, 100) taken as a percentage, e.g. 25 turns 800×600
	/// into 200×150.
	/// </summary>
	public void cvt_snl()
	{
		//スナップ画像生成
		double ps_ps = pre_fit_ps(100, 100) / 100.0;
		bitmap_snl = new System.Drawing.Bitmap(bitmap
																						, (int)(bitmap.Width * ps_ps)
																						, (int)(bitmap.Height * ps_ps));
	}

	//表示画像用に透過に合成
	public Bitmap cvt_msk(Bitmap in_msk_bmp)
	{
		// Returns a new image for the caller to dispose. Row 4 of the matrix adds msk_brd_clr to
		// each channel, clamped, and Matrix33 scales alpha by msk_brd_ps/100: with red and 50, a
		// black mask pixel becomes red at half opacity while a white one stays white. The mask
		// must be at least as large as bitmap.
		Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
		Bitmap clone_msk_fg = in_msk_bmp.Clone(rect, PixelFormat.Format24bppRgb);
		Bitmap clone_bmp_bg = bitmap.Clone(rect, PixelFormat.Format24bppRgb);
		Graphics mg_clone_bmp_bg = Graphics.FromImage(clone_bmp_bg);
		Image ima_clone_msk_fg = clone_msk_fg;
		ImageAttributes ia = new ImageAttributes();
		ColorMatrix cm = new ColorMatrix();
		cm.Matrix40 = (((float)msk_brd_clr.R) / 255);
		cm.Matrix41 = (((float)msk_brd_clr.G) / 255);
		cm.Matrix42 = (((float)msk_brd_clr.B) / 255);
		cm.Matrix00 = 1;
		cm.Matrix11 = 1;
		cm.Matrix22 = 1;
		cm.Matrix33 = (((float)msk_brd_ps) / 100);
		cm.Matrix44 = 1;
		ia.SetColorMatrix(cm);
		mg_clone_bmp_bg.DrawImage(ima_clone_msk_fg
																										, rect, 0, 0, ima_clone_msk_fg.Width, ima_clone_msk_fg.Height
																										, GraphicsUnit.Pixel, ia);
		mg_clone_bmp_bg.Dispose();
		clone_msk_fg.Dispose();
		ia.Dispose();
		return clone_bmp_bg;
	}

	//画像変換命令語処理用
	protected int cvt_don_pt(msg_data in_msg)
	{
		// Runs one pattern per call with the static cvt_pt_cnt as cursor. A non-zero ps_add
		// returns 100 without advancing; otherwise progress is patterns done over ptn.Length, e.g.
		// 1 of 3 gives 33.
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

	public Pen pen_clr = new Pen(Color.Red, 4);
	public SolidBrush bsh_clr = new SolidBrush(Color.Red);
	public Point[] pen_line = new Point[2];
	public void cvt_PEN(clr in_clr, Point in_xy_fr, Point in_xy_to, int pen_rng, int pen_rng_b)
	{
		Point to_p = new Point();
		to_p.X = in_xy_to.X;
		to_p.Y = in_xy_to.Y;
		// A first point of (0,0) means the line has not started.
		// Grows the polyline by one point per call by reallocating the array.
		if (pen_line[0].X != 0 || pen_line[0].Y != 0)
		{
			Point[] pen_temp = new Point[pen_line.Length + 1];
			Array.Copy(pen_line, pen_temp, pen_line.Length);
			pen_line = pen_temp;
			pen_line[pen_line.Length - 1] = to_p;
		}
		else
		{
			// Both slots get the first point, so the array already holds a two-point line.
			pen_line[0] = to_p;
			pen_line[1] = to_p;
		}
	}

	//画像ファイルの読み込み
	public int cvt_load(string in_FileName, int load_mode)
	{
		// Returns 0 on success and 1 after a message for a missing or undecodable file; only
		// load_mode 1 makes the file the save target.
		FileStream fs;
		Bitmap ope_bmp;
		if (System.IO.File.Exists(in_FileName))
		{
			//ファイルを開く
			try
			{
				fs = new System.IO.FileStream(in_FileName, System.IO.FileMode.Open,
								System.IO.FileAccess.Read);
				// The Bitmap is copied from the stream image so the file can be closed afterwards
				// without leaving the Bitmap tied to the stream; a decode error closes it too.
				using (fs)
				using (Image fs_img = Image.FromStream(fs))
				{
					ope_bmp = new Bitmap(fs_img);
				}
			}
			catch
			{
				//エラー
				MessageBox.Show("ファイルが開けません。　ファイル形式が未知の形式です：" + in_FileName,
								"ファイルオ－プンエラ－");
				return 1;
			}
			if (load_mode == 1)
			{
				//ファイル名を格納
				tgt_FileName = in_FileName;
			}
			Rectangle ope_rt = new Rectangle(0, 0, ope_bmp.Width, ope_bmp.Height);
			// Kept as 24bpp whatever the file's format, and copied to bitmap_log at once so undo
			// returns to the loaded image.
			bitmap = ope_bmp.Clone(ope_rt, PixelFormat.Format24bppRgb);
			bmp_log_set();
			ope_bmp.Dispose();
			//コンテンツファイル情報を格納
			System.IO.FileInfo fi = new System.IO.FileInfo(in_FileName);
			ptd_filesize = fi.Length;
			ptd_upd_file_time = fi.LastWriteTime.ToString();
			ptd_mst_file_name = System.IO.Path.GetFileNameWithoutExtension(in_FileName);
			ptd_raw = System.IO.Path.GetExtension(in_FileName);
			ptd_mst_w = bitmap.Width;
			ptd_mst_h = bitmap.Height;
			return 0;
		}
		else
		{
			MessageBox.Show("ファイルが開けません。　ファイルが存在しません："
						+ in_FileName, "ファイルオ－プンエラ－");
			return 1;
		}
	}
	//画像ファイルの保存
	public int cvt_save(string in_FileName, int sv_mode, int quality)
	{
		//エンコードの種類
		string mineType = "image/bitmap";
		EncoderParameters eps = new EncoderParameters(1);
		EncoderParameter ep = new EncoderParameter(Encoder.Quality, quality);
		eps.Param[0] = ep;
		// Modes 1–4 force BMP, JPEG, TIFF or GIF; any other mode, including -1 for overwrite, uses
		// the encoder whose list holds the file's extension.
		switch (sv_mode)
		{
			case 1:
				mineType = "image/bmp";
				break;
			case 2:
				mineType = "image/jpeg";
				break;
			case 3:
				mineType = "image/tiff";
				break;
			case 4:
				mineType = "image/gif";
				break;
			default:
				//上書き保存(-1)は開いたファイルの拡張子の形式で保存する
				mineType = "image/bmp";
				foreach (ImageCodecInfo enc in ImageCodecInfo.GetImageEncoders())
				{
					// The added ';' lets the last pattern of a list such as *.BMP;*.DIB;*.RLE
					// match too; a later matching encoder replaces an earlier one.
					if ((enc.FilenameExtension + ";").Contains("*" + Path.GetExtension(in_FileName).ToUpper() + ";"))
					{
						mineType = enc.MimeType;
					}
				}
				break;
		}
		ImageCodecInfo ici = GetEncoderInfo(mineType);
		//ファイル名に拡張子を指定する（上書き保存はそのままのファイル名）
		string ext = ici.FilenameExtension.Split(';')[0];
		// The encoder's first pattern, e.g. *.JPG, gives .jpg, which replaces the file's extension
		// except on overwrite.
		ext = Path.GetExtension(ext).ToLower();
		string fileName = sv_mode == -1 ? in_FileName : Path.ChangeExtension(in_FileName, ext);

		try
		{
			//保存
			bitmap.Save(fileName, ici, eps);
		}
		catch
		{
			//エラー
			MessageBox.Show("ファイルが保存できません：" + in_FileName, "ファイル保存エラ－");
			return 1;
		}
		//保存したファイル名を格納
		tgt_FileName = in_FileName;
		return 0;
	}
	private static ImageCodecInfo GetEncoderInfo(string mineType)
	{
		foreach (ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders())
		{
			if (ici.MimeType == mineType)
			{
				return ici;
			}
		}
		return null;
	}

	//ビットマップから色取得
	public clr cvt_xy_clr(int x, int y, int tgt_rng)
	{
		// pix_data starts with zero channels, so out-of-bounds samples met before any in-bounds
		// one add nothing.
		Color pix_data = new Color();
		clr_dt clr = new clr_dt();
		// Samples a square of roughly tgt_rng pixels centred on x,y; outside positions reuse the
		// last in-bounds colour. The square is tgt_rng/2*2+1 pixels wide, so an even tgt_rng
		// visits one row and column more.
		int rng_w = tgt_rng / 2 * 2 + 1;
		for (int rng_x = 0 - (tgt_rng) / 2; rng_x <= tgt_rng / 2; rng_x++)
		{
			for (int rng_y = 0 - (tgt_rng) / 2; rng_y <= tgt_rng / 2; rng_y++)
			{
				if (x + rng_x >= 0 && x + rng_x < bitmap.Width
					&& y + rng_y >= 0 && y + rng_y < bitmap.Height)
				{
					pix_data = bitmap.GetPixel(x + rng_x, y + rng_y);
				}
				clr.R += pix_data.R;
				clr.G += pix_data.G;
				clr.B += pix_data.B;
			}
		}
		// Divides by every sample, e.g. tgt_rng 3 covers offsets -1..1 and divides each sum by 9.
		clr.R = clr.R / (rng_w * rng_w);
		clr.G = clr.G / (rng_w * rng_w);
		clr.B = clr.B / (rng_w * rng_w);
		clr.clr_rmt_cvt();
		return clr.clr_output();
	}

	//文字列挿入
	public override void cvt_STR(string in_ctt, int[] in_msg_dt)
	{
		//文字列
		int fg_cnt_ps = 0;
		// in_ctt must begin with a font name and a label, each ended by a comma; otherwise IndexOf
		// gives -1 and Substring throws.
		int fg_cnt_le = in_ctt.IndexOf(",");
		string str_fnt_nm = in_ctt.Substring(fg_cnt_ps, fg_cnt_le);
		fg_cnt_ps += fg_cnt_le + 1;
		fg_cnt_le = in_ctt.IndexOf(",", fg_cnt_ps) - fg_cnt_ps;
		string str_label = in_ctt.Substring(fg_cnt_ps, fg_cnt_le);
		//座標
		int px_x = in_msg_dt[0];
		int px_y = in_msg_dt[1];
		//フォントの状態を格納
		FontStyle fontStyle;
		switch (in_msg_dt[8])
		{
			case 0:
				fontStyle = FontStyle.Regular;
				break;
			case 1:
				fontStyle = FontStyle.Bold;
				break;
			case 2:
				fontStyle = FontStyle.Italic;
				break;
			case 3:
				fontStyle = FontStyle.Bold | FontStyle.Italic;
				break;
			default:
				fontStyle = FontStyle.Regular;
				break;
		}
		//フォント生成
		Font fn = new Font(str_fnt_nm, in_msg_dt[7], fontStyle);
		//ブラシ生成
		SolidBrush brush = new SolidBrush(Color.FromArgb(in_msg_dt[3]
																												, in_msg_dt[4]
																												, in_msg_dt[5]));
		//グラフィックオブジェクト作成
		Graphics gra = Graphics.FromImage(bitmap);
		//アンチエイリアスを使用する場合
		if (in_msg_dt[9] == 1)
		{
			//アンチエイリアスにする
			gra.SmoothingMode = SmoothingMode.AntiAlias;
		}
		//文字列の描画
		gra.DrawString(str_label, fn, brush, px_x, px_y);
		gra.Dispose();
		brush.Dispose();
		fn.Dispose();
	}

	//命令ファイルを読み込み
	public void act_load()
	{
		//ファイルから読み込むデータを格納する変数
		string line_data = "";
		//データの読み込み開始番号
		int psi = 0;
		//データの読み込むデータの長さ
		int psj = 0;
		//データの読み込む内容を格納する変数
		int psl = 0;
		//パターンファイルの数を格納
		string[] dir_nm;
		// Batches fill msg_act[1..n] in the order Directory.GetFiles returns; files are read as
		// code page 932, as act_save writes them.
		dir_nm = Directory.GetFiles(root_pass + @"act\", "*.act");
		msg_act = new msg_data[dir_nm.Length + 1][];
		//バッチファイルの数だけ読み込む
		for (int act_rd_cnt = 1; act_rd_cnt <= dir_nm.Length; act_rd_cnt++)
		{
			//読み込むファイルと読み込み方を定義
			System.IO.StreamReader act_file
							= new System.IO.StreamReader(dir_nm[act_rd_cnt - 1]
															, Encoding.GetEncoding(932));
			psi = 0;
			psj = 0;
			msg_act[act_rd_cnt] = new msg_data[1];
			msg_act[act_rd_cnt][0].define("ACT");
			//パターンファイルの名称をdtstに格納
			msg_act[act_rd_cnt][0].dtst
															= Path.GetFileNameWithoutExtension(
																							dir_nm[act_rd_cnt - 1]);
			//行が続く限り読み込む
			msg_data temp = new msg_data();
			do
			{
				// The do/while reads once even from an empty file, where ReadLine returns null;
				// PIT lines are dropped.
				line_data = act_file.ReadLine();
				if (line_data != null)
				{
					//psiをデータの読み込み開始番号にする
					psi = 0;
					//psjをデータの読み込むデータの長さにする
					psj = line_data.IndexOf(",");
					//名称を読み込んで命令名に格納
					temp.define(line_data.Substring(psi, psj));
					//名称でない場合はデータを読み込む
					if (temp.name != "PIT")
					{
						//データの読み込み開始番号をデータの長さ+1にする
						psi += psj + 1;
						// Every field ends with a comma: XYZ,s,10,20, gives name XYZ, dtst s,
						// data[0]=10 and data[1]=20, stopping when no text follows the last comma
						// or temp.data is full.
						psj = line_data.IndexOf(",", psi) - psi;
						temp.dtst = line_data.Substring(psi, psj);
						//メッセージ配列に値を格納する処理変数
						//カンマが続く&メッセージ配列の最後に達するまでデータを格納する
						for (psl = 0; line_data.Length > psi + psj + 1
										&& temp.data.Length > psl; psl++)
						{
							//データの読み込み開始番号をデータの長さ+1にする
							psi += psj + 1;
							psj = line_data.IndexOf(",", psi) - psi;
							//読み込んだデータをメッセージ配列に格納する
							temp.data[psl] = int.Parse(line_data.Substring(psi, psj));
						}
						msg_line_add(ref msg_act[act_rd_cnt], temp);
					}
				}
			} while (act_file.Peek() > -1);
			//読み込むファイルと読み込み方を閉じる
			act_file.Close();
		}
		// Slot 0 is rebuilt from msg_log without PIT entries; a null first name means empty
		// history.
		msg_act[0] = new msg_data[1];
		if (msg_log[0].name != null)
		{
			for (int msg_line_cnt = 0; msg_log.Length > msg_line_cnt; msg_line_cnt++)
			{
				if (msg_log[msg_line_cnt].name != "PIT")
				{
					msg_line_add(ref msg_act[0], msg_log[msg_line_cnt]);
				}
			}
		}
	}
	//命令指定ファイルの保存
	public void cvt_acs(string in_file_name, int cvt_mode, int cvt_act, int[] in_ch_dt)
	{
		// Mode 0 saves history under in_file_name, mode 1 rewrites batch cvt_act under its ACT
		// entry's dtst, and mode 2 deletes that file. pass_m1 is built in every mode, so
		// msg_act[cvt_act] must exist.
		string pass_m0 = root_pass + @"act\" + in_file_name + ".act";
		string pass_m1 = root_pass + @"act\" + msg_act[cvt_act][0].dtst + ".act";
		switch (cvt_mode)
		{
			case 0:
				//履歴から指定
				act_save(0, pass_m0, msg_log, in_ch_dt);
				break;
			case 1:
				//選択コンポーネントから指定
				act_save(1, pass_m1, msg_act[cvt_act], in_ch_dt);
				break;
			case 2:
				//削除
				System.IO.File.Delete(pass_m1);
				break;
		}
	}
	//命令ファイルの保存
	public void act_save(int fil_mode, string in_file_pass, msg_data[] in_msg_dt, int[] msg_ch)
	{
		//ファイル書き込みに使う変数
		string temp = "";
		int cnp = 0;
		if (fil_mode == 0)
		{
			if (System.IO.File.Exists(in_file_pass))
			{
				System.Windows.Forms.DialogResult rs = MessageBox.Show(
					@"バッチファイル '" + System.IO.Path.GetFileNameWithoutExtension(in_file_pass) + @"' を上書きしますか？",
							"確認",
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Question);

				//何が選択されたか調べる
				if (rs == System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}
				else if (rs == System.Windows.Forms.DialogResult.No)
				{
					return;
				}

			}
		}
		//書き込みファイルと書き込み方を設定する
		System.IO.StreamWriter act_file
						= new System.IO.StreamWriter(in_file_pass, false, Encoding.GetEncoding(932));
		//選択したチャンクを取得
		for (int ch_c = 0; msg_ch.Length > ch_c; ch_c++)
		{
			// Entries follow msg_ch order and values of 0 or below are skipped, so entry 0, the
			// ACT entry or first history entry, is never written and a repeated index is written
			// twice.
			cnp = msg_ch[ch_c];
			//チャックが有効な時は書き込む
			if (cnp > 0)
			{
				// Each line is name, dtst and every data value, each followed by a comma, then
				// CRLF: the form act_load reads.
				temp = temp + in_msg_dt[cnp].name + ",";
				temp = temp + in_msg_dt[cnp].dtst + ",";
				//命令語毎の配列数ごとに数を出力
				for (int ps_b = 0; in_msg_dt[cnp].data.Length > ps_b; ps_b++)
				{
					temp = temp + in_msg_dt[cnp].data[ps_b] + ",";
				}
				//改行
				temp = temp + "\r\n";
			}
		}
		act_file.Write(temp);
		act_file.Close();
	}

	//命令を保存
	public void bmp_log_set()
	{
		//命令語履歴に追加
		image_copy(bitmap, ref bitmap_log);
	}
	public void msg_log_set(msg_data in_msg)
	{
		msg_line_add(ref msg_log, in_msg);
		//空白と色相表示変更以外ならメッセージをそれぞれ格納
		if (in_msg.name != "PIT" && in_msg.name != "LOD")
		{
			msg_line_add(ref msg_act[0], in_msg);
		}
		//変更された値をリセット
		msg_log_ud = in_msg;
		// A new command ends any pending redo, so the next bmp_un_do undoes; msg_act[0] leaves out
		// PIT and LOD.
		undo_set_flg = false;
	}
	//前履歴に戻る
	public void msg_log_del()
	{
		// Drops the last entry of both lists; msg_line_del never shrinks a one-entry list.
		msg_line_del(ref msg_log, 1);
		msg_line_del(ref msg_act[0], 1);
	}
	/// <summary>
	/// Copies bitmap_log into bitmap and the prior image, held through buf_bmp, into bitmap_log.
	/// Outside mask mode history alternates: the first call removes the last entry, the next
	/// re-adds msg_log_ud.
	/// </summary>
	public void bmp_un_do()
	{
		//バッファを保管
		Bitmap buf_bmp = bitmap;
		//undo用
		image_copy(bitmap, ref buf_bmp);
		//退避プレビューをウィンドウにコピー
		image_copy(bitmap_log, ref bitmap);
		//ウィンドウの画像を退避プレビューに退避
		image_copy(buf_bmp, ref bitmap_log);

		//マスク処理中でない場合
		if (msk_flg == false)
		{
			//undoしていた場合
			if (undo_set_flg)
			{
				//命令語履歴を再追加
				msg_log_set(msg_log_ud);
				undo_set_flg = false;
			}
			else
			{
				//命令語履歴を編集前に戻す
				msg_log_del();
				undo_set_flg = true;
			}
		}
	}
	//命令関係データ操作
	public void msg_line_add(ref msg_data[] in_msg_line, msg_data in_msg)
	{
		// A null name in slot 0 marks an empty list, filled in place; otherwise the array is
		// replaced by a copy one longer, so holders of the old array see no change.
		if (in_msg_line[0].name != null)
		{
			msg_data[] add_msg_line = new msg_data[in_msg_line.Length + 1];
			Array.Copy(in_msg_line, add_msg_line, in_msg_line.Length);
			in_msg_line = add_msg_line;
			in_msg_line[in_msg_line.Length - 1] = in_msg;
		}
		else
		{
			in_msg_line[0] = in_msg;
		}
	}
	public void msg_line_del(ref msg_data[] in_msg_line, int ret_cnt)
	{
		// Keeps the first Length - ret_cnt entries unless only one exists, e.g. 3 entries with
		// ret_cnt 1 leave 2, and 1 entry stays.
		if (in_msg_line.Length >= ret_cnt && in_msg_line.Length > 1)
		{
			msg_data[] add_msg_line = new msg_data[in_msg_line.Length - ret_cnt];
			Array.Copy(in_msg_line, add_msg_line, add_msg_line.Length);
			in_msg_line = add_msg_line;
		}
	}

}
