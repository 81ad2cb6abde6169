/*
 * Main window of an image editor: it builds the menus, toolbar and picture controls, creates one
 * instance of each tool dialog, and routes every command as a msg_data message. Menu, toolbar and
 * mouse handlers fill a message (define, type, data, dtst) and pass it to event_ctr, which
 * dispatches on type: "pre" renders a preview through bmp_pre, "don"/"ddn"/"dsn"/"mdn" run a job
 * on the master image bmp in a blocking progress loop, and "set" applies dialog values through
 * cvt_set. win_ctr runs before and after each job to show, hide or enable dialogs and this window.
 * State is shared through public fields and the static bmp and bmp_pre, while the colour list,
 * recent files and settings are loaded from ini files under root_pass at Load and rewritten on
 * each change. Load must set root_pass before anything reads those files.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;

namespace WindowsApplication4
{
	/// <summary>
	/// main_ctr_window の概要の説明です。
	/// </summary>
	public class main_ctr_window : System.Windows.Forms.Form {
		/// <summary>
		/// Designer-created menu items, built and wired to Click handlers in InitializeComponent;
		/// win_ctr and msk_flg_chg later enable, disable or hide groups of them as a whole.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menu_file_open;
		private System.Windows.Forms.MenuItem menu_file_save;
		private System.Windows.Forms.MenuItem menu_file_save_as;
		private System.Windows.Forms.MenuItem menu_close;
		private System.Windows.Forms.MenuItem menu_undo;
		private System.Windows.Forms.MenuItem menu_roll;
		private System.Windows.Forms.MenuItem menu_roll_90_t;
		private System.Windows.Forms.MenuItem menu_roll_90_rt;
		private System.Windows.Forms.MenuItem menu_roll_180_t;
		private System.Windows.Forms.MenuItem menu_rgb;
		private System.Windows.Forms.MenuItem menu_hsi;
		private System.Windows.Forms.MenuItem menu_tcv;
		private System.Windows.Forms.MenuItem menu_hst;
		private System.Windows.Forms.MenuItem menu_pafo_set;
		private System.Windows.Forms.MenuItem menu_ver;
		private System.Windows.Forms.MenuItem menu_clr;
		private System.Windows.Forms.MenuItem menu_srp;
		private System.Windows.Forms.MenuItem menu_bks;
		private System.Windows.Forms.MenuItem menu_sz_hr;
		private System.Windows.Forms.MenuItem menu_sz_vt;
		private System.Windows.Forms.MenuItem menu_srp_nml;
		private System.Windows.Forms.MenuItem menu_srp_kyo;
		private System.Windows.Forms.MenuItem menu_bks_nml;
		private System.Windows.Forms.MenuItem menu_bks_kyo;
		public System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Colour strip under the toolbar; form_clr_set, acs_mode_chg and pict_chg push the current
		/// colour, tool mode and display mode into it so it mirrors the window state.
		/// </summary>
		private photo_clr_mn photo_clr1;
		/// <summary>
		/// Shown only while a job of the "don" family runs inside event_ctr and hidden again when
		/// the job ends or is stopped.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Status text written only through main_msg_dsp, which also forces a repaint so it updates
		/// during blocking work.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menu_sz;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Displays the image at the preview scale; its size and position inside panel1 are set by
		/// pre_dsp_set, pre_win_pozi_dsp and the pan code in MouseMove.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MenuItem menu_clr_lst;
		private System.Windows.Forms.MenuItem menu_wz;
		private System.Windows.Forms.MenuItem menu_log;
		private System.Windows.Forms.MenuItem menu_act;
		private System.Windows.Forms.MenuItem menu_nga;
		private System.Windows.Forms.MenuItem menu_nkt;
		private System.Windows.Forms.MenuItem menu_niz;
		private System.Windows.Forms.MenuItem menu_mnk;
		private System.Windows.Forms.MenuItem menuItem_file;
		private System.Windows.Forms.MenuItem menuItem_gazou;
		private System.Windows.Forms.MenuItem menuItem_syori;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menu_pre_win;
		private System.Windows.Forms.MenuItem menu_pre_all;
		private System.Windows.Forms.MenuItem menu_pre_z;
		private System.Windows.Forms.MenuItem menu_pre_w;
		private System.Windows.Forms.MenuItem menu_file_ru_1;
		private System.Windows.Forms.MenuItem menu_file_ru_2;
		private System.Windows.Forms.MenuItem menu_file_ru_3;
		private System.Windows.Forms.MenuItem menu_file_ru_4;
		private System.Windows.Forms.MenuItem menu_file_ru_0;
		private System.Windows.Forms.MenuItem menuItem_ptd;
		private System.Windows.Forms.MenuItem menu_nzｒ;
		private System.Windows.Forms.MenuItem menu_bks_bsd;
		private System.Windows.Forms.MenuItem menu_ict;
		private System.Windows.Forms.MenuItem menuItem_pen;
		private System.Windows.Forms.MenuItem menu_file_open_pre;
		private System.Windows.Forms.MenuItem menu_bre;
		private System.Windows.Forms.MenuItem menu_file_ru_cla;
		private System.Windows.Forms.MenuItem menu_win_pre;
		private System.Windows.Forms.MenuItem menu_file_ru_bd;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.MenuItem menu_srp_p;
		private System.Windows.Forms.MenuItem menu_srp_p_k;
		private System.Windows.Forms.MenuItem menu_lps;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.ToolBarButton toolBarButton_lod;
		private System.Windows.Forms.ToolBarButton toolBarButton_sav;
		private System.Windows.Forms.ToolBarButton toolBarButton_rgb;
		private System.Windows.Forms.ToolBarButton toolBarButton_hsi;
		private System.Windows.Forms.ToolBarButton toolBarButton_tcv;
		private System.Windows.Forms.ToolBarButton toolBarButton_hst;
		private System.Windows.Forms.ToolBarButton toolBarButton_clr;
		private System.Windows.Forms.ToolBarButton toolBarButton_bre;
		private System.Windows.Forms.ToolBarButton toolBarButton_pre_w;
		private System.Windows.Forms.ToolBarButton toolBarButton_sz;
		private System.Windows.Forms.ToolBarButton toolBarButton_wz;
		private System.Windows.Forms.ToolBarButton toolBarButton_pre_z;
		private System.Windows.Forms.ToolBarButton toolBarButton_pop;
		private System.Windows.Forms.ToolBarButton toolBarButton_und;
		private System.Windows.Forms.ToolBarButton toolBarButton_cll;
		private System.Windows.Forms.ToolBarButton toolBarButton_log;
		private System.Windows.Forms.ToolBarButton toolBarButton__spr2;
		private System.Windows.Forms.ToolBarButton toolBarButton_act;
		private System.Windows.Forms.ToolBarButton toolBarButton__spr4;
		private System.Windows.Forms.MenuItem menuItem_syori_ss;
		private System.Windows.Forms.MenuItem menuItem_efc;
		private System.Windows.Forms.MenuItem menuItem_help;
		private System.Windows.Forms.ToolBarButton toolBarButton_pre_full;
		private System.Windows.Forms.ToolBarButton toolBarButton_pre_fit;
		private System.Windows.Forms.Button button_CST;
		/// <summary>
		/// Left-hand image of the compare layout; pre_dsp shows it only when pre_dsp_mode is not 0,
		/// and pre_dsp_nomal_set hides it again.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.MenuItem menu_crl;
		private System.Windows.Forms.MenuItem menu_crs;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;

		private System.Windows.Forms.MenuItem menuItem21;
		/// <summary>
		/// Transparent overlay that receives the mouse events and shows marquees and pen strokes;
		/// the constructor moves it into pictureBox1 and stk_dsp_set keeps it at 0,0 with the same
		/// size.
		/// </summary>
		public System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.MenuItem menuItem_tool;
		private System.Windows.Forms.MenuItem menuItem_cut;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuItem_rct;
		private System.Windows.Forms.MenuItem menuItem_msk_all;
		private System.Windows.Forms.MenuItem menuItem_msk_er_all;
		private System.Windows.Forms.MenuItem menuItem_msk_add;
		private System.Windows.Forms.MenuItem menuItem_msk_del;
		private System.Windows.Forms.MenuItem menuItem_msk_rv;
		private System.Windows.Forms.MenuItem menuItem_spt;
		private System.Windows.Forms.MenuItem menuItem_cir;
		private System.Windows.Forms.MenuItem menuItem_drg;
		private System.Windows.Forms.MenuItem menuItem_msk_bks;
		private System.Windows.Forms.MenuItem menuItem_pen_drw;
		private System.Windows.Forms.MenuItem menuItem_fill;
		private System.Windows.Forms.MenuItem menuItem_lin;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem_msk_srp;
		private System.Windows.Forms.MenuItem menuItem_msk_pen;
		private System.Windows.Forms.MenuItem menuItem_msk_ers;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem_msk;
		private System.Windows.Forms.MenuItem menuItem_pht;
		private System.Windows.Forms.MenuItem menuItem_pth_msk;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem_pen_sz1;
		private System.Windows.Forms.MenuItem menuItem_pen_sz2;
		private System.Windows.Forms.MenuItem menuItem_pen_sz3;
		private System.Windows.Forms.MenuItem menuItem_pen_sz4;
		private System.Windows.Forms.MenuItem menuItem_pen_sz5;
		private System.Windows.Forms.MenuItem menuItem_pen_sz6;
		private System.Windows.Forms.MenuItem menuItem_pen_sz7;
		private System.Windows.Forms.MenuItem menuItem_pen_sz8;
		private System.Windows.Forms.MenuItem menuItem_pen_sz9;
		private System.Windows.Forms.MenuItem menuItem_pen_sz10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem_pre_nml;
		private System.Windows.Forms.MenuItem menuItem_pre_hkk;
		private System.Windows.Forms.MenuItem menuItem_ctr;
		private System.Windows.Forms.MenuItem menuItem_set;
		private System.Windows.Forms.ToolBarButton toolBarButton___spr1;
		private System.Windows.Forms.ToolBarButton toolBarButton_rct;
		private System.Windows.Forms.ToolBarButton toolBarButton_cir;
		private System.Windows.Forms.ToolBarButton toolBarButton_spn;
		private System.Windows.Forms.ToolBarButton toolBarButton_spt;
		private System.Windows.Forms.ToolBarButton toolBarButton___spr0;


		private System.Windows.Forms.ToolBarButton toolBarButton__spr5;
		private System.Windows.Forms.ToolBarButton toolBarButton_drg;
		private System.Windows.Forms.MenuItem menuItem_fill_msk;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem_msk_flg_on;
		private System.Windows.Forms.MenuItem menuItem_msk_flg_off;
		private System.Windows.Forms.MenuItem menuItem_pen_sz20;
		private System.Windows.Forms.MenuItem menuItem_pen_sz40;
		private System.Windows.Forms.MenuItem menuItem_pen_sz80;
		private System.Windows.Forms.ToolBarButton toolBarButton_pen;
		private System.Windows.Forms.MenuItem menu_help;
		private System.Windows.Forms.ToolBarButton toolBarButton_sav_add;
		private System.Windows.Forms.MenuItem menu_gkh;
		private System.Windows.Forms.MenuItem menu_gsk;
		private System.Windows.Forms.MenuItem menu_rks;
		private System.Windows.Forms.ToolBarButton toolBarButton_rlm;
		private System.Windows.Forms.ToolBarButton toolBarButton_rlh;
		private System.Windows.Forms.ToolBarButton toolBarButton_spr6;
		private System.Windows.Forms.MenuItem menu_cta;
		private System.Windows.Forms.MenuItem menu_prt;
		private System.Windows.Forms.MenuItem menu_prt_pre;
		private System.Windows.Forms.MenuItem menuItem14;
		/// <summary>
		///　必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		//-------------------------------------------------採用クラス------------------------
		//メッセ－ジ内容
		private msg_data msg;
		//コンバ－ト処理経過
		public int cvt_ps;
		//----------------------------採用インスタンス
		public	static bitmap_mst bmp;//主画像情報
		public	static bitmap_pre bmp_pre;//プレビュ－画像情報
		/// <summary>
		/// Tool dialogs are created once in the constructor with a reference to this window;
		/// win_ctr maps a message name such as "RGB" or "TCV" to one of them and calls its
		/// win_opcl.
		/// </summary>
		public ctr_rgb ctr_rgb_form;//+rgb記録
		public ctr_ict ctr_ict_form;//+rgb記録
		public ctr_hsi ctr_hsi_form;//色相･彩度・明度
		public ctr_tcv ctr_tcv_form;//トーンカーブ
		public ctr_hst ctr_hst_form;//ヒストグラム   
		public ctr_clr ctr_clr_form;//グレ－スケ－ル                     
		public ctr_nkt ctr_nkt_form;//２階調
		public ctr_niz ctr_niz_form;//ノイズ
		public ctr_bsd ctr_bsd_form;//振動              
		public ctr_bre ctr_bre_form;//バリエ－ション
		public ctr_gsk ctr_gsk_form;//減色

		public ctr_wz ctr_wz_form;//サイズ                  
		public ctr_sz ctr_sz_form;//規格                   
		
		public ctr_act ctr_act_form;//処理実行
		public ctr_cll ctr_cll_form;//色リスト
		public ctr_set ctr_set_form;//設定
		public ctr_ver ctr_ver_form;//バ－ジョン
		public ctr_ptd ctr_ptd_form;//画像情報
		public ctr_pop ctr_pop_form;//プレビュ－表示

		public ctr_clr_sel ctr_cst_form;//色設定  
		//各フォームには以下のメソッドを実装しています。
		//win_opcl:画面表示・非表示（true:画面表示処理,false:画面非表示処理 , 2:初期化   
		//記述場所 =>1.貼り付け場所 ( #region wiz win_ctr 5. 画面(窓)制御) 
		//記述場所 =>2.貼り付け場所 ( #region その他 　void evnt_ctr(msg_data in_msg)）
		public bool rgst_mode;

		//--------------------------------------インデックス--------
		public HST_data hst_dt_wk;//ヒストグラム         
		/// <summary>
		/// Current drawing colour; set by the dropper, the colour list, the colour dialog and
		/// set_set, used as the pen colour and stored in set_list_min[3..5].
		/// </summary>
		public clr clr_ms;//カーソル上の色   
		/// <summary>
		/// Cursor position in image pixels, from the overlay position times 100 divided by
		/// pre_dsp_ps; at 50% an overlay x of 120 gives image x 240.
		/// </summary>
		public Point ms_xy;//カーソル上の色   
		/// <summary>
		/// Raw pointer position in overlay pixels from the latest press or move; MouseMove compares
		/// it with pt_log to get the pan distance.
		/// </summary>
		public Point pt_xy;//クリック制御キー    
		/// <summary>
		/// Image position of the last press, used as the start point of rectangles, ellipses and
		/// the first stroke segment.
		/// </summary>
		public Point ms_log;//                    
		public Point pt_log;//カーソル制御   
		public Point dr_fst_xy;
		/// <summary>
		/// True from MouseDown to MouseUp; while true MouseMove redraws the rubber band, and the
		/// overlay's Paint handler does not draw the stored selection.
		/// </summary>
		public bool drg_flg;
		/// <summary>
		/// Folder of the running program with a trailing backslash; the ini files, help page and
		/// clipboard file paths are built from it.
		/// </summary>
		public string root_pass;//プログラム動作場所
		/// <summary>
		/// 0 draws the normal single preview; 1 to 3 draw the side-by-side compare layout in
		/// pre_dsp with different working sizes.
		/// </summary>
		public int pre_dsp_mode;

		//----------------------------------スイッチ
		public bool pozi_chg_flg;//処理中        
		/// <summary>
		/// Set during a pan step in MouseMove; it blocks the overlay's Paint handler from drawing
		/// the stored selection while the image moves.
		/// </summary>
		public bool pic_drg_flg;//処理中                     
		/// <summary>
		/// Mask mode chosen in the settings menu, 0 or 1, and persisted as set_list_min[6] by
		/// msk_flg_chg.
		/// </summary>
		public int msk_flg;//処理中                     
		/// <summary>
		/// Graphics for live drawing on the overlay; MouseMove draws rubber bands through it
		/// between a press and its release.
		/// </summary>
		public Graphics g;
		/// <summary>
		/// Last finished selection in image pixels, normalised to top-left and bottom-right for RCT
		/// and CIR; the cut and shape submission read it.
		/// </summary>
		public Point stk_fr;//マウス座標退避領域                            
		public Point stk_to;//                      
		/// <summary>
		/// Stroke colour for the SSP tool, loaded from set_list_set[17..19] by set_set.
		/// </summary>
		public clr_dt stk_clr;//色選択退避領域                  
		/// <summary>
		/// Display mode; pict_dsp only places bmp.bitmap in pictureBox1 when it is 0, and pict_chg
		/// keeps the three menu checks in step.
		/// </summary>
		public int pict_mode;//表示モード0,画像のみ表示,1マスク表示,２画像＋マスクのみ表示
		/// <summary>
		/// grph_dsp draws only while this is true; MouseDown sets it and a finished job, a load, a
		/// cut or a shape submission clears it.
		/// </summary>
		public bool dsp_flg;//                     
		/// <summary>
		/// Font, brush and style for the text tool, all set together by cvt_STR.
		/// </summary>
		public Font fnt_str;//書き込みフォント情報
		public SolidBrush bsh_str;//書き込み色情報 
		public int ant_str;//アンチエイリアスタイプ
		public FontStyle stl_str;//文字スタイル   
		//※デフォルト設定定数
		public clr[] clr_list={new clr(),new clr(),new clr(),new clr(),new clr(),new clr(),new clr(),new clr(),new clr(),new clr()};
		//色リスト
		public int[] set_list_set=new int[20];//set.ini設定内容
		public int[] set_list_min=new int[20];//現在の設定状態
		//------
		public int clr_get_rng=5;//色取得 設定値
		/// <summary>
		/// When 1, loading a file rescales the preview to fit panel1; overwritten from
		/// set_list_set[2].
		/// </summary>
		public int win_fit_flg=1;//プレビュ－展開 設定値
		/// <summary>
		/// Start folder of the open and save dialogs, read from the first line of rfl.ini and
		/// replaced by root_pass if that folder no longer exists.
		/// </summary>
		public string lod_rt="c:\\";//ファイルを開く時 論理ドライブ
		/// <summary>
		/// Up to five recent file paths, read from rfl.ini; an empty entry hides its menu item.
		/// </summary>
		public string[] rfl_list=new string[5];//最近使用したファイルを開く リスト
		public int pre_wh_def= 800;//プレビュ－書き出し 設定値   pre_cel max 850
		/// <summary>
		/// Sizes passed to cvt_cel_wh for the preview and for the master image after size-changing
		/// jobs; pre_cel is overwritten from set_list_set[14].
		/// </summary>
		public int pre_cel =28000;//プレビュ－書き出し 設定値
		public int don_cel=28000;//全画像書き出し 設定値
		/// <summary>
		/// Save quality sent as data[1] of every "SAV" message; overwritten from set_list_set[15].
		/// </summary>
		public int sav_ps=80;//保存ps  設定値  
		/// <summary>
		/// Preview scale in percent; the zoom steps keep it between 10 and 400, while the fit
		/// option may set any value pre_fit_ps returns.
		/// </summary>
		public int pre_dsp_ps=100;//プレビュ比率
		/// <summary>
		/// Current mouse tool as a short string; MouseDown, MouseMove, MouseUp, grph_dsp and
		/// pit_st_cut all branch on it.
		/// </summary>
		public string acs_mode = "NML";//アクセスモード 初期化

		/// <summary>
		/// True until the first job finishes; while true the mouse handlers ignore input and
		/// grph_dsp draws nothing, and a stopped job returns the window to the start state.
		/// </summary>
		public bool stt_flg = true;//制御起動ステータス
		/// <summary>
		/// Scroll position as a fraction, 0 to 1, of how far the preview overflows panel1; 0.5
		/// centres the image, and pre_win_pozi_pt recomputes it after a pan.
		/// </summary>
		public double pt_st_x = 0.5F;// ドラッグスタート時アドレス
		public double pt_st_y = 0.5F;// ドラッグスタート時アドレス
		public Pen pen_blk = new Pen(Color.Black);//マ－キ－用ペン
		public Pen pen_stk = new Pen(Color.White);//プレビュ－時選択範囲      
		/// <summary>
		/// Points of the current stroke in image pixels; MouseDown resets it to two (0,0) points
		/// and pen_line_set grows it by one per move.
		/// </summary>
		public Point[] pen_line_stk = new Point[2];//個別テンポラリ配列                               
		public Pen pen_pt = new Pen(Color.Red);//選択サンプルペン 
		/// <summary>
		/// Pen width in image pixels; grph_dsp scales it by bmp_pre.dsp_ps and pit_st_cut sends it
		/// unscaled as data[5].
		/// </summary>
		public int pen_wds=4;// ペン幅
		public Pen mk_pen= new Pen(Color.Red);//マスク境界描画ペン
		public String str_ctt=" ";//
		public int size_str = 9;//文字サイズ　初期値
		public String font_name_str=" ";//フォント
		//-----------------------------------------------main-------------------------------------
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this window; the [STAThread] attribute is needed for the
			// clipboard and the file dialogs used here.
			Application.Run(new main_ctr_window());

		}
		public main_ctr_window()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		

			//--main
			bmp = new bitmap_mst();//主画像情報

			bmp_pre = new bitmap_pre();//プレビュ－画像情報




			// Each dialog is given this window so it can post messages back through msg_data_set;
			// they are created here once and only shown or hidden afterwards.
			ctr_rgb_form = new ctr_rgb(this);//+rgb記録
			ctr_ict_form = new ctr_ict(this);//+明度／コントラスト
			ctr_hsi_form = new ctr_hsi(this);//色相･彩度・明度
			ctr_tcv_form = new ctr_tcv(this);//トーンカーブ
			ctr_hst_form = new ctr_hst(this);//ヒストグラム   
			ctr_clr_form = new ctr_clr(this);//グレ－スケ－ル                     

			ctr_nkt_form = new ctr_nkt(this);//２階調
			ctr_niz_form = new ctr_niz(this);//ノイズ
			ctr_bsd_form = new ctr_bsd(this);//振動              
			ctr_bre_form = new ctr_bre(this);//バリエ－ション
			ctr_gsk_form = new ctr_gsk(this);//減色

			ctr_wz_form = new ctr_wz(this);//サイズ                  
			ctr_sz_form = new ctr_sz(this);//規格                   
			
			ctr_act_form = new ctr_act(this);//処理実行
			ctr_cll_form = new ctr_cll(this);//色リスト
		

			ctr_pop_form = new ctr_pop(this);//プレビュ－表示

			ctr_set_form = new ctr_set(this);//設定
			ctr_ver_form = new ctr_ver(this);//バ－ジョン情報
			ctr_ptd_form = new ctr_ptd(this);//画像情報
			ctr_cst_form = new ctr_clr_sel(this);//色設定

			// Moves the overlay from panel1 into pictureBox1, so its 0,0 is the image's top-left
			// corner and overlay pixels map straight to preview pixels.
			this.pictureBox1.Controls.Add(this.pictureBox3);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: components only holds designer-owned objects such as the
			// menu and the image list.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_ctr_window));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem_file = new System.Windows.Forms.MenuItem();
			this.menu_file_open = new System.Windows.Forms.MenuItem();
			this.menu_file_open_pre = new System.Windows.Forms.MenuItem();
			this.menu_crl = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menu_file_save = new System.Windows.Forms.MenuItem();
			this.menu_file_save_as = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menu_prt = new System.Windows.Forms.MenuItem();
			this.menu_prt_pre = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_0 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_1 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_2 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_3 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_4 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_cla = new System.Windows.Forms.MenuItem();
			this.menu_file_ru_bd = new System.Windows.Forms.MenuItem();
			this.menu_close = new System.Windows.Forms.MenuItem();
			this.menuItem_gazou = new System.Windows.Forms.MenuItem();
			this.menu_undo = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menu_wz = new System.Windows.Forms.MenuItem();
			this.menu_sz = new System.Windows.Forms.MenuItem();
			this.menuItem_cut = new System.Windows.Forms.MenuItem();
			this.menu_roll = new System.Windows.Forms.MenuItem();
			this.menu_roll_90_t = new System.Windows.Forms.MenuItem();
			this.menu_roll_90_rt = new System.Windows.Forms.MenuItem();
			this.menu_roll_180_t = new System.Windows.Forms.MenuItem();
			this.menu_sz_hr = new System.Windows.Forms.MenuItem();
			this.menu_sz_vt = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menu_crs = new System.Windows.Forms.MenuItem();
			this.menuItem_tool = new System.Windows.Forms.MenuItem();
			this.menuItem_drg = new System.Windows.Forms.MenuItem();
			this.menuItem_spt = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem_rct = new System.Windows.Forms.MenuItem();
			this.menuItem_cir = new System.Windows.Forms.MenuItem();
			this.menuItem_pen = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_pen = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_ers = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_add = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_del = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_all = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_er_all = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_rv = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_bks = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_srp = new System.Windows.Forms.MenuItem();
			this.menuItem_syori = new System.Windows.Forms.MenuItem();
			this.menu_bre = new System.Windows.Forms.MenuItem();
			this.menu_clr = new System.Windows.Forms.MenuItem();
			this.menu_nzｒ = new System.Windows.Forms.MenuItem();
			this.menu_gkh = new System.Windows.Forms.MenuItem();
			this.menu_cta = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menu_srp_p = new System.Windows.Forms.MenuItem();
			this.menu_srp_p_k = new System.Windows.Forms.MenuItem();
			this.menuItem_syori_ss = new System.Windows.Forms.MenuItem();
			this.menu_ict = new System.Windows.Forms.MenuItem();
			this.menu_rgb = new System.Windows.Forms.MenuItem();
			this.menu_hsi = new System.Windows.Forms.MenuItem();
			this.menu_tcv = new System.Windows.Forms.MenuItem();
			this.menu_hst = new System.Windows.Forms.MenuItem();
			this.menu_bks = new System.Windows.Forms.MenuItem();
			this.menu_bks_nml = new System.Windows.Forms.MenuItem();
			this.menu_bks_kyo = new System.Windows.Forms.MenuItem();
			this.menu_srp = new System.Windows.Forms.MenuItem();
			this.menu_srp_nml = new System.Windows.Forms.MenuItem();
			this.menu_srp_kyo = new System.Windows.Forms.MenuItem();
			this.menuItem_efc = new System.Windows.Forms.MenuItem();
			this.menu_nga = new System.Windows.Forms.MenuItem();
			this.menu_nkt = new System.Windows.Forms.MenuItem();
			this.menu_niz = new System.Windows.Forms.MenuItem();
			this.menu_mnk = new System.Windows.Forms.MenuItem();
			this.menu_lps = new System.Windows.Forms.MenuItem();
			this.menu_bks_bsd = new System.Windows.Forms.MenuItem();
			this.menu_rks = new System.Windows.Forms.MenuItem();
			this.menu_gsk = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_drw = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem_fill = new System.Windows.Forms.MenuItem();
			this.menuItem_lin = new System.Windows.Forms.MenuItem();
			this.menuItem_fill_msk = new System.Windows.Forms.MenuItem();
			this.menuItem_ctr = new System.Windows.Forms.MenuItem();
			this.menu_clr_lst = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menu_log = new System.Windows.Forms.MenuItem();
			this.menu_act = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menu_win_pre = new System.Windows.Forms.MenuItem();
			this.menu_pre_win = new System.Windows.Forms.MenuItem();
			this.menu_pre_all = new System.Windows.Forms.MenuItem();
			this.menu_pre_z = new System.Windows.Forms.MenuItem();
			this.menu_pre_w = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem_ptd = new System.Windows.Forms.MenuItem();
			this.menuItem_set = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz1 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz2 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz3 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz4 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz5 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz6 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz7 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz8 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz9 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz10 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz20 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz40 = new System.Windows.Forms.MenuItem();
			this.menuItem_pen_sz80 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem_pre_nml = new System.Windows.Forms.MenuItem();
			this.menuItem_pre_hkk = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_flg_on = new System.Windows.Forms.MenuItem();
			this.menuItem_msk_flg_off = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem_pht = new System.Windows.Forms.MenuItem();
			this.menuItem_msk = new System.Windows.Forms.MenuItem();
			this.menuItem_pth_msk = new System.Windows.Forms.MenuItem();
			this.menu_pafo_set = new System.Windows.Forms.MenuItem();
			this.menuItem_help = new System.Windows.Forms.MenuItem();
			this.menu_help = new System.Windows.Forms.MenuItem();
			this.menu_ver = new System.Windows.Forms.MenuItem();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton_lod = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pop = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_sav = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_sav_add = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton___spr0 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pre_z = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pre_full = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pre_w = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pre_fit = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton___spr1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_drg = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_spt = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_rct = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_cir = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_spn = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_pen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton__spr2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_und = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_log = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_act = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_cll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton__spr4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_rlh = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_rlm = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton__spr5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_rgb = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_hsi = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_tcv = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_hst = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_clr = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_bre = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_spr6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_sz = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_wz = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.button_CST = new System.Windows.Forms.Button();
			this.photo_clr1 = new photo_clr_mn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem_file,
																					  this.menuItem_gazou,
																					  this.menuItem_tool,
																					  this.menuItem_syori,
																					  this.menuItem_syori_ss,
																					  this.menuItem_efc,
																					  this.menuItem_ctr,
																					  this.menuItem_set,
																					  this.menuItem_help});
			// 
			// menuItem_file
			// 
			this.menuItem_file.Index = 0;
			this.menuItem_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menu_file_open,
																						  this.menu_file_open_pre,
																						  this.menu_crl,
																						  this.menuItem9,
																						  this.menu_file_save,
																						  this.menu_file_save_as,
																						  this.menuItem14,
																						  this.menu_prt,
																						  this.menu_prt_pre,
																						  this.menuItem10,
																						  this.menu_file_ru_0,
																						  this.menu_file_ru_1,
																						  this.menu_file_ru_2,
																						  this.menu_file_ru_3,
																						  this.menu_file_ru_4,
																						  this.menuItem1,
																						  this.menu_file_ru_cla,
																						  this.menu_file_ru_bd,
																						  this.menu_close});
			this.menuItem_file.Text = "ファイル";
			// 
			// menu_file_open
			// 
			this.menu_file_open.Index = 0;
			this.menu_file_open.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menu_file_open.Text = "画像を開く";
			this.menu_file_open.Click += new System.EventHandler(this.menu_file_open_Click);
			// 
			// menu_file_open_pre
			// 
			this.menu_file_open_pre.Index = 1;
			this.menu_file_open_pre.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
			this.menu_file_open_pre.Text = "ファイルプレビュ－から開く";
			this.menu_file_open_pre.Click += new System.EventHandler(this.menu_file_open_pre_Click);
			// 
			// menu_crl
			// 
			this.menu_crl.Index = 2;
			this.menu_crl.Text = "クリップボ－ドの画像を開く";
			this.menu_crl.Click += new System.EventHandler(this.menu_crl_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "-";
			// 
			// menu_file_save
			// 
			this.menu_file_save.Index = 4;
			this.menu_file_save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menu_file_save.Text = "画像を保存";
			this.menu_file_save.Click += new System.EventHandler(this.menu_file_save_Click);
			// 
			// menu_file_save_as
			// 
			this.menu_file_save_as.Index = 5;
			this.menu_file_save_as.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.menu_file_save_as.Text = "画像を名前を付けて保存";
			this.menu_file_save_as.Click += new System.EventHandler(this.menu_file_save_as_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 6;
			this.menuItem14.Text = "-";
			// 
			// menu_prt
			// 
			this.menu_prt.Index = 7;
			this.menu_prt.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menu_prt.Text = "印刷";
			this.menu_prt.Click += new System.EventHandler(this.menu_prt_Click);
			// 
			// menu_prt_pre
			// 
			this.menu_prt_pre.Index = 8;
			this.menu_prt_pre.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.menu_prt_pre.Text = "印刷プレビュー";
			this.menu_prt_pre.Click += new System.EventHandler(this.menu_prt_pre_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 9;
			this.menuItem10.Text = "-";
			// 
			// menu_file_ru_0
			// 
			this.menu_file_ru_0.Index = 10;
			this.menu_file_ru_0.Text = "file_0";
			this.menu_file_ru_0.Visible = false;
			this.menu_file_ru_0.Click += new System.EventHandler(this.menu_file_ru_0_Click);
			// 
			// menu_file_ru_1
			// 
			this.menu_file_ru_1.Index = 11;
			this.menu_file_ru_1.Text = "file_1";
			this.menu_file_ru_1.Visible = false;
			this.menu_file_ru_1.Click += new System.EventHandler(this.menu_file_ru_1_Click);
			// 
			// menu_file_ru_2
			// 
			this.menu_file_ru_2.Index = 12;
			this.menu_file_ru_2.Text = "file_2";
			this.menu_file_ru_2.Visible = false;
			this.menu_file_ru_2.Click += new System.EventHandler(this.menu_file_ru_2_Click);
			// 
			// menu_file_ru_3
			// 
			this.menu_file_ru_3.Index = 13;
			this.menu_file_ru_3.Text = "file_3";
			this.menu_file_ru_3.Visible = false;
			this.menu_file_ru_3.Click += new System.EventHandler(this.menu_file_ru_3_Click);
			// 
			// menu_file_ru_4
			// 
			this.menu_file_ru_4.Index = 14;
			this.menu_file_ru_4.Text = "file_4";
			this.menu_file_ru_4.Visible = false;
			this.menu_file_ru_4.Click += new System.EventHandler(this.menu_file_ru_4_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 15;
			this.menuItem1.Text = "-";
			// 
			// menu_file_ru_cla
			// 
			this.menu_file_ru_cla.Index = 16;
			this.menu_file_ru_cla.Text = "最近使ったファイルをクリア";
			this.menu_file_ru_cla.Click += new System.EventHandler(this.menu_file_ru_cla_Click);
			// 
			// menu_file_ru_bd
			// 
			this.menu_file_ru_bd.Index = 17;
			this.menu_file_ru_bd.Text = "-";
			// 
			// menu_close
			// 
			this.menu_close.Index = 18;
			this.menu_close.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.menu_close.Text = "終了";
			this.menu_close.Click += new System.EventHandler(this.menu_close_Click);
			// 
			// menuItem_gazou
			// 
			this.menuItem_gazou.Index = 1;
			this.menuItem_gazou.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menu_undo,
																						   this.menuItem7,
																						   this.menu_wz,
																						   this.menu_sz,
																						   this.menuItem_cut,
																						   this.menu_roll,
																						   this.menuItem17,
																						   this.menu_crs});
			this.menuItem_gazou.Text = "画像";
			// 
			// menu_undo
			// 
			this.menu_undo.Index = 0;
			this.menu_undo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.menu_undo.Text = "元に戻す";
			this.menu_undo.Click += new System.EventHandler(this.menu_undo_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "-";
			// 
			// menu_wz
			// 
			this.menu_wz.Index = 2;
			this.menu_wz.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			this.menu_wz.Text = "拡大、縮小";
			this.menu_wz.Click += new System.EventHandler(this.menu_wz_Click);
			// 
			// menu_sz
			// 
			this.menu_sz.Index = 3;
			this.menu_sz.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menu_sz.Text = "サイズ";
			this.menu_sz.Click += new System.EventHandler(this.menu_sz_Click);
			// 
			// menuItem_cut
			// 
			this.menuItem_cut.Index = 4;
			this.menuItem_cut.Text = "画像切り取り";
			this.menuItem_cut.Click += new System.EventHandler(this.menuItem_cut_Click);
			// 
			// menu_roll
			// 
			this.menu_roll.Index = 5;
			this.menu_roll.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menu_roll_90_t,
																					  this.menu_roll_90_rt,
																					  this.menu_roll_180_t,
																					  this.menu_sz_hr,
																					  this.menu_sz_vt});
			this.menu_roll.Text = "回転・反転";
			// 
			// menu_roll_90_t
			// 
			this.menu_roll_90_t.Index = 0;
			this.menu_roll_90_t.Text = "回転　９０度　時計周り";
			this.menu_roll_90_t.Click += new System.EventHandler(this.menu_roll_90_t_Click);
			// 
			// menu_roll_90_rt
			// 
			this.menu_roll_90_rt.Index = 1;
			this.menu_roll_90_rt.Text = "回転　９０度　反時計回り";
			this.menu_roll_90_rt.Click += new System.EventHandler(this.menu_roll_90_rt_Click);
			// 
			// menu_roll_180_t
			// 
			this.menu_roll_180_t.Index = 2;
			this.menu_roll_180_t.Text = "回転　１８０度";
			this.menu_roll_180_t.Click += new System.EventHandler(this.menu_roll_180_t_Click);
			// 
			// menu_sz_hr
			// 
			this.menu_sz_hr.Index = 3;
			this.menu_sz_hr.Text = "写像（水平方向）";
			this.menu_sz_hr.Click += new System.EventHandler(this.menu_sz_hr_Click);
			// 
			// menu_sz_vt
			// 
			this.menu_sz_vt.Index = 4;
			this.menu_sz_vt.Text = "写像（垂直方向）";
			this.menu_sz_vt.Click += new System.EventHandler(this.menu_sz_vt_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 6;
			this.menuItem17.Text = "-";
			// 
			// menu_crs
			// 
			this.menu_crs.Index = 7;
			this.menu_crs.Text = "クリップボ－ドに画像をコピ－";
			this.menu_crs.Click += new System.EventHandler(this.menu_crs_Click);
			// 
			// menuItem_tool
			// 
			this.menuItem_tool.Index = 2;
			this.menuItem_tool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_drg,
																						  this.menuItem_spt,
																						  this.menuItem21,
																						  this.menuItem31,
																						  this.menuItem18});
			this.menuItem_tool.Text = "ツ－ル";
			// 
			// menuItem_drg
			// 
			this.menuItem_drg.Index = 0;
			this.menuItem_drg.Text = "ドラッグ";
			this.menuItem_drg.Click += new System.EventHandler(this.menuItem_drg_Click);
			// 
			// menuItem_spt
			// 
			this.menuItem_spt.Index = 1;
			this.menuItem_spt.Text = "スポイト";
			this.menuItem_spt.Click += new System.EventHandler(this.menuItem_spt_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 2;
			this.menuItem21.Text = "-";
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 3;
			this.menuItem31.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_rct,
																					   this.menuItem_cir,
																					   this.menuItem_pen});
			this.menuItem31.Text = "選択ツ－ル";
			// 
			// menuItem_rct
			// 
			this.menuItem_rct.Index = 0;
			this.menuItem_rct.Text = "四角";
			this.menuItem_rct.Click += new System.EventHandler(this.menuItem_rct_Click);
			// 
			// menuItem_cir
			// 
			this.menuItem_cir.Index = 1;
			this.menuItem_cir.Text = "円";
			this.menuItem_cir.Click += new System.EventHandler(this.menuItem_cir_Click);
			// 
			// menuItem_pen
			// 
			this.menuItem_pen.Index = 2;
			this.menuItem_pen.Text = "自由曲線";
			this.menuItem_pen.Click += new System.EventHandler(this.menuItem_spn_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 4;
			this.menuItem18.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItem_msk_pen,
																						this.menuItem_msk_ers,
																						this.menuItem28,
																						this.menuItem_msk_add,
																						this.menuItem_msk_del,
																						this.menuItem30,
																						this.menuItem_msk_all,
																						this.menuItem_msk_er_all,
																						this.menuItem_msk_rv,
																						this.menuItem29,
																						this.menuItem_msk_bks,
																						this.menuItem_msk_srp});
			this.menuItem18.Text = "マスク";
			this.menuItem18.Visible = false;
			// 
			// menuItem_msk_pen
			// 
			this.menuItem_msk_pen.Index = 0;
			this.menuItem_msk_pen.Text = "ペン";
			this.menuItem_msk_pen.Click += new System.EventHandler(this.menuItem_msk_pen_Click);
			// 
			// menuItem_msk_ers
			// 
			this.menuItem_msk_ers.Index = 1;
			this.menuItem_msk_ers.Text = "消しゴム";
			this.menuItem_msk_ers.Click += new System.EventHandler(this.menuItem_msk_ers_Click);
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 2;
			this.menuItem28.Text = "-";
			// 
			// menuItem_msk_add
			// 
			this.menuItem_msk_add.Index = 3;
			this.menuItem_msk_add.Text = "選択域をマスクに追加";
			this.menuItem_msk_add.Click += new System.EventHandler(this.menuItem_msk_add_Click);
			// 
			// menuItem_msk_del
			// 
			this.menuItem_msk_del.Index = 4;
			this.menuItem_msk_del.Text = "選択域をマスクから削除";
			this.menuItem_msk_del.Click += new System.EventHandler(this.menuItem_msk_del_Click);
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 5;
			this.menuItem30.Text = "-";
			// 
			// menuItem_msk_all
			// 
			this.menuItem_msk_all.Index = 6;
			this.menuItem_msk_all.Text = "全選択";
			this.menuItem_msk_all.Click += new System.EventHandler(this.menuItem_msk_all_Click);
			// 
			// menuItem_msk_er_all
			// 
			this.menuItem_msk_er_all.Index = 7;
			this.menuItem_msk_er_all.Text = "全削除";
			this.menuItem_msk_er_all.Click += new System.EventHandler(this.menuItem_msk_er_all_Click);
			// 
			// menuItem_msk_rv
			// 
			this.menuItem_msk_rv.Index = 8;
			this.menuItem_msk_rv.Text = "選択領域を反転";
			this.menuItem_msk_rv.Click += new System.EventHandler(this.menuItem_msk_rv_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 9;
			this.menuItem29.Text = "-";
			// 
			// menuItem_msk_bks
			// 
			this.menuItem_msk_bks.Index = 10;
			this.menuItem_msk_bks.Text = "選択境界をぼかす";
			this.menuItem_msk_bks.Click += new System.EventHandler(this.menuItem_msk_bks_Click);
			// 
			// menuItem_msk_srp
			// 
			this.menuItem_msk_srp.Index = 11;
			this.menuItem_msk_srp.Text = "選択境界をシャ－プにする";
			this.menuItem_msk_srp.Click += new System.EventHandler(this.menuItem_msk_srp_Click);
			// 
			// menuItem_syori
			// 
			this.menuItem_syori.Index = 3;
			this.menuItem_syori.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menu_bre,
																							this.menu_clr,
																							this.menu_nzｒ,
																							this.menu_gkh,
																							this.menu_cta,
																							this.menuItem3,
																							this.menu_srp_p,
																							this.menu_srp_p_k});
			this.menuItem_syori.Text = "処理";
			// 
			// menu_bre
			// 
			this.menu_bre.Index = 0;
			this.menu_bre.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.menu_bre.Text = "バリエ－ション";
			this.menu_bre.Click += new System.EventHandler(this.menu_bre_Click);
			// 
			// menu_clr
			// 
			this.menu_clr.Index = 1;
			this.menu_clr.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menu_clr.Text = "色かぶり除去";
			this.menu_clr.Click += new System.EventHandler(this.menu_clr_Click);
			// 
			// menu_nzｒ
			// 
			this.menu_nzｒ.Index = 2;
			this.menu_nzｒ.Text = "ノイズ除去";
			this.menu_nzｒ.Click += new System.EventHandler(this.menu_nzｒ_Click);
			// 
			// menu_gkh
			// 
			this.menu_gkh.Index = 3;
			this.menu_gkh.Text = "逆光補正";
			this.menu_gkh.Click += new System.EventHandler(this.menu_gkh_Click);
			// 
			// menu_cta
			// 
			this.menu_cta.Index = 4;
			this.menu_cta.Text = "コントラスト補正";
			this.menu_cta.Click += new System.EventHandler(this.menu_cta_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "-";
			// 
			// menu_srp_p
			// 
			this.menu_srp_p.Index = 6;
			this.menu_srp_p.Text = "ポ－トレ－トシャ－プ";
			this.menu_srp_p.Click += new System.EventHandler(this.menu_srp_p_Click);
			// 
			// menu_srp_p_k
			// 
			this.menu_srp_p_k.Index = 7;
			this.menu_srp_p_k.Text = "ポ－トレ－トシャ－プ(強)";
			this.menu_srp_p_k.Click += new System.EventHandler(this.menu_srp_p_k_Click);
			// 
			// menuItem_syori_ss
			// 
			this.menuItem_syori_ss.Index = 4;
			this.menuItem_syori_ss.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menu_ict,
																							   this.menu_rgb,
																							   this.menu_hsi,
																							   this.menu_tcv,
																							   this.menu_hst,
																							   this.menu_bks,
																							   this.menu_srp});
			this.menuItem_syori_ss.Text = "詳細処理";
			// 
			// menu_ict
			// 
			this.menu_ict.Index = 0;
			this.menu_ict.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menu_ict.Text = "明るさ・コントラスト";
			this.menu_ict.Click += new System.EventHandler(this.menu_ict_Click);
			// 
			// menu_rgb
			// 
			this.menu_rgb.Index = 1;
			this.menu_rgb.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menu_rgb.Text = "カラ－バランス";
			this.menu_rgb.Click += new System.EventHandler(this.menu_rgb_Click);
			// 
			// menu_hsi
			// 
			this.menu_hsi.Index = 2;
			this.menu_hsi.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.menu_hsi.Text = "色相、彩度、明度";
			this.menu_hsi.Click += new System.EventHandler(this.menu_hsi_Click);
			// 
			// menu_tcv
			// 
			this.menu_tcv.Index = 3;
			this.menu_tcv.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.menu_tcv.Text = "ト－ンカ－ブ";
			this.menu_tcv.Click += new System.EventHandler(this.menu_tcv_Click);
			// 
			// menu_hst
			// 
			this.menu_hst.Index = 4;
			this.menu_hst.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.menu_hst.Text = "ヒストグラム";
			this.menu_hst.Click += new System.EventHandler(this.menu_hst_Click);
			// 
			// menu_bks
			// 
			this.menu_bks.Index = 5;
			this.menu_bks.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menu_bks_nml,
																					 this.menu_bks_kyo});
			this.menu_bks.Text = "ぼかし";
			// 
			// menu_bks_nml
			// 
			this.menu_bks_nml.Index = 0;
			this.menu_bks_nml.Text = "ぼかし";
			this.menu_bks_nml.Click += new System.EventHandler(this.menu_bks_nml_Click);
			// 
			// menu_bks_kyo
			// 
			this.menu_bks_kyo.Index = 1;
			this.menu_bks_kyo.Text = "ぼかし（強）";
			this.menu_bks_kyo.Click += new System.EventHandler(this.menu_bks_kyo_Click);
			// 
			// menu_srp
			// 
			this.menu_srp.Index = 6;
			this.menu_srp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menu_srp_nml,
																					 this.menu_srp_kyo});
			this.menu_srp.Text = "シャ－プ";
			// 
			// menu_srp_nml
			// 
			this.menu_srp_nml.Index = 0;
			this.menu_srp_nml.Text = "シャ－プ";
			this.menu_srp_nml.Click += new System.EventHandler(this.menu_srp_nml_Click);
			// 
			// menu_srp_kyo
			// 
			this.menu_srp_kyo.Index = 1;
			this.menu_srp_kyo.Text = "シャ－プ（強）";
			this.menu_srp_kyo.Click += new System.EventHandler(this.menu_srp_kyo_Click);
			// 
			// menuItem_efc
			// 
			this.menuItem_efc.Index = 5;
			this.menuItem_efc.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menu_nga,
																						  this.menu_nkt,
																						  this.menu_niz,
																						  this.menu_mnk,
																						  this.menu_lps,
																						  this.menu_bks_bsd,
																						  this.menu_rks,
																						  this.menu_gsk,
																						  this.menuItem4,
																						  this.menuItem_pen_drw,
																						  this.menuItem32});
			this.menuItem_efc.Text = "エフェクト";
			// 
			// menu_nga
			// 
			this.menu_nga.Index = 0;
			this.menu_nga.Text = "ネガ反転";
			this.menu_nga.Click += new System.EventHandler(this.menu_nga_Click);
			// 
			// menu_nkt
			// 
			this.menu_nkt.Index = 1;
			this.menu_nkt.Text = "２階調";
			this.menu_nkt.Click += new System.EventHandler(this.menu_nkt_Click);
			// 
			// menu_niz
			// 
			this.menu_niz.Index = 2;
			this.menu_niz.Text = "ノイズ";
			this.menu_niz.Click += new System.EventHandler(this.menu_niz_Click);
			// 
			// menu_mnk
			// 
			this.menu_mnk.Index = 3;
			this.menu_mnk.Text = "モノクロ";
			this.menu_mnk.Click += new System.EventHandler(this.menu_mnk_Click);
			// 
			// menu_lps
			// 
			this.menu_lps.Index = 4;
			this.menu_lps.Text = "ラプシアン";
			this.menu_lps.Click += new System.EventHandler(this.menu_lps_Click);
			// 
			// menu_bks_bsd
			// 
			this.menu_bks_bsd.Index = 5;
			this.menu_bks_bsd.Text = "振動";
			this.menu_bks_bsd.Click += new System.EventHandler(this.menu_bks_bsd_Click);
			// 
			// menu_rks
			// 
			this.menu_rks.Index = 6;
			this.menu_rks.Text = "輪郭線";
			this.menu_rks.Click += new System.EventHandler(this.menu_rks_Click);
			// 
			// menu_gsk
			// 
			this.menu_gsk.Index = 7;
			this.menu_gsk.Text = "減色";
			this.menu_gsk.Click += new System.EventHandler(this.menu_gsk_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 8;
			this.menuItem4.Text = "-";
			// 
			// menuItem_pen_drw
			// 
			this.menuItem_pen_drw.Index = 9;
			this.menuItem_pen_drw.Text = "ペン";
			this.menuItem_pen_drw.Click += new System.EventHandler(this.menuItem_pen_drw_Click);
			// 
			// menuItem32
			// 
			this.menuItem32.Index = 10;
			this.menuItem32.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_fill,
																					   this.menuItem_lin,
																					   this.menuItem_fill_msk});
			this.menuItem32.Text = "ペイント";
			// 
			// menuItem_fill
			// 
			this.menuItem_fill.Index = 0;
			this.menuItem_fill.Text = "選択範囲　塗りつぶし";
			this.menuItem_fill.Click += new System.EventHandler(this.menuItem_fill_Click);
			// 
			// menuItem_lin
			// 
			this.menuItem_lin.Index = 1;
			this.menuItem_lin.Text = "選択範囲　境界線を書く";
			this.menuItem_lin.Click += new System.EventHandler(this.menuItem_lin_Click);
			// 
			// menuItem_fill_msk
			// 
			this.menuItem_fill_msk.Index = 2;
			this.menuItem_fill_msk.Text = "マスク範囲　塗りつぶし";
			this.menuItem_fill_msk.Visible = false;
			this.menuItem_fill_msk.Click += new System.EventHandler(this.menuItem_fill_msk_Click);
			// 
			// menuItem_ctr
			// 
			this.menuItem_ctr.Index = 6;
			this.menuItem_ctr.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menu_clr_lst,
																						  this.menuItem5,
																						  this.menu_log,
																						  this.menu_act,
																						  this.menuItem13,
																						  this.menu_win_pre,
																						  this.menu_pre_win,
																						  this.menu_pre_all,
																						  this.menu_pre_z,
																						  this.menu_pre_w,
																						  this.menuItem19,
																						  this.menuItem_ptd});
			this.menuItem_ctr.Text = "コントロ－ル";
			// 
			// menu_clr_lst
			// 
			this.menu_clr_lst.Index = 0;
			this.menu_clr_lst.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.menu_clr_lst.Text = "カラ－パレット";
			this.menu_clr_lst.Click += new System.EventHandler(this.menu_clr_lst_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "-";
			// 
			// menu_log
			// 
			this.menu_log.Index = 2;
			this.menu_log.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.menu_log.Text = "履歴";
			this.menu_log.Click += new System.EventHandler(this.menu_log_Click);
			// 
			// menu_act
			// 
			this.menu_act.Index = 3;
			this.menu_act.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
			this.menu_act.Text = "履歴・バッチ";
			this.menu_act.Click += new System.EventHandler(this.menu_act_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 4;
			this.menuItem13.Text = "-";
			// 
			// menu_win_pre
			// 
			this.menu_win_pre.Index = 5;
			this.menu_win_pre.Shortcut = System.Windows.Forms.Shortcut.F12;
			this.menu_win_pre.Text = "ウインドウを画像に合わせる";
			this.menu_win_pre.Click += new System.EventHandler(this.menu_win_pre_Click);
			// 
			// menu_pre_win
			// 
			this.menu_pre_win.Index = 6;
			this.menu_pre_win.Shortcut = System.Windows.Forms.Shortcut.F11;
			this.menu_pre_win.Text = "画像をウインドウに合わせる";
			this.menu_pre_win.Click += new System.EventHandler(this.menu_pre_win_Click);
			// 
			// menu_pre_all
			// 
			this.menu_pre_all.Index = 7;
			this.menu_pre_all.Shortcut = System.Windows.Forms.Shortcut.F10;
			this.menu_pre_all.Text = "画像等倍(100%)";
			this.menu_pre_all.Click += new System.EventHandler(this.menu_pre_all_Click);
			// 
			// menu_pre_z
			// 
			this.menu_pre_z.Index = 8;
			this.menu_pre_z.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.menu_pre_z.Text = "拡大(+10%)";
			this.menu_pre_z.Click += new System.EventHandler(this.menu_pre_z_Click);
			// 
			// menu_pre_w
			// 
			this.menu_pre_w.Index = 9;
			this.menu_pre_w.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.menu_pre_w.Text = "縮小(-10%)";
			this.menu_pre_w.Click += new System.EventHandler(this.menu_pre_w_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 10;
			this.menuItem19.Text = "-";
			// 
			// menuItem_ptd
			// 
			this.menuItem_ptd.Index = 11;
			this.menuItem_ptd.Text = "画像情報";
			this.menuItem_ptd.Click += new System.EventHandler(this.menuItem_ptd_Click);
			// 
			// menuItem_set
			// 
			this.menuItem_set.Index = 7;
			this.menuItem_set.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem11,
																						  this.menuItem12,
																						  this.menuItem16,
																						  this.menuItem8,
																						  this.menu_pafo_set});
			this.menuItem_set.Text = "設定";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 0;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_pen_sz1,
																					   this.menuItem_pen_sz2,
																					   this.menuItem_pen_sz3,
																					   this.menuItem_pen_sz4,
																					   this.menuItem_pen_sz5,
																					   this.menuItem_pen_sz6,
																					   this.menuItem_pen_sz7,
																					   this.menuItem_pen_sz8,
																					   this.menuItem_pen_sz9,
																					   this.menuItem_pen_sz10,
																					   this.menuItem_pen_sz20,
																					   this.menuItem_pen_sz40,
																					   this.menuItem_pen_sz80});
			this.menuItem11.Text = "ペン幅";
			// 
			// menuItem_pen_sz1
			// 
			this.menuItem_pen_sz1.Index = 0;
			this.menuItem_pen_sz1.MergeType = System.Windows.Forms.MenuMerge.Replace;
			this.menuItem_pen_sz1.Text = "１ｐｔ";
			this.menuItem_pen_sz1.Click += new System.EventHandler(this.menuItem_pen_sz1_Click);
			// 
			// menuItem_pen_sz2
			// 
			this.menuItem_pen_sz2.Index = 1;
			this.menuItem_pen_sz2.Text = "２ｐｔ";
			this.menuItem_pen_sz2.Click += new System.EventHandler(this.menuItem_pen_sz2_Click);
			// 
			// menuItem_pen_sz3
			// 
			this.menuItem_pen_sz3.Index = 2;
			this.menuItem_pen_sz3.Text = "３ｐｔ";
			this.menuItem_pen_sz3.Click += new System.EventHandler(this.menuItem_pen_sz3_Click);
			// 
			// menuItem_pen_sz4
			// 
			this.menuItem_pen_sz4.Index = 3;
			this.menuItem_pen_sz4.Text = "４ｐｔ";
			this.menuItem_pen_sz4.Click += new System.EventHandler(this.menuItem_pen_sz4_Click);
			// 
			// menuItem_pen_sz5
			// 
			this.menuItem_pen_sz5.Index = 4;
			this.menuItem_pen_sz5.Text = "５ｐｔ";
			this.menuItem_pen_sz5.Click += new System.EventHandler(this.menuItem_pen_sz5_Click);
			// 
			// menuItem_pen_sz6
			// 
			this.menuItem_pen_sz6.Index = 5;
			this.menuItem_pen_sz6.Text = "６ｐｔ";
			this.menuItem_pen_sz6.Click += new System.EventHandler(this.menuItem_pen_sz6_Click);
			// 
			// menuItem_pen_sz7
			// 
			this.menuItem_pen_sz7.Index = 6;
			this.menuItem_pen_sz7.Text = "７ｐｔ";
			this.menuItem_pen_sz7.Click += new System.EventHandler(this.menuItem_pen_sz7_Click);
			// 
			// menuItem_pen_sz8
			// 
			this.menuItem_pen_sz8.Index = 7;
			this.menuItem_pen_sz8.Text = "８ｐｔ";
			this.menuItem_pen_sz8.Click += new System.EventHandler(this.menuItem_pen_sz8_Click);
			// 
			// menuItem_pen_sz9
			// 
			this.menuItem_pen_sz9.Index = 8;
			this.menuItem_pen_sz9.Text = "９ｐｔ";
			this.menuItem_pen_sz9.Click += new System.EventHandler(this.menuItem_pen_sz9_Click);
			// 
			// menuItem_pen_sz10
			// 
			this.menuItem_pen_sz10.Index = 9;
			this.menuItem_pen_sz10.Text = "１０ｐｔ";
			this.menuItem_pen_sz10.Click += new System.EventHandler(this.menuItem_pen_sz10_Click);
			// 
			// menuItem_pen_sz20
			// 
			this.menuItem_pen_sz20.Index = 10;
			this.menuItem_pen_sz20.Text = "２０ｐｔ";
			this.menuItem_pen_sz20.Click += new System.EventHandler(this.menuItem_pen_sz20_Click);
			// 
			// menuItem_pen_sz40
			// 
			this.menuItem_pen_sz40.Index = 11;
			this.menuItem_pen_sz40.Text = "４０ｐｔ";
			this.menuItem_pen_sz40.Click += new System.EventHandler(this.menuItem_pen_sz40_Click);
			// 
			// menuItem_pen_sz80
			// 
			this.menuItem_pen_sz80.Index = 12;
			this.menuItem_pen_sz80.Text = "８０ｐｔ";
			this.menuItem_pen_sz80.Click += new System.EventHandler(this.menuItem_pen_sz80_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 1;
			this.menuItem12.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_pre_nml,
																					   this.menuItem_pre_hkk});
			this.menuItem12.Text = "プレビュ－画面";
			// 
			// menuItem_pre_nml
			// 
			this.menuItem_pre_nml.Index = 0;
			this.menuItem_pre_nml.Text = "標準";
			this.menuItem_pre_nml.Click += new System.EventHandler(this.menuItem_pre_nml_Click);
			// 
			// menuItem_pre_hkk
			// 
			this.menuItem_pre_hkk.Index = 1;
			this.menuItem_pre_hkk.Text = "比較";
			this.menuItem_pre_hkk.Click += new System.EventHandler(this.menuItem_pre_hkk_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_msk_flg_on,
																					   this.menuItem_msk_flg_off});
			this.menuItem16.Text = "マスクモ－ド";
			this.menuItem16.Visible = false;
			// 
			// menuItem_msk_flg_on
			// 
			this.menuItem_msk_flg_on.Index = 0;
			this.menuItem_msk_flg_on.Text = "ＯＮ";
			this.menuItem_msk_flg_on.Click += new System.EventHandler(this.menuItem_msk_flg_on_Click);
			// 
			// menuItem_msk_flg_off
			// 
			this.menuItem_msk_flg_off.Index = 1;
			this.menuItem_msk_flg_off.Text = "ＯＦＦ";
			this.menuItem_msk_flg_off.Click += new System.EventHandler(this.menuItem_msk_flg_off_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem_pht,
																					   this.menuItem_msk,
																					   this.menuItem_pth_msk});
			this.menuItem8.Text = "マスク表示設定";
			this.menuItem8.Visible = false;
			// 
			// menuItem_pht
			// 
			this.menuItem_pht.Index = 0;
			this.menuItem_pht.Text = "画像のみ表示";
			this.menuItem_pht.Click += new System.EventHandler(this.menuItem_pht_Click);
			// 
			// menuItem_msk
			// 
			this.menuItem_msk.Index = 1;
			this.menuItem_msk.Text = "マスク領域のみ表示";
			this.menuItem_msk.Click += new System.EventHandler(this.menuItem_msk_Click);
			// 
			// menuItem_pth_msk
			// 
			this.menuItem_pth_msk.Index = 2;
			this.menuItem_pth_msk.Text = "画像＋マスク領域を表示";
			this.menuItem_pth_msk.Click += new System.EventHandler(this.menuItem_pth_msk_Click);
			// 
			// menu_pafo_set
			// 
			this.menu_pafo_set.Index = 4;
			this.menu_pafo_set.Text = "パフォ－マンス設定";
			this.menu_pafo_set.Click += new System.EventHandler(this.menu_pafo_set_Click);
			// 
			// menuItem_help
			// 
			this.menuItem_help.Index = 8;
			this.menuItem_help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menu_help,
																						  this.menu_ver});
			this.menuItem_help.Text = "ヘルプ";
			// 
			// menu_help
			// 
			this.menu_help.Index = 0;
			this.menu_help.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menu_help.Text = "ヘルプ";
			this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
			// 
			// menu_ver
			// 
			this.menu_ver.Index = 1;
			this.menu_ver.Text = "バ－ジョン情報";
			this.menu_ver.Click += new System.EventHandler(this.menu_ver_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(1120, 793);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(191, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 21;
			this.progressBar1.Visible = false;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 794);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(1339, 30);
			this.statusBar1.TabIndex = 25;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label1.Location = new System.Drawing.Point(22, 793);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 15);
			this.label1.TabIndex = 26;
			this.label1.Tag = "";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.AllowDrop = true;
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(0, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1344, 729);
			this.panel1.TabIndex = 27;
			this.panel1.SizeChanged += new System.EventHandler(this.main_ctr_window_SizeChanged);
			this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_DragDrop);
			this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pictureBox2.Location = new System.Drawing.Point(180, 243);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(112, 90);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Location = new System.Drawing.Point(146, 20);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(112, 90);
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			this.pictureBox3.LocationChanged += new System.EventHandler(this.pictureBox3_LocationChanged);
			this.pictureBox3.SizeChanged += new System.EventHandler(this.pictureBox3_SizeChanged);
			this.pictureBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
			this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox3.Resize += new System.EventHandler(this.pictureBox3_Resize);
			this.pictureBox3.Validated += new System.EventHandler(this.pictureBox3_Validated);
			this.pictureBox3.ParentChanged += new System.EventHandler(this.pictureBox3_ParentChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
			this.pictureBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pictureBox1.Location = new System.Drawing.Point(22, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(112, 90);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton_lod,
																						this.toolBarButton_pop,
																						this.toolBarButton_sav,
																						this.toolBarButton_sav_add,
																						this.toolBarButton___spr0,
																						this.toolBarButton_pre_z,
																						this.toolBarButton_pre_full,
																						this.toolBarButton_pre_w,
																						this.toolBarButton_pre_fit,
																						this.toolBarButton___spr1,
																						this.toolBarButton_drg,
																						this.toolBarButton_spt,
																						this.toolBarButton_rct,
																						this.toolBarButton_cir,
																						this.toolBarButton_spn,
																						this.toolBarButton_pen,
																						this.toolBarButton__spr2,
																						this.toolBarButton_und,
																						this.toolBarButton_log,
																						this.toolBarButton_act,
																						this.toolBarButton_cll,
																						this.toolBarButton__spr4,
																						this.toolBarButton_rlh,
																						this.toolBarButton_rlm,
																						this.toolBarButton__spr5,
																						this.toolBarButton_rgb,
																						this.toolBarButton_hsi,
																						this.toolBarButton_tcv,
																						this.toolBarButton_hst,
																						this.toolBarButton_clr,
																						this.toolBarButton_bre,
																						this.toolBarButton_spr6,
																						this.toolBarButton_sz,
																						this.toolBarButton_wz});
			this.toolBar1.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList2;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(1339, 28);
			this.toolBar1.TabIndex = 29;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton_lod
			// 
			this.toolBarButton_lod.ImageIndex = 2;
			this.toolBarButton_lod.Name = "toolBarButton_lod";
			this.toolBarButton_lod.Tag = "LOD_W";
			this.toolBarButton_lod.ToolTipText = "画像を開く";
			// 
			// toolBarButton_pop
			// 
			this.toolBarButton_pop.ImageIndex = 3;
			this.toolBarButton_pop.Name = "toolBarButton_pop";
			this.toolBarButton_pop.Tag = "POP";
			this.toolBarButton_pop.ToolTipText = "画像プレビュ－から開く";
			// 
			// toolBarButton_sav
			// 
			this.toolBarButton_sav.ImageIndex = 1;
			this.toolBarButton_sav.Name = "toolBarButton_sav";
			this.toolBarButton_sav.Tag = "SAV_W";
			this.toolBarButton_sav.ToolTipText = "名前をつけて画像を保存する";
			// 
			// toolBarButton_sav_add
			// 
			this.toolBarButton_sav_add.ImageIndex = 0;
			this.toolBarButton_sav_add.Name = "toolBarButton_sav_add";
			this.toolBarButton_sav_add.Tag = "SAV_ADD";
			this.toolBarButton_sav_add.ToolTipText = "画像を保存する";
			// 
			// toolBarButton___spr0
			// 
			this.toolBarButton___spr0.Name = "toolBarButton___spr0";
			this.toolBarButton___spr0.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_pre_z
			// 
			this.toolBarButton_pre_z.ImageIndex = 5;
			this.toolBarButton_pre_z.Name = "toolBarButton_pre_z";
			this.toolBarButton_pre_z.Tag = "pre_Z";
			this.toolBarButton_pre_z.ToolTipText = "画像　拡大";
			// 
			// toolBarButton_pre_full
			// 
			this.toolBarButton_pre_full.ImageIndex = 20;
			this.toolBarButton_pre_full.Name = "toolBarButton_pre_full";
			this.toolBarButton_pre_full.Tag = "pre_FULL";
			this.toolBarButton_pre_full.ToolTipText = "画像　等倍";
			// 
			// toolBarButton_pre_w
			// 
			this.toolBarButton_pre_w.ImageIndex = 6;
			this.toolBarButton_pre_w.Name = "toolBarButton_pre_w";
			this.toolBarButton_pre_w.Tag = "pre_W";
			this.toolBarButton_pre_w.ToolTipText = "画像　縮小";
			// 
			// toolBarButton_pre_fit
			// 
			this.toolBarButton_pre_fit.ImageIndex = 19;
			this.toolBarButton_pre_fit.Name = "toolBarButton_pre_fit";
			this.toolBarButton_pre_fit.Tag = "pre_FIT";
			this.toolBarButton_pre_fit.ToolTipText = "ウインドウに合わせる";
			// 
			// toolBarButton___spr1
			// 
			this.toolBarButton___spr1.Name = "toolBarButton___spr1";
			this.toolBarButton___spr1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_drg
			// 
			this.toolBarButton_drg.ImageIndex = 32;
			this.toolBarButton_drg.Name = "toolBarButton_drg";
			this.toolBarButton_drg.Tag = "drg";
			this.toolBarButton_drg.ToolTipText = "ドラッグ";
			// 
			// toolBarButton_spt
			// 
			this.toolBarButton_spt.ImageIndex = 25;
			this.toolBarButton_spt.Name = "toolBarButton_spt";
			this.toolBarButton_spt.Tag = "spt";
			this.toolBarButton_spt.ToolTipText = "スポイト";
			// 
			// toolBarButton_rct
			// 
			this.toolBarButton_rct.ImageIndex = 22;
			this.toolBarButton_rct.Name = "toolBarButton_rct";
			this.toolBarButton_rct.Tag = "rct";
			this.toolBarButton_rct.ToolTipText = "選択　四角";
			// 
			// toolBarButton_cir
			// 
			this.toolBarButton_cir.ImageIndex = 23;
			this.toolBarButton_cir.Name = "toolBarButton_cir";
			this.toolBarButton_cir.Tag = "cir";
			this.toolBarButton_cir.ToolTipText = "選択　円";
			this.toolBarButton_cir.Visible = false;
			// 
			// toolBarButton_spn
			// 
			this.toolBarButton_spn.ImageIndex = 24;
			this.toolBarButton_spn.Name = "toolBarButton_spn";
			this.toolBarButton_spn.Tag = "spn";
			this.toolBarButton_spn.ToolTipText = "選択　自由曲線";
			this.toolBarButton_spn.Visible = false;
			// 
			// toolBarButton_pen
			// 
			this.toolBarButton_pen.ImageIndex = 21;
			this.toolBarButton_pen.Name = "toolBarButton_pen";
			this.toolBarButton_pen.Tag = "pen";
			this.toolBarButton_pen.ToolTipText = "ペン";
			// 
			// toolBarButton__spr2
			// 
			this.toolBarButton__spr2.Name = "toolBarButton__spr2";
			this.toolBarButton__spr2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_und
			// 
			this.toolBarButton_und.Enabled = false;
			this.toolBarButton_und.ImageIndex = 4;
			this.toolBarButton_und.Name = "toolBarButton_und";
			this.toolBarButton_und.Tag = "UDO";
			this.toolBarButton_und.ToolTipText = "元に戻す";
			// 
			// toolBarButton_log
			// 
			this.toolBarButton_log.ImageIndex = 12;
			this.toolBarButton_log.Name = "toolBarButton_log";
			this.toolBarButton_log.Tag = "LOG";
			this.toolBarButton_log.ToolTipText = "ログ";
			// 
			// toolBarButton_act
			// 
			this.toolBarButton_act.ImageIndex = 17;
			this.toolBarButton_act.Name = "toolBarButton_act";
			this.toolBarButton_act.Tag = "ACT";
			this.toolBarButton_act.ToolTipText = "履歴・バッチ";
			// 
			// toolBarButton_cll
			// 
			this.toolBarButton_cll.ImageIndex = 11;
			this.toolBarButton_cll.Name = "toolBarButton_cll";
			this.toolBarButton_cll.Tag = "CLL";
			this.toolBarButton_cll.ToolTipText = "カラ－リスト";
			// 
			// toolBarButton__spr4
			// 
			this.toolBarButton__spr4.Name = "toolBarButton__spr4";
			this.toolBarButton__spr4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_rlh
			// 
			this.toolBarButton_rlh.ImageIndex = 34;
			this.toolBarButton_rlh.Name = "toolBarButton_rlh";
			this.toolBarButton_rlh.Tag = "rlh";
			this.toolBarButton_rlh.ToolTipText = "画像回転　９０度　反時計周り";
			// 
			// toolBarButton_rlm
			// 
			this.toolBarButton_rlm.ImageIndex = 33;
			this.toolBarButton_rlm.Name = "toolBarButton_rlm";
			this.toolBarButton_rlm.Tag = "rlm";
			this.toolBarButton_rlm.ToolTipText = "画像回転　９０度　時計周り";
			// 
			// toolBarButton__spr5
			// 
			this.toolBarButton__spr5.Name = "toolBarButton__spr5";
			this.toolBarButton__spr5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_rgb
			// 
			this.toolBarButton_rgb.ImageIndex = 7;
			this.toolBarButton_rgb.Name = "toolBarButton_rgb";
			this.toolBarButton_rgb.Tag = "RGB";
			this.toolBarButton_rgb.ToolTipText = "カラ－バランス";
			// 
			// toolBarButton_hsi
			// 
			this.toolBarButton_hsi.ImageIndex = 14;
			this.toolBarButton_hsi.Name = "toolBarButton_hsi";
			this.toolBarButton_hsi.Tag = "HSI";
			this.toolBarButton_hsi.ToolTipText = "色相･彩度・明度";
			// 
			// toolBarButton_tcv
			// 
			this.toolBarButton_tcv.ImageIndex = 8;
			this.toolBarButton_tcv.Name = "toolBarButton_tcv";
			this.toolBarButton_tcv.Tag = "TCV";
			this.toolBarButton_tcv.ToolTipText = "ト－ンカ－ブ";
			// 
			// toolBarButton_hst
			// 
			this.toolBarButton_hst.ImageIndex = 9;
			this.toolBarButton_hst.Name = "toolBarButton_hst";
			this.toolBarButton_hst.Tag = "HST";
			this.toolBarButton_hst.ToolTipText = "ヒストグラム";
			// 
			// toolBarButton_clr
			// 
			this.toolBarButton_clr.ImageIndex = 13;
			this.toolBarButton_clr.Name = "toolBarButton_clr";
			this.toolBarButton_clr.Tag = "CLR";
			this.toolBarButton_clr.ToolTipText = "色かぶり除去";
			// 
			// toolBarButton_bre
			// 
			this.toolBarButton_bre.ImageIndex = 10;
			this.toolBarButton_bre.Name = "toolBarButton_bre";
			this.toolBarButton_bre.Tag = "BRE";
			this.toolBarButton_bre.ToolTipText = "バリエ－ション";
			// 
			// toolBarButton_spr6
			// 
			this.toolBarButton_spr6.Name = "toolBarButton_spr6";
			this.toolBarButton_spr6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton_sz
			// 
			this.toolBarButton_sz.ImageIndex = 16;
			this.toolBarButton_sz.Name = "toolBarButton_sz";
			this.toolBarButton_sz.Tag = "SZ";
			this.toolBarButton_sz.ToolTipText = "サイズ変換";
			// 
			// toolBarButton_wz
			// 
			this.toolBarButton_wz.ImageIndex = 15;
			this.toolBarButton_wz.Name = "toolBarButton_wz";
			this.toolBarButton_wz.Tag = "WZ";
			this.toolBarButton_wz.ToolTipText = "拡大・縮小　変換";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "");
			this.imageList2.Images.SetKeyName(1, "");
			this.imageList2.Images.SetKeyName(2, "");
			this.imageList2.Images.SetKeyName(3, "");
			this.imageList2.Images.SetKeyName(4, "");
			this.imageList2.Images.SetKeyName(5, "");
			this.imageList2.Images.SetKeyName(6, "");
			this.imageList2.Images.SetKeyName(7, "");
			this.imageList2.Images.SetKeyName(8, "");
			this.imageList2.Images.SetKeyName(9, "");
			this.imageList2.Images.SetKeyName(10, "");
			this.imageList2.Images.SetKeyName(11, "");
			this.imageList2.Images.SetKeyName(12, "");
			this.imageList2.Images.SetKeyName(13, "");
			this.imageList2.Images.SetKeyName(14, "");
			this.imageList2.Images.SetKeyName(15, "");
			this.imageList2.Images.SetKeyName(16, "");
			this.imageList2.Images.SetKeyName(17, "");
			this.imageList2.Images.SetKeyName(18, "");
			this.imageList2.Images.SetKeyName(19, "");
			this.imageList2.Images.SetKeyName(20, "");
			this.imageList2.Images.SetKeyName(21, "");
			this.imageList2.Images.SetKeyName(22, "");
			this.imageList2.Images.SetKeyName(23, "");
			this.imageList2.Images.SetKeyName(24, "");
			this.imageList2.Images.SetKeyName(25, "");
			this.imageList2.Images.SetKeyName(26, "");
			this.imageList2.Images.SetKeyName(27, "");
			this.imageList2.Images.SetKeyName(28, "");
			this.imageList2.Images.SetKeyName(29, "");
			this.imageList2.Images.SetKeyName(30, "");
			this.imageList2.Images.SetKeyName(31, "");
			this.imageList2.Images.SetKeyName(32, "");
			this.imageList2.Images.SetKeyName(33, "");
			this.imageList2.Images.SetKeyName(34, "");
			// 
			// button_CST
			// 
			this.button_CST.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_CST.ImageIndex = 7;
			this.button_CST.ImageList = this.imageList2;
			this.button_CST.Location = new System.Drawing.Point(0, 35);
			this.button_CST.Name = "button_CST";
			this.button_CST.Size = new System.Drawing.Size(34, 25);
			this.button_CST.TabIndex = 30;
			this.button_CST.Tag = "CST";
			this.button_CST.Text = "color custom seting";
			this.button_CST.Click += new System.EventHandler(this.button1_Click);
			// 
			// photo_clr1
			// 
			this.photo_clr1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.photo_clr1.BackColor = System.Drawing.Color.White;
			this.photo_clr1.Location = new System.Drawing.Point(34, 35);
			this.photo_clr1.Name = "photo_clr1";
			this.photo_clr1.Size = new System.Drawing.Size(1310, 25);
			this.photo_clr1.TabIndex = 24;
			// 
			// main_ctr_window
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.ClientSize = new System.Drawing.Size(1339, 824);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_CST);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.photo_clr1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(896, 600);
			this.Name = "main_ctr_window";
			this.Text = "Image Ajast Plus";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.main_ctr_window_Closing);
			this.Load += new System.EventHandler(this.main_ctr_window_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//-------------------------------------------------------------# 制御
		private void main_ctr_window_Load(object sender, System.EventArgs e)
		{
			//プログラム動作場所を記録
			root_pass=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\";
			//----------------------------------------1. 起動  開始------------------------------------------------------------я//
			//---------------------------------------①メッセ－ジ初期化
			msg_data wk_msg = new msg_data();//起動メッセ－ジ定義
			// The start message puts win_ctr in the "stt" state, which keeps save, print, image,
			// processing and tool menus and the toolbar disabled until a first job finishes.
			wk_msg.name="stt";
			wk_msg.type="stt";
			msg=wk_msg;
			//---------------------------------------②定数・初期値設定
			//------②-1,action_log記録設定
			bmp.root_pass=root_pass;
			// act_load reads through bmp.root_pass, so that field must be set first; the loaded
			// msg_act is handed to the history dialog.
			bmp.act_load();
			ctr_act_form.act_dt_set(bmp.msg_act);//起動ステ－タス設定
			
			//------②－２ 色リスト読込
			rfl_load();
			// rfl_load, cll_load and set_load each open a file under root_pass\ini, so those files
			// must exist before Load runs; set_load also applies window state and saved tool
			// settings.
			cll_load();

			//------②-３,色要求初期値設定＝
			set_load();

			//------②-４,画面(窓)初期表示
			win_ctr(wk_msg);
			
			//------②-５ コンポ－ネント処理用定義
			ctr_cll_form.clr_list_set(clr_list);
			
			// The palette is sent to every dialog that shows it; cvt_set resends it after each
			// "CLL" edit so they stay in step.
			ctr_clr_form.clr_list_set(clr_list);
			ctr_tcv_form.clr_list_set(clr_list);
			ctr_hst_form.clr_list_set(clr_list);
			ctr_ptd_form.clr_list_set(clr_list);
			//-----------------------------------------------------------------------------------------------
			//--ペン定義
			pen_blk.DashStyle = DashStyle.Dash;//マ－キ－用ペン	
			// Dashed pens draw the marquee and the preview selection so it stays visible over any
			// image colour.
			pen_stk.DashStyle = DashStyle.Dash;//プレビュ－時選択範囲
			//初期表示ラベル非表示
			this.toolBarButton_lod.Visible=false;


			//バージョン情報設定
			RegistryKey regkey = Registry.CurrentUser.OpenSubKey("Software\\DELTA\\iajst");
			
			// A missing key means rgst_mode is false; otherwise its "string" value is compared
			// with a fixed text, and the key is closed after reading.
			if (regkey == null)
			{
				rgst_mode=false;
			}
			else
			{
				if ((string)regkey.GetValue("string") =="acstru")
				{
					rgst_mode=true;
				}
				else
				{
					rgst_mode=false;
				}
				regkey.Close();
			}
			// Copied once here, so later changes to rgst_mode reach the version dialog only if it
			// reads the value again.
			ctr_ver_form.rgst_mode=rgst_mode;
			//-----------------------------------------------------------------------------------------------
			//----------------------------------------1. 起動  終了------------------------------------------------------------я//
}

		//メッセ－ジ発行	
		public msg_data msg_data_set
		{
			// Write-only entry point for dialogs: assigning a message stores it and runs event_ctr
			// at once on the calling thread.
			set
			{
				msg = value;
				event_ctr(msg);//処理要求
			}
		}//z

		//メッセ－ジ処理
		private void event_ctr(msg_data in_msg)
		{
			// Stored again on exit, so after a job msg holds the same message object with its type
			// rewritten to "nml".
			msg = in_msg;
			switch (in_msg.type)
			{
				//----バックグラウンド系制御
				case "pre"://プレビュ－
					// A preview request renders into bmp_pre; the result reaches pictureBox1 only
					// in the check after the switch, once bmp_pre.cvt_flg is false.
					bmp_pre.cvt_pre(in_msg);
					main_msg_dsp("PRE_WRK",in_msg.name);
					break;
				case "don"://主画像処理
				// All four job types share the same run: prepare with don_st, let win_ctr disable
				// the window and dialogs, loop on cvt_mst, then finish with don_ed.
				case "ddn":
				case "dsn":
				case "mdn":
					don_st(in_msg);//開始メソッド
					win_ctr(in_msg);//開始メソッド
					
					progressBar1.Visible=true;//プログレスバ－設定
					// The loop runs on the UI thread and only the progress bar is updated; cvt_ps
					// starts at 0 from don_st, so a sequence of 0, 35, 70, 100 shows 0, 35 and 70
					// here and 100 is set after the loop.
					do
					{
						progressBar1.Value=cvt_ps;
						cvt_ps=bmp.cvt_mst();//処理経過表示
					}
					while(cvt_ps<100);
					//---ストップ処理
					if (cvt_ps==200)//中止時
					{
						// A stop returns the window either to the start state, if no job has
						// finished yet, or to the normal end state without running don_ed.
						progressBar1.Visible=false;
						if(stt_flg) 
						{
							in_msg.type="stt";
							win_ctr(in_msg);//終了メソッド	  起動
							main_msg_dsp("STT","");
						}
						else
						{
							in_msg.type="don_ed";
							win_ctr(in_msg);//終了メソッド	  通常
							progressBar1.Visible=false;//プログレスバ－設定
							msg.type="nml";
							main_msg_dsp("NOMAL","");	  
						}
					}
					//---通常処理
					else//最終ply処理時
					{
						// Set explicitly because the loop exits before writing the final value to
						// the bar.
						progressBar1.Value=100;//プログレスバ－設定
						progressBar1.Refresh();
						
						// Runs before the end-of-job win_ctr so the display, histogram and undo
						// state are updated before the dialogs and this window are enabled again.
						don_ed(in_msg);//終了メソッド
						//----通常の場合
						if(stt_flg) 
						{
							// The first finished job leaves the start state: "stn" enables every
							// menu, the toolbar and the pictures through msn_mode 5.
							stt_flg=false;
							dsp_flg=false;
							in_msg.type="stn";
							win_ctr(in_msg);//終了メソッド	  起動
						}
						else
						{
							//処理方法
							switch(in_msg.type)
							{
								// Each job type maps to its own end type, which win_ctr uses to
								// decide which dialogs are shown again and whether this window is
								// enabled.
								case "don":
									in_msg.type="don_ed";
									break;
								case "ddn":
									in_msg.type="ddn_ed";
									break;
								case "dsn":
									in_msg.type="dsn_ed";
									break;
								case "mdn":
									in_msg.type="mdn_ed";
									break;
							}
							win_ctr(in_msg);//終了メソッド	  通常
						}
						//------------
						progressBar1.Visible=false;//プログレスバ－設定
						// The type becomes "nml" here, and the assignment at the end of event_ctr
						// also stores it in msg.
						in_msg.type="nml";
						main_msg_dsp("NOMAL","");
					}
					//キ－セット
					break;
				// Resets the preview image and shows its bitmap at once, without going through a
				// job.
				case "def"://プレビュ－初期化
					bmp_pre.image_reset();
					pictureBox1.Image=bmp_pre.bitmap;
					break;
				// A back request restores the normal preview and ends as a finished "don" job
				// without running one.
				case "bck"://a戻りランク    
					pre_dsp_nomal_set();
					in_msg.type="don_ed";
					win_ctr(in_msg);
					msg.type="nml";
					main_msg_dsp("NOMAL","");
					break;
				// win_ctr runs twice: first with "ddn_bck", which has no case there and keeps its
				// defaults, then with "ddn_ed".
				case "ddn_bck"://a戻りランク    
					win_ctr(in_msg);
					in_msg.type="ddn_ed";
					win_ctr(in_msg);
					msg.type="nml";
					main_msg_dsp("NOMAL","");
					break;
				// Dialog values are applied between a "set" win_ctr and a "set_ed" win_ctr;
				// "set_ed" leaves every dialog and this window unchanged.
				case "set"://マウス処理関係
					main_msg_dsp("SET","");
					win_ctr(in_msg);//開始メソッド
					cvt_set(in_msg); //各プラグインのデ－タセットとセレクト等カラ－替え
					in_msg.type="set_ed";
					win_ctr(in_msg);//終了メソッド	  通常
					msg.type="nml";
					main_msg_dsp("NOMAL","");
					break;
				case "set_bck"://a戻りランク    
					win_ctr(in_msg);
					in_msg.type="set_ed";
					win_ctr(in_msg);
					msg.type="nml";
					main_msg_dsp("NOMAL","");
					break;
			}
				// Only a "pre" message reaches this point still typed "pre", because the job
				// branches rewrite the type; a finished preview clears the status text and shows
				// the preview bitmap.
				if (in_msg.type=="pre" && !bmp_pre.cvt_flg)
				{//表示中止
					if (in_msg.type=="pre")
						{	
						main_msg_dsp("PRE",in_msg.name);
						}

					//変換したプレビュ－イメ－ジを記録
					pictureBox1.Image= bmp_pre.bitmap;
				}
			
	
			msg = in_msg;
		}//

		//--------------ダイアログ明示メソッド
		public void win_ctr_open(string tgt_ctr)
		{
			// Builds a message named after the dialog and hands it straight to win_ctr; define
			// fills the type and data for that name.
			msg_data wk_msg = new msg_data();
			wk_msg.define(tgt_ctr);
			msg= wk_msg;
			win_ctr(wk_msg);//開始メソッド
		}
		

		//---------------ダイアログ制御メソッド
		public void win_ctr(msg_data in_msg)
		{
			// Three codes from the message type: win_mode for the named dialog, msn_mode for this
			// window and election for the utility dialogs; 6 means no change, and unlisted types
			// keep 1, 0 and 2.
			int win_mode=1;//-1はに効果なし　1は起動する　0は起動を止める
			int msn_mode=0;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
			int election=2;//-1は選択効果なし　3は選択機能を止める、2は選択機能を0
			// Activates this window before any dialog is shown or hidden.
			Activate();//該当アクティブ化
			switch(in_msg.type)
			{
				case "stt"://初回
					win_mode=3;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=4;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "stn"://初回
					win_mode=2;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=5;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				// Opening a file prepares the preview first and then tells bmp_pre which
				// conversion the message names.
				case "opn"://コマンド開始　ファイル切り替え   今見ているウィンド以外を閉じる
					win_mode=0;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					pre_dsp();//プレビュ－画像設定
					bmp_pre.cvt_define(in_msg.name);
					break;
				case "opd"://大画像設定
					win_mode=0;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "viw"://プレビュ－でリアルタイム表示
					win_mode=0;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=6;//-1は選択効果なし　3は選択機能を止める
					break;
				case "pre"://プレビュ－でリアルタイム表示
					win_mode=2;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=6;//-1は選択効果なし　3は選択機能を止める
					break;
				case "pre_lok":
					win_mode=3;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=6;//-1は選択効果なし　3は選択機能を止める
					break;
				case "bck"://a戻りランク
					win_mode=1;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=0;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				// A job closes or locks dialogs with code 3 and disables this window; the matching
				// "_ed" type then reopens them with code 1 or 2 and enables it again.
				case "don":
					win_mode=3;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "ddn":
					win_mode=3;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "dsn":
					win_mode=3;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "mdn":
					win_mode=6;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=3;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=3;//-1は選択効果なし　3は選択機能を止める
					break;
				case "set":
					win_mode=2;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				case "don_ed":
					win_mode=1;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=2;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				case "ddn_ed":
					win_mode=1;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=2;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				case "dsn_ed":
					win_mode=2;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=2;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				case "mdn_ed":
					win_mode=6;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=2;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
				case "set_ed":
					win_mode=6;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=6;//-1は選択効果なし　3は選択機能を止める
					break;
				case "set_bck":
					win_mode=1;//-1はに効果なし　1は起動する　0は起動を止める
					msn_mode=6;//-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する
					election=2;//-1は選択効果なし　3は選択機能を止める
					break;
			}
			//-------------機能選択関連( this強制表示
			if (election!=6)
			{
				// Only utility dialogs that are currently visible receive the election code; tool
				// dialogs are handled by the name switch below.
				if (ctr_act_form.Visible==true) ctr_act_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				if (ctr_cll_form.Visible==true) ctr_cll_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				if (ctr_set_form.Visible==true) ctr_set_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				if (ctr_ver_form.Visible==true) ctr_ver_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				if (ctr_ptd_form.Visible==true) ctr_ptd_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				if (ctr_cst_form.Visible==true) ctr_cst_form.win_opcl(election);//今描いている主力メッセ－ジを悪くする
				
			}
			//-------------窓制御関連KEY変数ここ
			if (win_mode!=6)
			{
				// Maps the message name to one dialog; "LOG", "ACS" and "ACT" all go to the
				// history dialog, and names without a case, such as "PIT", open nothing.
				switch (in_msg.name)
				{
					case "RGB":
						ctr_rgb_form.win_opcl(win_mode);
						break;
					case "ICT":
						ctr_ict_form.win_opcl(win_mode);
						break;
					case "HSI":
						ctr_hsi_form.win_opcl(win_mode);
						break;
					case "TCV":
						ctr_tcv_form.win_opcl(win_mode);
						break;
					case "HST":
						ctr_hst_form.win_opcl(win_mode);
						break;
					case "CLR":
						ctr_clr_form.win_opcl(win_mode);
						break;
					case "NKT":
						ctr_nkt_form.win_opcl(win_mode);
						break;
					case "NIZ":
						ctr_niz_form.win_opcl(win_mode);
						break;
					case "BSD":
						ctr_bsd_form.win_opcl(win_mode);
						break;
					case "BRE":
						ctr_bre_form.win_opcl(win_mode);
						break;
					case "GSK":
						ctr_gsk_form.win_opcl(win_mode);
						break;
					case "WZ":
						ctr_wz_form.win_opcl(win_mode);
						break;
					case "SZ":
						ctr_sz_form.win_opcl(win_mode);
						break;
					case "LOG":
						ctr_act_form.win_opcl(win_mode);
						break;
					case "ACS":
						ctr_act_form.win_opcl(win_mode);
						break;
					case "ACT":
						ctr_act_form.win_opcl(win_mode);
						break;
					case "CLL":
						ctr_cll_form.win_opcl(win_mode);
						break;
					case "SET":
						ctr_set_form.win_opcl(win_mode);
						break;
					case "VER":
						ctr_ver_form.win_opcl(win_mode);
						break;
					case "PTD":
						ctr_ptd_form.win_opcl(win_mode);
						break;
					case "POP":
						ctr_pop_form.win_opcl(win_mode);
						break;
					case "CST"://色設定
						ctr_cst_form.win_opcl(win_mode);
						break;
				}
			}
			//-------------メイン画面制御
			switch(msn_mode)
			{
				// msn_mode 2 enables and activates this window, 3 disables it for the length of a
				// job, and 0 and 6 leave it as it is.
				case 2://-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する

					this.Enabled=true;
				Activate();
					break;
				case 3://-1はに効果なし　1はメッセ－ジを消す ０はメッセ－ジを記録する

					this.Enabled=false;
					break;
				
				// Start state: the window stays usable but only file opening, recent files,
				// closing and help remain enabled, and the pictures are hidden.
				case 4://-1はに効果なし　2はメーンに入れる

					this.Enabled=true;
					menu_file_save.Enabled=false;//ファイルメニュ－セーブ
					menu_file_save_as.Enabled=false;//ファイルメニュ－名前を付けてセーブ
					menu_prt_pre.Enabled=false;//印刷プレビュ－
					menu_prt.Enabled=false;//印刷
					menuItem_gazou.Enabled=false;//画像メニュ－
					menuItem_syori.Enabled=false;//処理メニュ－
					menuItem_syori_ss.Enabled=false;//詳細処理メニュ－
					menuItem_ctr.Enabled=false;//コントロ－ルメニュ－
					menuItem_set.Enabled=false;//設定メニュ－
					menuItem_efc.Enabled=false;
					menuItem_tool.Enabled=false;
					toolBar1.Enabled=false;
					button_CST.Enabled=false;
					pictureBox1.Visible=false;
					pictureBox3.Visible=false;
					break;
				// Leaves the start state after the first finished job by enabling every group and
				// showing the preview and overlay.
				case 5://-1はに効果なし　2はメーンに入れる

					this.Enabled=true;
					menu_file_save.Enabled=true;//ファイルメニュ－セーブ
					menu_file_save_as.Enabled=true;//ファイルメニュ－名前を付けてセーブ
					menu_prt_pre.Enabled=true;//印刷プレビュ－
					menu_prt.Enabled=true;//印刷
					menuItem_gazou.Enabled=true;//画像メニュ－
					menuItem_syori.Enabled=true;//処理メニュ－
					menuItem_syori_ss.Enabled=true;//詳細処理メニュ－
					menuItem_ctr.Enabled=true;//コントロ－ルメニュ－
					menuItem_efc.Enabled=true;
					menuItem_tool.Enabled=true;
					menuItem_set.Enabled=true;//設定メニュ－
					toolBar1.Enabled=true;
					button_CST.Enabled=true;
					pictureBox1.Visible=true;
					pictureBox3.Visible=true;
					break;
			}
		}
		//--------------ダイアログ　数値設定
		public void cvt_set(msg_data in_msg)
		{
			// Applies values sent by a dialog; each case reads data by fixed position, so the
			// dialog and this method must agree on the layout.
			int[] wk_int;
			switch(in_msg.name)
			{
				case "PRE":
					// data[0] is the new preview scale in percent; pre_dsp_set resizes and
					// repositions the preview at once.
					pre_dsp_ps=in_msg.data[0];
					pre_dsp_set();//プレビュ－設定
					break;
				case "ACS":
					// data[0] and data[1] go as separate arguments and the next 100 values are
					// copied from index 2, so data needs at least 102 entries; the history is
					// reloaded afterwards.
					wk_int=new int[100];
					Array.Copy(in_msg.data,2,wk_int,0,100);
					bmp.cvt_acs(in_msg.dtst,in_msg.data[0],in_msg.data[1],wk_int);
					bmp.act_load();
					ctr_act_form.act_dt_set(bmp.msg_act);//起動ステ－タス設定
					break;
				case "CLL":
					// Index 100 selects the current drawing colour, applied and persisted through
					// form_clr_set; 0 to 9 edit a palette slot, save cll.ini and resend the
					// palette.
					if (in_msg.data[0]!=100) 
					{
						clr_list[in_msg.data[0]].R=in_msg.data[1];
						clr_list[in_msg.data[0]].G=in_msg.data[2];
						clr_list[in_msg.data[0]].B=in_msg.data[3];
						cll_save();
						ctr_clr_form.clr_list_set(clr_list);
						ctr_tcv_form.clr_list_set(clr_list);
						ctr_hst_form.clr_list_set(clr_list);
						ctr_ptd_form.clr_list_set(clr_list);
					}
					else
					{
						clr_ms.R=in_msg.data[1];
						clr_ms.G=in_msg.data[2];
						clr_ms.B=in_msg.data[3];
						form_clr_set(clr_ms,true);
					}
					break;
				case "SET":
					// Copies all twenty settings, applies them through set_set and writes set.ini;
					// data must hold at least 20 values.
					for (int i=0; i<set_list_set.Length; i++)
					{
						set_list_set[i]=in_msg.data[i];
					}
					set_set();
					set_save();
					ctr_hst_form.clr_list_set(clr_list);
					ctr_ptd_form.clr_list_set(clr_list);
					break;
				case "CST":
					clr_ms.R=in_msg.data[0];
					clr_ms.G=in_msg.data[1];
					clr_ms.B=in_msg.data[2];
					form_clr_set(clr_ms,true);
					break;
				case "VER":
					// Any value other than 1 in data[0] leaves rgst_mode unchanged.
					if (in_msg.data[0]==1)
					{
						rgst_mode=true;
					}
					
					break;
					
			}
		}
		//---------------------------------# 自動変換処理
		//----開始時準備
		public void don_st(msg_data in_msg)
		{
			// Repaints before the long loop starts, because the window does not process paint
			// messages while cvt_mst runs.
			this.Refresh();

			main_msg_dsp("DON",in_msg.cvt_msg_str(0));
			//--表示消し
			Cursor.Current=Cursors.WaitCursor;
			//--displaySt
			bmp.cvt_mst_define(in_msg);
			//--処理スト－プ
			
			cvt_ps=0;
		}
		//----終了時処理
		public void don_ed(msg_data in_msg)
		{

			//--log
			switch(in_msg.name)
			{
				// A plain "DON" job replaces the log with a one-entry array, makes it the first
				// history entry, then records this message as the new step.
				case "DON":
					//ノ－マルノ－ンの時はアクションログ以外は初期化
					bmp.msg_log=new msg_data[1];//msg_log初期化
					bmp.msg_act[0]=bmp.msg_log;
					bmp.msg_log_set(in_msg);//退避メッセ－ジ内容
					break;
				case "LOD":

					// data[0] of 2 marks a clipboard load, which is not added to the recent file
					// list.
					if (in_msg.data[0]!=2)
					{
						rfl_save(bmp.tgt_FileName,0);
						rfl_load();
					}

					ctr_ptd_form.wh_dt_set(bmp.ptd_mst_file_name,bmp.ptd_upd_file_time,bmp.ptd_raw,bmp.ptd_filesize,bmp.ptd_mst_w,bmp.ptd_mst_h);

					this.Text="Image ajast 　file name : "+bmp.ptd_mst_file_name;

					//----------------- プレビュ－再設定X
					//---プレビュ－作成
					if (win_fit_flg==1) 
					{
						// With fitting on, the scale that fits the new image into panel1 replaces
						// the current preview scale.
						pre_dsp_ps=bmp.pre_fit_ps(panel1.Width,panel1.Height);
					}
			
					//プレビュ－スクロ－ル変数初期化
					pt_st_x=0.5;
					// Centres the scroll position so the new image does not inherit the last
					// image's scroll.
					pt_st_y=0.5;

					dsp_flg=false;//グラフ表示初期化
					pictureBox3.Refresh();

			
					//画像操作モ－ド初期化
					acs_mode_chg("NML");
		

					// A load clears undo here; the later check turns it back on if the new log
					// already has more than one entry or undo_set_flg is set.
					menu_undo.Enabled=false;//元に戻すの効果キー
					toolBarButton_und.Enabled=false;//ツ－ルバ－元に戻すの効果キー
					break;
			}

			//表示用イメ－ジ再設定
			if (in_msg.name=="WZ" || in_msg.name=="SZ" || in_msg.name=="LOD" || in_msg.name=="ROL" || in_msg.name=="UDO" || in_msg.name=="LOG" || in_msg.name=="ACT")
			{
				// Jobs that can change the image size or replace the image rescale the display
				// copy, pass the new size to the size dialogs and rebuild the preview.
				bmp.cvt_cel_wh(don_cel);
				ctr_wz_form.wh_dt_set(bmp.bitmap.Width,bmp.bitmap.Height);
				ctr_sz_form.wh_dt_set(bmp.bitmap.Width,bmp.bitmap.Height);
				pict_dsp();
				pre_dsp_set();
			}
			else if (in_msg.type=="don")
			{
				pre_dsp_nomal_set();
			}
			else
			{
				pict_dsp();
			}

			//ヒストグラム・サンプル画像再設定
			if (in_msg.name!="PIT")
			{
				// Stroke and shape jobs ("PIT") skip the histogram and sample refresh; every other
				// job updates the histogram in three dialogs and the variation samples.
				hst_dt_wk=bmp.dsp_HST();
				ctr_ptd_form.hst_list_set(hst_dt_wk);
				ctr_tcv_form.photo_dsp_grph_tcv1.hst_dt=hst_dt_wk;
				ctr_hst_form.photo_dsp_grph_line_rgb1.disp_line=hst_dt_wk;
				bmp.cvt_snl();
				ctr_bre_form.bmp_dt_set(bmp.bitmap_snl);
			}

			//履歴表示
			ctr_act_form.log_dt_set(bmp.msg_log);
			// The history dialog receives the log first and then the first action entry.
			ctr_act_form.log_dt_set(bmp.msg_act[0]);

			//元に戻すの効果キー
			if (bmp.msg_log.Length>1 || bmp.undo_set_flg)
			{
				// Undo is offered when the log holds more than one entry or bmp reports a pending
				// undo; with that flag set, its label turns into undoing the undo.
				menu_undo.Enabled=true;
				toolBarButton_und.Enabled=true;
			}
			else
			{
				menu_undo.Enabled=false;
				toolBarButton_und.Enabled=false;
			}
			if (!bmp.undo_set_flg)
			{
				menu_undo.Text="元に戻す";
				toolBarButton_und.ToolTipText="元に戻す";
			}
			else
			{
				menu_undo.Text="元に戻す を　戻す";
				toolBarButton_und.ToolTipText="元に戻す を　戻す";
			}
			Cursor.Current=Cursors.Default;
		}
		/// <summary>
		/// Writes status text by mode; "NOMAL" shows, for example, "W:1600 H:1200 preview PS:50%
		/// X:240 Y:130" from the master size, scale and last cursor position.
		/// </summary>
		public void main_msg_dsp(string dsp_msg_mode, string msg_ctt)
		{
			switch(dsp_msg_mode)
			{
				case "PRE_WRK":
					label1.Text=":::: プレビュ－作成中 ::::";
					break;
				case "STT":
				case "PRE":
					label1.Text="";
					break;
				case "DON":
					label1.Text=":::: "+msg_ctt+"  処理中 :::: ";
					break;
				case "NOMAL":
					label1.Text="W:"+bmp.bitmap.Width+" H:"+ bmp.bitmap.Height+"  preview PS:"+pre_dsp_ps+"%       X:"+ms_xy.X+" Y:"+ms_xy.Y;
					break;
				default:
					label1.Text=msg_ctt;
					break;
			}
			//display reflesh
			label1.Refresh();

		}//on_display_Msg
		//------------プレビュ－同期調整
		private void win_pre_fit()
		{
			//サイズ調整
			this.Width=pictureBox1.Width+10;
			// Sizes the window to the preview plus 10 pixels wide and 130 tall, which leaves room
			// for the menu, toolbar, colour strip and status bar.
			this.Height=pictureBox1.Height+130;
			//ポジション調整
			pre_win_pozi_dsp();
			//ポイントマ－ク設定
			stk_dsp_set();
		}//pre_size_fit
		//プレビュ－展開適応
		public void pre_dsp_set()
		{
			//展開後幅サイズ変更
			pictureBox1.Width=(int)(bmp.bitmap.Width *pre_dsp_ps *0.01);
			// Preview size is the master size times the scale; 1600 by 1200 at 50% gives 800 by
			// 600.
			pictureBox1.Height=(int)(bmp.bitmap.Height *pre_dsp_ps *0.01);
			//ポジション調整
			pre_win_pozi_dsp();

			// The preview object and the zoom dialog get the new scale and size before the overlay
			// is resized to match.
			bmp_pre.pre_dsp_ps_set(pre_dsp_ps);//プレビュ－情報ps設定
			ctr_wz_form.pre_wh_dt_set(pictureBox1.Width,pictureBox1.Height);
			//マ－カ－およびストック領域
			stk_dsp_set();
			
			main_msg_dsp("NOMAL","");
		}//pre_dsp_ps_set

		public void pre_dsp_nomal_set()
		{
			// Both pictures are hidden while the normal preview is rebuilt, then pictureBox1 is
			// shown again with the refreshed layout.
			pictureBox2.Visible=false;
			//通常化像初期化
			pictureBox1.Visible=false;

			pict_dsp();

			//通常化像初期化
			bmp_pre.bmp_clr();
			//プレビュ－デ－タ再設定
			pre_dsp_set();
			pictureBox1.Visible=true;
		}//プレビュ－展開適応


		//------------プレビュ－ポジション調整（ウインドウズ切り替え時
		public void pre_win_pozi_dsp()
		{
			//最小・最大ポジション調整
			pozi_chg_flg=true;//ポジション設定中
			//--横

			if (pictureBox1.Width>=panel1.Width)
			{
				// An image wider than panel1 is shifted left by the overflow times pt_st_x; with
				// width 2000, panel 1300 and 0.5, Left becomes -350, and a positive value is
				// clamped to 0.
				pictureBox1.Left=0 -(int)((pictureBox1.Width-panel1.Width)*pt_st_x);
				if (pictureBox1.Left>0)
				{
					pictureBox1.Left=0;
					
				}
				if (pictureBox1.Left-pictureBox1.Width>panel1.Width)
				{
					pictureBox1.Left=0;
					
				}
			}
			else
			{
				// A narrower image is centred and its scroll fraction reset, so a later zoom in
				// starts from the middle.
				pictureBox1.Left=(panel1.Width-pictureBox1.Width)/2;
				pt_st_x=0.5;//ドラッグスタート時アドレス
			}
			//縦
			if (pictureBox1.Height>=panel1.Height)
			{
				pictureBox1.Top=0-(int)((pictureBox1.Height-panel1.Height)*pt_st_y);
				if (pictureBox1.Top>0)
				{
					pictureBox1.Top=0;
				}
				if (pictureBox1.Top-pictureBox1.Height>panel1.Height)
				{
					pictureBox1.Top=0;
				}
			}
			else
			{
				pictureBox1.Top=(panel1.Height-pictureBox1.Height)/2;
				pt_st_y=0.5;//ドラッグスタート時アドレス
			}
			//ポイントマ－ク設定
			stk_dsp_set();
			// The overlay is resized before the flag clears, so a SizeChanged raised on the way is
			// ignored.
			pozi_chg_flg=false;//ポジション設定中
		}//プレビュ－配置
			
		//------------プレビュ－ポジション調整（プレビュ－展開時
		public void pre_win_pozi_pt()
		{

			//スクロ－ル率反映
			pt_st_x=double.Parse((-1*pictureBox1.Left).ToString()) /(pictureBox1.Width-panel1.Width);
			// Inverts the placement: Left -350 with a 700-pixel overflow gives a fraction of 0.5,
			// so later zoom or resize keeps the same part of the image in view.
			pt_st_y=double.Parse((-1*pictureBox1.Top).ToString()) /(pictureBox1.Height-panel1.Height);

		}//pre_win_pozi_pt

		//------------プレビュ－とマ－カ－の同期（プレビュ－所有ム－ブ
		public void stk_dsp_set()
		{
			// The overlay always covers the whole preview from its top-left, so overlay pixels and
			// preview pixels are the same.
			pictureBox3.Top=0;
			pictureBox3.Left=0;
			pictureBox3.Width=pictureBox1.Width;
			pictureBox3.Height=pictureBox1.Height;
		}//プレビュ－マ－カ－カバ－貼り付け

		public void pre_dsp()
		{
			int pw_wk;
			int ph_wk;
			int col_wd;
			int col_hi;
			Point pt;
			// Clears the drawing flag so no stale marquee is drawn over the new preview.
			dsp_flg=false;

			//-------------nomal展開
			if (pre_dsp_mode==0)
			{
				//------------プレビュ－制御

				

				//表示用画像サイズ設定
				bmp_pre.pre_dsp_ps_set(pre_dsp_ps);//プレビュ－情報ps設定


				//--表示窓サイズ設定
				if (pictureBox1.Width>panel1.Width)
				{
					int wk_int=0;
					pt=pictureBox1.Location;
					// When the preview is wider than panel1, the render starts at the hidden width
					// on the left, minus Left, and covers only one panel width; otherwise it
					// starts at 0 and covers the whole preview.
					col_wd= wk_int-pt.X;//展開幅開始位置
					pw_wk =panel1.Width;//展開幅
				}
				else
				{
					col_wd=0;//展開幅開始位置
					pw_wk=pictureBox1.Width;//展開幅
				}
				if (pictureBox1.Height>panel1.Height)
				{
					int wk_int=0;
					pt=pictureBox1.Location;
					col_hi= wk_int-pt.Y;//展開幅開始位置
					ph_wk =panel1.Height;//展開幅
				}
				else
				{
					col_hi=0;//展開幅開始位置
					ph_wk=pictureBox1.Height;//展開幅
				}

				//--プレビュ－作成
				bmp_pre.cvt_dsp_dt(bmp.bitmap,col_wd,col_hi,pw_wk,ph_wk);
				// Renders only the visible part of the master image and limits its size with
				// pre_cel before it is shown.
				bmp_pre.cvt_cel_wh(pre_cel);


				//倍率設定　→展開倍率に換算
				pictureBox1.Width=(int)(bmp_pre.bitmap.Width*bmp_pre.dsp_ps_mr);
				// The displayed size is the rendered size times dsp_ps_mr, so a reduced render is
				// stretched back to the chosen scale.
				pictureBox1.Height=(int)(bmp_pre.bitmap.Height*bmp_pre.dsp_ps_mr);
				//ポジション調整
				pre_win_pozi_dsp();

				//通常化像初期化
				pictureBox1.Image=bmp_pre.bitmap;
			}
			else
			{//---------------------threeBar展開
				//大変換処理サイズ設定
				int cvt_w = panel1.Width/2;
				// The working size depends on the compare mode: half the panel width by the full
				// panel height for 1, 320 square for 2 and 480 square for 3.
				int cvt_h = panel1.Height;
				switch (pre_dsp_mode)
				{
					case 1:
						cvt_w=panel1.Width/2;
						cvt_h=panel1.Height;
						break;
					case 2:
						cvt_w=320;
						cvt_h=320;
						break;
					case 3:
						cvt_w=480;
						cvt_h=480;
						break;
				}
				//--プレビュ－作成
				bmp_pre.cvt_dsp_dt_th(bmp.bitmap,cvt_w,cvt_h);
				bmp_pre.cvt_cel_wh(pre_cel);

				//プレビュ－圧縮原寸貼り付け
				pictureBox2.Image=bmp_pre.bitmap;
				//比率
				pictureBox2.Width=(int)(bmp_pre.bitmap.Width*bmp_pre.dsp_ps_mr);
				// Both compare pictures show the same rendered bitmap at the same size;
				// pictureBox1 is placed 10 pixels to the right of pictureBox2.
				pictureBox2.Height=(int)(bmp_pre.bitmap.Height*bmp_pre.dsp_ps_mr);
				pictureBox2.Top=0;
				pictureBox2.Left=0;
				pictureBox2.Visible=true;
				
				
				//展開変換
				pictureBox1.Image=bmp_pre.bitmap;
				
				pictureBox1.Width=(int)(bmp_pre.bitmap.Width*bmp_pre.dsp_ps_mr);
				pictureBox1.Height=(int)(bmp_pre.bitmap.Height*bmp_pre.dsp_ps_mr);
				
				pictureBox1.Top=0;
				pictureBox1.Left=pictureBox2.Width+10;
				
				pre_win_pozi_dsp_th();
			}
		}//pre_dsp

		//------------プレビュ－ポジション調整（ウインドウズ切り替え時
		public void pre_win_pozi_dsp_th()
		{
			//最小・最大ポジション調整
			pozi_chg_flg=true;//ポジション設定中
							//--window幅設定
			if (!stt_flg)
			{
				// Skipped in the start state; if the pair does not fit, the window grows to twice
				// the image width plus 20, otherwise the pair is centred.
				if (pictureBox1.Width*2>panel1.Width)
				{
					this.Width=pictureBox1.Width*2+10+10;
				}
				else
				{
					// With panel 1300 and images 500 wide, pictureBox2 goes to 150 and pictureBox1
					// to 150 + 500 + 10 = 660.
					pictureBox2.Left=(panel1.Width-pictureBox1.Width*2)/2;
					pictureBox1.Left=(panel1.Width-pictureBox1.Width*2)/2+pictureBox2.Width+10;
				}
				if (pictureBox1.Height>panel1.Height)
				{
					this.Height=pictureBox1.Height+130;
				}
				else
				{
					pictureBox1.Top=(panel1.Height-pictureBox1.Height)/2;
					pictureBox2.Top=(panel1.Height-pictureBox1.Height)/2;
				}
			}			//ポイントマ－ク設定
			stk_dsp_set();

			pozi_chg_flg=false;//ポジション設定中
		}//プレビュ－配置
		
		private void main_ctr_window_SizeChanged(object sender, System.EventArgs e)
		{
			// Resizing panel1 re-places the preview with the saved scroll fractions, unless a
			// repositioning is already running.
			if (!pozi_chg_flg)
			{
				pre_win_pozi_dsp();
			}
			
		}

		private void mouse_rmt()
		{
		}
		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			
			// Press positions are overlay coordinates, which equal preview pixels because the
			// overlay sits at 0,0 inside pictureBox1.
			pt_xy.X=e.X;
			pt_xy.Y=e.Y;
			mouse_rmt();
			// The Graphics object is kept and used for live drawing during MouseMove; it is made
			// again on every press, and the one of the last press is released.
			if (g!=null) g.Dispose();
			g= pictureBox3.CreateGraphics();
			
			// Turns on drawing in grph_dsp; it stays on until a job, load, cut or shape submission
			// clears it.
			dsp_flg=true;

			//COME DISP
			if (!stt_flg)	//★
			{
				//アルゴミス上書き//// 計算
				ms_xy.X=(int)((pt_xy.X*100)/pre_dsp_ps);
				// Converts to image pixels by the preview scale, so every tool stores positions in
				// master-image coordinates.
				ms_xy.Y=(int)((pt_xy.Y*100)/pre_dsp_ps);
				main_msg_dsp("NOMAL","");


				switch(acs_mode)
				{
					// Drag mode starts a pan; the stroke tools also reset their point list, and
					// rectangle and ellipse only need the start point kept below.
					case "NML":
						drg_flg=true;
						pic_drg_flg=true;
						break;
					case "SPT":
						//---------------色取得開始-------
						clr_ms= bmp.cvt_xy_clr(ms_xy.X,ms_xy.Y,clr_get_rng );
						form_clr_set(clr_ms,true);
						
						break;
					case "SPN":
					case "PEN":
					case "SSP":
					case "SSE":
						
						drg_flg=true;
						//途中段階のライン記録をリセット
						pen_line_stk=new Point[2];//リセ－ト
						
						break;
					case "RCT":
					case "CIR":
						drg_flg=true;
						break;
				}
				// The start point is kept in both spaces: pt_log in overlay pixels for panning and
				// ms_log in image pixels for shapes.
				pt_log =pt_xy;
				ms_log=ms_xy;
				drg_flg=true;

			}//プレビューなら開始 座標初期化	

		}  //pictureBox1_MouseDown

		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Holds the clamped new position of the preview during a pan step.
			xy wk;//成立タイプ用一時的ポイント
			wk=new xy();
			// COME DISP
			if (!stt_flg)	//★
			{
				//★アルゴ上書き★座標計算★
				pt_xy.X=e.X;
				pt_xy.Y=e.Y;
				mouse_rmt();
				ms_xy.X=(int)((pt_xy.X*100)/pre_dsp_ps);
				ms_xy.Y=(int)((pt_xy.Y*100)/pre_dsp_ps);				
				//表示方法
				main_msg_dsp("NOMAL","");
				//ドラックならラインを効かせる
				if (drg_flg) 
				{//描画

					// Clears the overlay before drawing the current rubber band, so only the
					// latest rectangle or stroke stays visible.
					pictureBox3.Refresh();//描画初期化
					
					//線画
					if (acs_mode=="RCT"||acs_mode=="CIR") 
					{
						// The rectangle is normalised first, so dragging up or left still gives a
						// positive width and height.
						grph_dsp(g,rct_ft_chg(ms_log ,ms_xy,0),rct_ft_chg(ms_log ,ms_xy,1));
					}
					else
					{

						// Stroke tools add the current point before drawing the whole path from
						// the stored list.
						pen_line_set(ms_xy);//線座標設定
						grph_dsp(g,ms_log,ms_xy);
					}
					if (acs_mode=="NML") 
					{
						// Moves the preview by the pointer distance, clamped so it neither leaves
						// a gap on the left or top nor on the right or bottom; with panel 1300 and
						// width 2000, Left stays between -700 and 0.
						pic_drg_flg=true;
						if (pictureBox1.Width>panel1.Width  &&  pt_log.X!=pt_xy.X)
						{
							wk.X=pictureBox1.Left+(pt_xy.X-pt_log.X);
 
							if (pictureBox1.Left+(pt_xy.X-pt_log.X)>0)
							{
								wk.X=0;
							}
							if (pictureBox1.Left+pictureBox1.Width+(pt_xy.X-pt_log.X)<panel1.Width)
							{
								wk.X=panel1.Width-pictureBox1.Width;
							}
							pictureBox1.Left=wk.X;
						}
						if (pictureBox1.Height>panel1.Height  && pt_log.Y!=pt_xy.Y)
						{
							wk.Y=pictureBox1.Top+(pt_xy.Y-pt_log.Y);
 
							if (pictureBox1.Top+(pt_xy.Y-pt_log.Y)>0)
							{
								wk.Y=0;
							}
							if (pictureBox1.Top+pictureBox1.Height+(pt_xy.Y-pt_log.Y)<panel1.Height)
							{
								wk.Y=panel1.Height-pictureBox1.Height;
							}
							pictureBox1.Top=wk.Y;
						}
						// Saves the new scroll fraction so zooming or resizing keeps the part of
						// the image in view.
						pre_win_pozi_pt();//展開比率更新
						pic_drg_flg=false;
					}
				}

			}

		}   //pictureBox1_MouseMove

		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends the drag; the stored selection becomes the finished shape that Paint redraws
			// and the fill, line and cut menus use.
			drg_flg=false;
			//図形操作系仮記録
			if(acs_mode=="RCT" || acs_mode=="CIR") 
			{
				// Shapes are stored normalised; other tools keep the raw start and end points.
				stk_fr=rct_ft_chg(ms_log ,ms_xy,0);
				stk_to=rct_ft_chg(ms_log ,ms_xy,1);


			}else
			{
				stk_fr=ms_log;//マ－カ－データ
				stk_to=ms_xy;//マ－カ－データ
			}

			// Releasing a stroke tool submits it at once with mask mode 0, 1 or 2; rectangles and
			// ellipses wait for a fill or outline command.
			switch(acs_mode)
			{
				case "PEN"://処理一時保存
					pit_st_cut(0,0);
					break;
				case "SSP"://処理一時保存
					pit_st_cut(0,1);
					break;
				case "SSE"://処理一時保存
					pit_st_cut(0,2);
					break;
			}
		}   //pictureBox1_MouseUp

		private void pictureBox3_MouseLeave(object sender, System.EventArgs e)
		{
		}

		//矩形変更メソッド（ |\    |/
		//                 | \   | /
		//				   |  \  |/    ==>   |
		//                 | / =>|    = |\ |  /|
		//				   |/   ||  	    |\| / |
		//                           	        | \  |
		private Point rct_ft_chg(Point fr_xy,Point to_xy,int ft_flg)
		{
			// Swaps coordinates so the result describes the same box from its top-left; from
			// (50,10) to (20,40), flag 0 returns (20,10) and flag 1 returns (50,40).
			Point wk;
			wk=new Point();
			//---矩形の座標を変更
			if (fr_xy.X >to_xy.X)
			{
				wk.X=fr_xy.X;
				fr_xy.X=to_xy.X;
				to_xy.X=wk.X;
			}
			if (fr_xy.Y >to_xy.Y)
			{
				wk.Y=fr_xy.Y;
				fr_xy.Y=to_xy.Y;
				to_xy.Y=wk.Y;
			}
			if (ft_flg==0)
			{
				return (fr_xy);
			}
			else
			{
				return (to_xy);
			}
		} //矩形　点替え

		private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
			// Repaints the stored selection only when no pan and no drag is running, because
			// during them MouseMove draws the live shape.
			if (!stt_flg && !pic_drg_flg &&!drg_flg) grph_dsp(e.Graphics,stk_fr,stk_to);
		}
		private void grph_dsp(Graphics tgt_grph,Point rct_fr,Point rct_to)
		{
			float pw ;
			// Pen width is scaled from image pixels to preview pixels; width 10 at a factor of 0.5
			// draws 5 pixels wide.
			pw= (float)(pen_wds*bmp_pre.dsp_ps);
			if (!stt_flg &&  dsp_flg)
			{
				switch(acs_mode)
				{

					case "PEN"://ペン使用
						// The old pen is disposed before a new one is made, so only one pen_pt is
						// alive at a time.
						pen_pt.Dispose();
						pen_pt =new Pen(Color.FromArgb(clr_ms.R,clr_ms.G,clr_ms.B),pw);

						pen_pt.StartCap=LineCap.Round;
						pen_pt.EndCap=LineCap.Round;
						tgt_grph.DrawLines(pen_pt,pen_line_wz_set());
						break;
					case "SPN"://ペン使用
						//斜線ペン定義
						tgt_grph.DrawLines(pen_stk,pen_line_wz_set());
						break;
					case "CIR":
						// Shape coordinates are in image pixels and are scaled by dsp_ps for
						// display.
						tgt_grph.DrawEllipse(pen_stk,(int)(rct_fr.X*bmp_pre.dsp_ps),(int)(rct_fr.Y*bmp_pre.dsp_ps),(int)((rct_to.X-rct_fr.X)*bmp_pre.dsp_ps),(int)((rct_to.Y-rct_fr.Y)*bmp_pre.dsp_ps));  
						break;
					case "RCT":
						tgt_grph.DrawRectangle(pen_stk,(int)(rct_fr.X*bmp_pre.dsp_ps),(int)(rct_fr.Y*bmp_pre.dsp_ps),(int)((rct_to.X-rct_fr.X)*bmp_pre.dsp_ps),(int)((rct_to.Y-rct_fr.Y)*bmp_pre.dsp_ps));  
						break;
					case "SSP":
						pen_pt.Dispose();
						pen_pt =new Pen(Color.FromArgb(stk_clr.R,stk_clr.G,stk_clr.B),pw);
						pen_pt.StartCap=LineCap.Round;
						pen_pt.EndCap=LineCap.Round;
						tgt_grph.DrawLines(pen_pt,pen_line_wz_set());
						break;
					case "SSE":
						pen_pt.Dispose();
						pen_pt =new Pen(Color.White,pw);
						pen_pt.StartCap=LineCap.Round;
						pen_pt.EndCap=LineCap.Round;
						tgt_grph.DrawLines(pen_pt,pen_line_wz_set());
						break;
				}
			}
		}

		//線画の為のポイント配置//art_xyポイント
		//--里の座標計算
		private void pen_line_set(Point tgt_pt)
		{
			// A first point of (0,0) means the stroke has not started.
			if (pen_line_stk[0].X!=0 || pen_line_stk[0].Y!=0)
			{
				// Each new point grows the array by one and copies the old points; after the first
				// move the array holds the start point twice, so a line can be drawn from the
				// first move on.
				Point[] wk_pt;
				
				wk_pt = new Point[pen_line_stk.Length+1];
				//配列固定
				Array.Copy(pen_line_stk,wk_pt,pen_line_stk.Length);//配列の再定義
				//新しい貞座標を配置
				pen_line_stk=wk_pt;//グローバルお入れ替え
				pen_line_stk[pen_line_stk.Length-1]=tgt_pt;//開始終了位置
			}
			else
			{
				pen_line_stk[0]=tgt_pt;//開始終了位置
				pen_line_stk[1]=tgt_pt;//開始終了位置
			}
			
			pen_line_wz_set();
		}
		private Point[] pen_line_wz_set()
		{
			Point[] wk_pt;
			
			// Returns a new array scaled to preview pixels and leaves pen_line_stk in image
			// pixels.
			wk_pt = new Point[pen_line_stk.Length];
			//配列固定
			for (int i=0;i<pen_line_stk.Length;i++)
			{
				wk_pt[i].X=(int)(pen_line_stk[i].X *bmp_pre.dsp_ps);//開始終了位置
				wk_pt[i].Y=(int)(pen_line_stk[i].Y *bmp_pre.dsp_ps);
			}
			return (wk_pt);
		}
		//------HI.exHIゴミス要求----
		public void cvt_STR(string in_ctt,int[] in_msg_dt)
		{
			// The font name comes before the first comma of in_ctt and the text between the first
			// and second commas; a string with fewer than two commas throws.
			int p1=0;
			// Given "Arial,Hello,", p2 becomes 5, p1 becomes 6, the second search gives a length
			// of 5, so the text is "Hello" and the font name is "Arial".
			int p2=in_ctt.IndexOf(",");
			p1+=p2+1;
			p2=in_ctt.IndexOf(",",p1)-p1;
			str_ctt=in_ctt.Substring(p1,p2);
			// ﾌｫﾝﾄ状態の設定

			font_name_str=in_ctt.Substring(0,p1-1);

			// data[8] selects the style: 0 regular, 1 bold, 2 italic, 3 bold and italic; any other
			// value keeps the previous style.
			switch (in_msg_dt[8])
			{
				case 0:
					stl_str=FontStyle.Regular;
					break;
				case 1:
					stl_str=FontStyle.Bold;
					break;
				case 2:
					stl_str =FontStyle.Italic;
					break;
				case 3:
					stl_str=FontStyle.Bold;
					stl_str |=FontStyle.Italic;
					break;
			}

			// data[7] is the text size in image pixels and data[3..5] the red, green and blue of
			// the fill brush.
			size_str=(int)in_msg_dt[7];



			int wk2;
			// The font size is scaled to the preview, and a result of zero or less becomes 1.
			wk2=(int)(size_str*bmp_pre.dsp_ps);
			if (wk2<=0) wk2=1;
			fnt_str= new Font(font_name_str,wk2,stl_str);

			//塗り潰し状態の設定
			bsh_str=new SolidBrush(Color.FromArgb(in_msg_dt[3],in_msg_dt[4],in_msg_dt[5]));//塗り潰し状態
			// Sets the tool directly, so the overlay cursor and the colour strip are not updated
			// as acs_mode_chg would do.
			acs_mode="STR";
		}
		//---------------------ピット処理一時保存
		private void pit_st_cut(int fill_mode,int msk_mode)
		{
			// Builds a "PIT" job: data[0] is the shape code, [1] the fill mode, [2..4] the colour,
			// [5] the pen width, [6] the point count, then the points or the box.
			msg_data ply_msg;
			ply_msg=new msg_data();
			//距離変更
			if (acs_mode=="PEN" || acs_mode=="SPN"|| acs_mode=="SSP"|| acs_mode=="SSE") 
			{
				ply_msg.define("PIT");
				// Strokes need 7 fixed entries plus two per point; a 3-point stroke needs 13.
				ply_msg.data=new int[7 + pen_line_stk.Length*2];
				ply_msg.type="mdn";
			}
			else
			{
				ply_msg.define("PIT");
				ply_msg.type="mdn";
			}
			
			switch (acs_mode)
			{
				case "PEN":
					ply_msg.data[0]=0;
					break;
				case "SPN":
					ply_msg.data[0]=1;
					break;

				case "CIR":
					ply_msg.data[0]=2;
					break;
				case "RCT":
					ply_msg.data[0]=3;
					break;
				case "GRD":
					ply_msg.data[0]=4;
					break;
				case "SSP":
					ply_msg.data[0]=0;
					break;
				case "SSE":
					ply_msg.data[0]=0;
					break;


			}
			ply_msg.data[1]=fill_mode;
			//--線幅記録
			ply_msg.data[5]=pen_wds;
			//--ライン長記録
			ply_msg.data[6]=pen_line_stk.Length;
			
			if (acs_mode=="PEN"||acs_mode=="SPN"|| acs_mode=="SSP"|| acs_mode=="SSE") 
			{
				//--ライン座標記録
				for (int i=0;i<pen_line_stk.Length;i++) 
				{
					ply_msg.data[7+i*2]=pen_line_stk[i].X;//
					ply_msg.data[7+i*2+1]=pen_line_stk[i].Y;//
				}
			}
			else
			{
				//--四角・丸　専用
				ply_msg.data[7]=stk_fr.X;//
				ply_msg.data[8]=stk_fr.Y;//
				ply_msg.data[9] =stk_to.X-stk_fr.X;//
				ply_msg.data[10] =stk_to.Y-stk_fr.Y;//
			}

			// Only mask mode 0 dispatches the job with the current colour; other modes build the
			// message without sending it.
			if (msk_mode==0)  
			{
				ply_msg.data[2]=clr_ms.R;
				ply_msg.data[3]=clr_ms.G;
				ply_msg.data[4]=clr_ms.B;

				event_ctr(ply_msg);
			}
			// Clears the overlay and turns drawing off so the submitted shape is not drawn again
			// over the result.
			pictureBox3.Refresh();//
			dsp_flg=false;//グラフ表示初期化
		}

		//-------------------再描画　有効化
		private void pictureBox3_ParentChanged(object sender, System.EventArgs e)
		{
			
			((PictureBox)sender).Invalidate();
		}

		/// <summary>
		/// The overlay is invalidated on any layout change so it repaints the stored selection at
		/// the new place.
		/// </summary>
		private void pictureBox3_Validated(object sender, System.EventArgs e)
		{
			
			((PictureBox)sender).Invalidate();
		}

		private void pictureBox3_SizeChanged(object sender, System.EventArgs e)
		{
			
			((PictureBox)sender).Invalidate();
		}

		private void pictureBox3_Resize(object sender, System.EventArgs e)
		{
			
			((PictureBox)sender).Invalidate();
		}

		/// <summary>
		/// Besides repainting, stores the screen cursor position in pt_log, which MouseMove then
		/// compares with overlay coordinates.
		/// </summary>
		private void pictureBox3_LocationChanged(object sender, System.EventArgs e)
		{

			((PictureBox)sender).Invalidate();
			//マウス参照座標
			pt_log.X=Cursor.Position.X;
			pt_log.Y=Cursor.Position.Y;

		}
		//--------------ムントマスク処理
		private void msk_don(msg_data in_msg)
		{
		}//マスクに対するイベント
		//------------色振分
		public void form_clr_set(clr in_clr,bool save_flg)
		{
			//------各フォ－ムへ貼り付け。
			ctr_clr_form.cvt_clr_set(in_clr);
			// Sends the colour to every dialog that shows it and to the colour strip; with
			// save_flg it is also written to set_list_min[3..5] and set.ini.
			ctr_hst_form.ms_clr_set(in_clr);
			ctr_ptd_form.ms_clr_set(in_clr);
			ctr_tcv_form.ms_clr_set(in_clr);


			ctr_cll_form.cvt_clr_set(in_clr);
			ctr_cst_form.cvt_clr_set(in_clr);

			//で-発火処理貼り付け
			photo_clr1.set_clr_dt(in_clr);//画面コントロ－ル下の発火ラベが切り替わる
			//手動変更なら保存
			if (save_flg)
			{
				set_list_min[3]=in_clr.R;
				set_list_min[4]=in_clr.G;
				set_list_min[5]=in_clr.B;
				set_save();
			}
		}
		//--------------色ライントのロ－ドセ－ブ
		//-----ロ－ド
		public void cll_load()
		{

			// Reads cll.ini in code page 932; each line must hold red, green and blue each
			// followed by a comma, and the file is expected to hold at most ten lines, one per
			// clr_list entry.
			int[] wk_int;
			int p1;
			int p2;

			int inx;
			int px;
			//定数集計
			wk_int=new int[3];
			string s1= "";



			//---ロ－ド
			StreamReader sr = new StreamReader(root_pass+"ini\\cll.ini",System.Text.Encoding.GetEncoding(932));
			
			inx =0;
			do
			{	s1= sr.ReadLine();
				if (s1!=null)
				{
					p1=-1;
					p2=0;
					px=0;

					// Walks the line comma by comma; for "255,128,0," it reads 255, 128 and 0 into
					// R, G and B, and stops once the position passes the last comma.
					while (s1.Length>p1+p2+1)
					{
						p1+=p2+1;
						p2=s1.IndexOf(",",p1)-p1;

						//測量項目 //開始位置 //終了位置
						wk_int[0]=int.Parse(s1.Substring(p1,p2));
						

						switch(px)
						{
							case 0:
								clr_list[inx].R=wk_int[0];
								break;
							case 1:
								clr_list[inx].G=wk_int[0];
								break;
							case 2:
								clr_list[inx].B=wk_int[0];
								break;
						}

						px+=1;
					}
					inx +=1;
				}
			}
			while(sr.Peek() >-1 );		
			sr.Close();
		}//cll_load
		//-----キット記録
		public void cll_save()
		{
			string s1= "";
			//---ロ－ド
			StreamWriter sr = new StreamWriter(root_pass+"ini\\cll.ini",false,System.Text.Encoding.GetEncoding(932));
			//全数分コンバート
			//スタ－ト0数別表示
			for (int inx=0; 10 >inx; inx+=1)
			{
				// Writes ten lines in the format cll_load expects, such as "255,128,0," followed
				// by CRLF.
				s1+=clr_list[inx].R+",";
				s1+=clr_list[inx].G+",";
				s1+=clr_list[inx].B+",";
				
				s1+="\r\n";
			}//転記メソッド・
			sr.Write(s1);
			sr.Close();//クロ
		}//+iｓストファイル記録
		//-----ロ－ド
		public void rfl_load()
		{
			int inx;
			
			//ファイルスタック読み込み
			StreamReader sr = new StreamReader(root_pass+"ini\\rfl.ini",System.Text.Encoding.GetEncoding(932));
			inx=0;
			// The first line is the folder for the file dialogs; the next up to five lines are
			// recent file paths.
			lod_rt=sr.ReadLine();
			if (!Directory.Exists(lod_rt)) lod_rt=root_pass;
			
			do
			{	rfl_list[inx] =sr.ReadLine();
				inx+=1;
			}
			while(sr.Peek() >-1 && inx<5);		
			sr.Close();

			//ファイルスタック
			if (rfl_list[0]!="")
			{
				// Each recent entry that is not empty becomes a visible menu item with the path as
				// its text.
				menu_file_ru_0.Visible=true;
				menu_file_ru_0.Text=rfl_list[0];
			}
			else
			{
				menu_file_ru_0.Visible=false;
			}
			if (rfl_list[1]!="")
			{
				menu_file_ru_1.Visible=true;
				menu_file_ru_1.Text=rfl_list[1];
			}
			else
			{
				menu_file_ru_1.Visible=false;
			}
			if (rfl_list[2]!="")
			{
				menu_file_ru_2.Visible=true;
				menu_file_ru_2.Text=rfl_list[2];
			}
			else
			{
				menu_file_ru_2.Visible=false;
			}
			if (rfl_list[3]!="")
			{
				menu_file_ru_3.Visible=true;
				menu_file_ru_3.Text=rfl_list[3];
			}
			else
			{
				menu_file_ru_3.Visible=false;
			}
			if (rfl_list[4]!="")
			{
				menu_file_ru_4.Visible=true;
				menu_file_ru_4.Text=rfl_list[4];
			}
			else
			{
				menu_file_ru_4.Visible=false;
			}
			//-----線
			if (rfl_list[0]!="" || rfl_list[1]!="" || rfl_list[2]!="" || rfl_list[3]!="" || rfl_list[4]!="")
			{
				// The separator and the clear item are shown only if at least one recent entry is
				// not empty.
				menu_file_ru_bd.Visible=true;
				menu_file_ru_cla.Visible=true;
			}
			else
			{
				menu_file_ru_bd.Visible=false;
				menu_file_ru_cla.Visible=false;
			}
		}//fli_load
			
			//-----キット記録
		public void rfl_save(string in_sav_file_name,int mode)
		{
			string s1= "";
			//---ロ－ド
			StreamWriter sr = new StreamWriter(root_pass+"ini\\rfl.ini",false,System.Text.Encoding.GetEncoding(932));
			// Mode 0 writes the file's folder, then the file, then the old list without it; saving
			// b over [a,b,c,d,e] gives b,a,c,d,e, and a new name gives six lines, of which
			// rfl_load reads only five.
			if (mode==0)
			{
				//メイル
				s1=Path.GetDirectoryName(in_sav_file_name)+"\r\n";
				sr.Write(s1);
				//meisai
				s1 =s1 =in_sav_file_name+"\r\n";
				sr.Write(s1);
				//
				for (int inx=0; 5 >inx; inx+=1)
				{
					//詰め替え
					if (in_sav_file_name!= rfl_list[inx] )
					{
						//詰め替え
						s1=rfl_list[inx]+"\r\n";
						sr.Write(s1);
					}
				}
			}
			else
			{
				//メイル
				
				sr.Write(lod_rt);
				s1="\r\n";
				sr.Write(s1);
				
				//詰め替え
				for (int inx=0; 5 >inx; inx+=1)
				{
					// Mode 1 keeps the folder line and writes five empty entries, which clears the
					// list in memory too.
					rfl_list[inx]="";
					s1=rfl_list[inx]+"\r\n";
					sr.Write(s1);
				}
			}
			//クロ－ズ
			sr.Close();
		}//fli_save
			
		//-----set.ini record read
		public void set_load()
		{
			//ファイルスタック
			StreamReader sr = new StreamReader(root_pass+"ini\\set.ini",System.Text.Encoding.GetEncoding(932));
			// Reads exactly 40 lines of integers: the first 20 into set_list_set and the next 20
			// into set_list_min.
			for (int inx=0; 40 >inx; inx+=1)
			{
				if (inx<20)
				{
					set_list_set[inx]=int.Parse(sr.ReadLine());
				}
				else
				{
					set_list_min[inx-20]=int.Parse(sr.ReadLine());
				}
			}
			sr.Close();

		// 画面を開く＝
			if (set_list_set[0]==1)
			{
				// set_list_set[0] of 1 opens the window maximised; [11] and [13] of 1 call
				// win_opcl(0) on the history and palette dialogs.
				this.WindowState=FormWindowState.Maximized;

			}
			else
			{
				this.WindowState=FormWindowState.Normal;
			}
			if (set_list_set[11]==1) ctr_act_form.win_opcl(0);
			if (set_list_set[13]==1) ctr_cll_form.win_opcl(0);

			//set_list_set 配列送り
			ctr_set_form.set_dt_set(set_list_set);


			// Applies every setting; set_set passes false to the helpers it calls, so loading does
			// not rewrite set.ini.
			set_set();

		
		}//fli_load
		
			//-----set.ini record write
		public void set_save()
		{
			string s1= "";
			//---ロ－ド
			StreamWriter sr = new StreamWriter(root_pass+"ini\\set.ini",false,System.Text.Encoding.GetEncoding(932));
			// Writes both arrays back in the same 40-line order that set_load reads.
			for (int inx=0; 40 >inx; inx+=1)
			{
				//詰め替え
				if (inx<20)
				{
					s1=set_list_set[inx]+"\r\n";
				}
				else
				{
					s1=set_list_min[inx-20]+"\r\n";
				}

				sr.Write(s1);
			}//転記
			//クロ－ズ
			sr.Close();
		}//clr_save
		//-------------setラストの処理
		public void set_set()
		{
			//色取得状態
			clr_get_rng	= set_list_set[1];
			// Maps settings by index: [4..6] mask pen colour, [7..9] background colour of both
			// images, [16] mask border value, [17..19] mask border and SSP stroke colour.
			win_fit_flg	= set_list_set[2];
			//マスク境界描画ペン
			mk_pen.Color=Color.FromArgb(set_list_set[4],set_list_set[5],set_list_set[6]);

			bmp.bk_clr=Color.FromArgb(set_list_set[7],set_list_set[8],set_list_set[9]);
			bmp_pre.bk_clr=Color.FromArgb(set_list_set[7],set_list_set[8],set_list_set[9]);

			bmp.msk_brd_clr.set(set_list_set[17],set_list_set[18],set_list_set[19]);//マスク境界線 色
			stk_clr.R=set_list_set[17];
			stk_clr.G=set_list_set[18];
			stk_clr.B=set_list_set[19];
	

			bmp.msk_brd_ps=set_list_set[16];//マスク境界線 色

			pict_dsp();
			pre_cel = set_list_set[14];
			sav_ps= set_list_set[15];
			// Restores the remembered preview mode, pen width, display mode, colour and mask mode
			// without saving each one again.
			pre_mode_chg(set_list_min[0],false);
			pen_size_chg(set_list_min[1],false);
			pict_chg(set_list_min[2],false);
			clr_ms.R=set_list_min[3];
			clr_ms.G=set_list_min[4];
			clr_ms.B=set_list_min[5];
			form_clr_set(clr_ms,false);
			msk_flg_chg(0,false);
		}


				

		//---------------画像主関数
		private void menu_roll_90_t_Click(object sender, System.EventArgs e)
		{
			// ROL jobs use data[0] 0 for a rotation by the angle in data[1] (90, 270 or 180) and 1
			// for a mirror, where 1 is horizontal and 2 vertical.
			mdn_st_cut("ROL",0,90);
		}

		private void menu_roll_90_rt_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("ROL",0,270);
		}

		private void menu_roll_180_t_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("ROL",0,180);
		}

		private void menu_sz_hr_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("ROL",1,1);
		}

		private void menu_sz_vt_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("ROL",1,2);
		}

		private void menu_undo_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("UDO",0);
		}
			
		private void menu_bks_nml_Click(object sender, System.EventArgs e)
		{
			// The blur, sharpen, portrait, Laplacian, outline and noise items all send "BKS" and
			// differ only in the three values placed in data[0..2].
			mdn_st_cut("BKS",0,0,50);
		}

		private void menu_bks_kyo_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",1,0,50);
		}

		private void menu_srp_nml_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",0,20,0);
		}

		private void menu_srp_kyo_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",0,40,0);
		}

		private void menu_srp_p_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",1,25,75);
		}

		private void menu_srp_p_k_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",1,30,70);
		}

		private void menu_lps_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",4,100,0);
		}

		private void menu_rks_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",5,100,0);
		}


		private void menu_nzｒ_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",2,0,25);
		}

		private void menu_bks_bsd_Click(object sender, System.EventArgs e)
		{
			// This effect opens its dialog for settings instead of running a job at once.
			win_ctr_open("BSD");
		}
		private void menu_mnk_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("MNK",1);
		}

		private void menu_nga_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("NGA",1);
		}

		private void menu_gkh_Click(object sender, System.EventArgs e)
		{
			HST_data wk_hst_dt;
			// Searches bins 125 to 254 of the histogram for the smallest count below 1000 and
			// sends 255 minus that bin; if bin 200 is lowest, the job gets 55, and with no such
			// bin it gets 130.
			wk_hst_dt=bmp.dsp_HST();

			int p1= 0;
			int p2= 1000;
			int p3= 125;


			p1=125;
			while(p1<255)
			{
				if (p2>wk_hst_dt.line_RGB[p1])
				{
					p2=wk_hst_dt.line_RGB[p1];
					p3=p1;
				}
				p1+=1;
			}
			//一番危ないトコを０に持ってくる
			mdn_st_cut("GKH",255-p3);
		}

		private void menu_cta_Click(object sender, System.EventArgs e)
		{
			// Builds a tone curve job directly instead of opening its dialog, using the stored
			// histogram of the last job.
			msg_data wk_msg;
			wk_msg =new msg_data();
			wk_msg.define("TCV");

			//処理対象テンポラリ配列領域
			HST_data wk_hst;
			wk_hst = hst_dt_wk;
			data_line wk_dt;
			wk_dt=new data_line();

			int ps_bas=1;
			int low_wk=0;
			int sd_st=127;
			int sd_ed=255;

			int p1;
			//加工offラインを選択
			p1=0;
			// low_wk ends as the highest bin in 0..19 that passes the share test, and sd_ed as the
			// lowest bin in 236..255 that passes it.
			while(p1<20)
			{
				if (ps_bas>wk_hst.line_RGB[p1]/wk_hst.all_pix *100)
				{
					low_wk=p1;
				}
				p1+=1;
			}

			
			p1=255;
			while(p1>235)
			{
				if (ps_bas>wk_hst.line_RGB[p1]/wk_hst.all_pix *100)
				{
					sd_ed=	p1;
				}
				p1-=1;
			}
			//火動
			wk_dt.hst_data_make(low_wk,sd_st,sd_ed);

			// The curve goes into data[0..255] and the plugin values into data[256] and data[257];
			// the message is sent as a "don" job.
			Array.Copy(wk_dt.line,wk_msg.data,wk_dt.line.Length-1);//配列戻す

			//プラグイン記録
			wk_msg.data[256]=4;
			wk_msg.data[257]=0;

			wk_msg.type="don";
			event_ctr(wk_msg);
		}

		private void menu_clr_Click(object sender, System.EventArgs e)
		{
			// Each item opens its dialog by name; the dialog sends the actual job when the user
			// confirms.
			win_ctr_open("CLR");
		}

		private void menu_rgb_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("RGB");
		}

		private void menu_ict_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("ICT");
		}

		private void menu_hsi_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("HSI");
		}

		private void menu_tcv_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("TCV");
		}

		private void menu_hst_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("HST");
		}

		private void menu_nkt_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("NKT");
		
		}

		private void menu_niz_Click(object sender, System.EventArgs e)
		{
			
			win_ctr_open("NIZ");
		}

		private void menu_bre_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("BRE");
		}

		private void menu_gsk_Click(object sender, System.EventArgs e)
		{
			
			win_ctr_open("GSK");
		}

		private void menu_wz_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("WZ");
		}

		private void menu_sz_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("SZ");
		}
		private void menu_bkg_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("BKG");
		}
		//image_menu--------------------

		private void menuItem_cut_Click(object sender, System.EventArgs e)
		{
			// Cropping needs the rectangle tool and a selection with non-zero width and height; it
			// sends "SZ" with x, y, width and height in data[2..5].
			if (stk_fr.X!=stk_to.X  &&   stk_fr.Y!=stk_to.Y  &&acs_mode=="RCT")
			{
				msg_data wk_msg;
				wk_msg=new msg_data();
				wk_msg.define("SZ");
				wk_msg.type="mdn";

				//回転
				wk_msg.data[0]=0;
				wk_msg.data[1]=0;
				wk_msg.data[2]=stk_fr.X;
				wk_msg.data[3]=stk_fr.Y;
				wk_msg.data[4]=stk_to.X-stk_fr.X;
				wk_msg.data[5]=stk_to.Y-stk_fr.Y;
				event_ctr(wk_msg);
				dsp_flg=false;
				pictureBox3.Refresh();
				// After the crop the tool returns to drag mode, and the stored selection no longer
				// matches the new image.
				acs_mode_chg("NML");
			}

		}//切り取り

//---------------array_menu--------------------
		private void menu_log_Click(object sender, System.EventArgs e)
		{
			// History and batch dialogs share one form; win_ctr sends both names to ctr_act_form.
			win_ctr_open("LOG");
		}
		private void menu_act_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("ACT");
		}

	//-------/----preMenu--------------
		private void menu_pre_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("PRE");
		}
		private void menu_clr_lst_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("CLL");
		}
		private void menu_pafo_set_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("SET");
		}
		private void menu_ver_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("VER");
		}
		private void menu_file_open_pre_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("POP");
		}

		private void menuItem_spn_Click(object sender, System.EventArgs e)
		{
			// Menu and toolbar tool choices all pass through acs_mode_chg so the cursor and the
			// colour strip follow.
			acs_mode_chg("SPN");
			
		}
		private void menuItem_rct_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("RCT");
			
		}

		private void menuItem_cir_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("CIR");
			
		}

		private void menuItem_drg_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("NML");
		}

		private void menuItem_spt_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("SPT");
		}

		private void menuItem_ptd_Click(object sender, System.EventArgs e)
		{
			win_ctr_open("PTD");
		}

		private void menu_file_ru_0_Click(object sender, System.EventArgs e)
		{
			// Recent file items open their path after the same save prompt as the Open command.
			cvt_file_ru_open(0);
		}

		private void menu_file_ru_1_Click(object sender, System.EventArgs e)
		{
			cvt_file_ru_open(1);

		}

		private void menu_file_ru_2_Click(object sender, System.EventArgs e)
		{
			cvt_file_ru_open(2);
		}

		private void menu_file_ru_3_Click(object sender, System.EventArgs e)
		{
			cvt_file_ru_open(3);
		}

		private void menu_file_ru_4_Click(object sender, System.EventArgs e)
		{
			cvt_file_ru_open(4);
		}

		private void menu_file_ru_cla_Click(object sender, System.EventArgs e)
		{
			// Clears the recent list on disk, then reloads it to hide the menu items.
			rfl_save("",1);
			rfl_load();
		}

		//-------マウスモ－ド切り替え
		private void acs_mode_chg(string in_acs_mode)
		{
			// Sets the tool, tells the colour strip and picks the cursor: a four-way arrow for
			// dragging and a cross for every other listed tool.
			acs_mode=in_acs_mode;
			photo_clr1.acs_mode_chg(in_acs_mode);
			//マウスカ－ソル切り替え
			switch(in_acs_mode)
			{
				case "NML":
					pictureBox3.Cursor=Cursors.SizeAll;
					break;
				case "SPT"://スポイト
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "PEN"://ペン贋
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "SPN"://選択
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "SSP"://選択（ペン）
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "SSE"://選択（消し
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "CIR":
					pictureBox3.Cursor=Cursors.Cross;
					break;
				case "RCT":
					pictureBox3.Cursor=Cursors.Cross;
					break;
			}
		
		}


		private void cvt_file_ru_open(int index)
		{
			// The file is opened only if the unsaved-changes prompt does not cancel.
			if (cvt_close_file_save_chk())
			{
				load_st_cut(rfl_list[index]);
			}
		}

		private void menu_file_open_Click(object sender, System.EventArgs e)
		{
			cvt_file_lod_open();
		}

		private void menu_file_save_as_Click(object sender, System.EventArgs e)
		{
			cvt_file_sav_open();
		}
		
		private void menu_close_Click(object sender, System.EventArgs e)
		{
			// Closing asks to save once; Application.Exit raised Closing and asked again.
			Close();
		}
		//------プレビュ－

		private void menu_win_pre_Click(object sender, System.EventArgs e)
		{
			win_pre_fit();
		}
		private void menu_pre_all_Click(object sender, System.EventArgs e)
		{
			// Zoom in and out move by 10 percent and clamp: 395 plus 10 gives 405, which becomes
			// 400; 15 minus 10 gives 5, which becomes 10.
			pre_st_cut(0);
		}

		private void menu_pre_z_Click(object sender, System.EventArgs e)
		{
			pre_st_cut(1);
		}

		private void menu_pre_w_Click(object sender, System.EventArgs e)
		{
			pre_st_cut(2);
		}

		private void menu_pre_win_Click(object sender, System.EventArgs e)
		{
			pre_st_cut(3);
		}

		//拡大ク詰め
		private void pre_st_cut(int cvt_mode)
		{
			switch(cvt_mode)
			{

				case 0://画像等倍（100%）

					pre_dsp_ps=100;
					break;
				case 1://画像拡大（＋10%）
					//画像展開設定
					if (400>pre_dsp_ps)
					{
						pre_dsp_ps+=10;
						if (pre_dsp_ps>400) pre_dsp_ps=400;
					}
					break;
				case 2://画像縮小（－10%）
					//画像展開設定
					if (10<pre_dsp_ps)
					{
						pre_dsp_ps-=10;
						if (pre_dsp_ps<10) pre_dsp_ps=10;
					}
					break;
				case 3:
					pre_dsp_ps=bmp.pre_fit_ps(panel1.Width,panel1.Height);
					break;
			} 
			pre_dsp_set();
		}
		//---load
		public void load_st_cut(string in_tgt_file)
		{
			//呼び出し
			msg_data w_msg;
			// data[0] of 1 marks a load from a file path, unlike 2 for the clipboard file, so
			// don_ed adds it to the recent list.
			w_msg = new msg_data();
			w_msg.define("LOD");
			w_msg.type="mdn";
			w_msg.data[0]=1;
			w_msg.dtst=in_tgt_file;
			event_ctr(w_msg);//処理要求
		}
		//----ドロックイベント
		private void panel_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//ドラッグされたデ－タ形式を調べ、ファイルのときはコピ－とする
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy ;
			else
				e.Effect = DragDropEffects.None;
		}

		private void panel_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] aryFileName=(string[])e.Data.GetData(DataFormats.FileDrop,false);
			// Only the first dropped file is opened, after the same save prompt as the menu paths.
			if (cvt_close_file_save_chk()) load_st_cut(aryFileName[0]);
		}

		//---ファイル開く処理　ファイルを開くボタンのイベント
		private bool cvt_file_lod_open()
		{
			//--ダイアログ
			if (!cvt_close_file_save_chk())
			{
				// The save prompt comes first; cancelling it leaves the current image untouched
				// and returns false.
				return false;
			}
			//ファイルタイプ設定:ダイアログな内容
			OpenFileDialog myDlg= new OpenFileDialog();
			myDlg.InitialDirectory = lod_rt;
			// The first filter lists all supported image types, and FilterIndex 1 selects it by
			// default.
			string flt= "画像ファイル(bmp,jpg,tif,gif)|*.bmp;*.BMP;*.jpg;*.JPG;*.jpeg;*.TIFF;*.tiff;*.tif;*.gif;*.GIF|";
			flt+="bmpファイル(bmp)|*.bmp;*.BMP|";
			flt+="jpegファイル(jpg)|*.jpg;*.JPG;*.jpeg|";
			flt+="TIFFファイル(TIFF)|*.TIFF;*.tiff;*.tif|";
			flt+="Gifファイル(gif)|*.gif;*.GIF|";
			flt+="すべてのファイル(*.*)|*.*";
			myDlg.Filter= flt;

			myDlg.Title="処理する画像ファイルを選択してください";
			myDlg.FilterIndex = 1;
			myDlg.RestoreDirectory = true;
			myDlg.CheckFileExists=true;
			myDlg.CheckPathExists=true;
			// Returns true only if a file was chosen and the load job was sent.
			if(myDlg.ShowDialog()==DialogResult.OK)
			{
				load_st_cut(myDlg.FileName);
				return true;
			}
			return false;
		}
		//---ファイル開く処理　ファイルを開く　、保存ボタンのイベント
		private bool cvt_file_sav_open()
		{


			string sav_nm;
			//--ダイアログ
			SaveFileDialog myDlg= new SaveFileDialog();
			myDlg.InitialDirectory = lod_rt;
			//仮ネーム

			for(int count=1;count<=500;count++)
			{
				// Suggests the first name from the image name plus 1 to 500 that exists with none
				// of the four extensions; if "photo1" exists, "photo2" is tried, and setting count
				// to 500 ends the loop.
				sav_nm=bmp.ptd_mst_file_name+count;
				if (!File.Exists(lod_rt+"\\"+sav_nm+".bmp") && !File.Exists(lod_rt+"\\"+sav_nm+".jpg") && !File.Exists(lod_rt+"\\"+sav_nm+".tiff") && !File.Exists(lod_rt+"\\"+sav_nm+".gif"))
				{
					myDlg.FileName=sav_nm;
					count=500;
				}	
			}
			
			//ファイルタイプ設定:ダイアログな内容
			myDlg.Filter= "bmpファイル(bmp)|*.bmp;*.BMP|jpegファイル(jpg)|*.jpg;*.JPG;*.jpeg|TIFFファイル(TIFF)|*.TIFF;*.tiff;*.tif|Gifファイル(gif)|*.gif;*.GIF";
			myDlg.Title="保存先のファイルを選択してください";
			myDlg.FilterIndex = 1;
			myDlg.RestoreDirectory = true;
			myDlg.CheckFileExists=false;
			myDlg.CheckPathExists=true;
			//--読み込み
			if(myDlg.ShowDialog()==DialogResult.OK)
			{
				// The chosen FilterIndex (1 bmp, 2 jpeg, 3 tiff, 4 gif) is sent as the save type;
				// the plain Save command sends -1 with the current file name instead.
				sav_st_cut(myDlg.FileName,sav_ps,myDlg.FilterIndex);
				return true;
			}
			return false;

		}//cvt_file_sav_open

		//閉じる時の保存処理
		public bool cvt_close_file_save_chk()
		{


			//処理中課を調べて メッセ－ジ表示
			if (bmp.msg_log.Length>1)
			{

				// Asks only when the log holds more than one entry: Yes opens Save As and cancels
				// if that dialog is cancelled, No continues without saving, Cancel stops.
				DialogResult res = MessageBox.Show("更新した画像を保存しますか？","確認",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				switch(res)
				{
					case DialogResult.Yes:
						if (!cvt_file_sav_open())
						{
							return false;
						}

						break;
					case DialogResult.No:
						return true;
					case DialogResult.Cancel:
						return false;
				}
			}
			return true;
		}
		//保存
		private void menu_file_save_Click(object sender, System.EventArgs e)
		{
			sav_st_cut(bmp.tgt_FileName,sav_ps,-1);
		}

		//保存場所と方法を記録
		private void sav_st_cut(string in_name,int in_sav_ps,int in_sav_index)
		{
			msg_data ply_msg;
			ply_msg =new msg_data();
			ply_msg.define("SAV");
			ply_msg.type="mdn";
			// A "SAV" job carries the save type in data[0], the quality in data[1] and the path in
			// dtst.
			ply_msg.data[0]=in_sav_index;
			ply_msg.data[1]=in_sav_ps;
			ply_msg.dtst=in_name;
			event_ctr(ply_msg);
		}
		//本体・終了時制御
		private void main_ctr_window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
				if (!cvt_close_file_save_chk())
				{
					// Cancelling the prompt, or the Save As dialog after choosing Yes, keeps the
					// window open.
					e.Cancel=true;
				}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatches on the button Tag; tags without a case, such as "RGB", "LOG" or "POP",
			// are passed as dialog names to win_ctr_open.
			string tg_str_dt =e.Button.Tag as string ;
			switch(tg_str_dt)
			{
				case "LOD_W":
					cvt_file_lod_open();
					break;
				case "SAV_W":
					cvt_file_sav_open();
					break;
				case "SAV_ADD":
					sav_st_cut(bmp.tgt_FileName,sav_ps,-1);
					break;
				case "UDO":
					mdn_st_cut("UDO",0);
					break;
				case "pre_W":
					pre_st_cut(2);
					break;
				case "pre_Z":
					pre_st_cut(1);
					break;
				case "pre_FULL":
					pre_st_cut(0);
					break;
				case "pre_FIT":
					pre_st_cut(3);
					break;
				case "msk_add":
					pit_st_cut(1,1);
					break;
				case "msk_del":
					pit_st_cut(1,2);
					break;
				case "msk_rcv":
					pit_st_cut(1,1);
					break;
				case "dsp_nml":
					pict_chg(0,true);
					pict_dsp();
					break;
				case "dsp_msk":
					pict_chg(2,true);
					pict_dsp();
					break;
				case "rlm":
					mdn_st_cut("ROL",0,90);
					break;
				case "rlh":
					mdn_st_cut("ROL",0,270);
					break;
				case "drg":
					acs_mode_chg("NML");
					break;
				case "spt":
					acs_mode_chg("SPT");
					break;
				case "rct":
					acs_mode_chg("RCT");
					break;
				case "cir":
					acs_mode_chg("CIR");
					break;
				case "spn":
					acs_mode_chg("SPN");
					break;
				case "pen":
					acs_mode_chg("PEN");
					break;
					
				default:
					win_ctr_open(tg_str_dt);
					break;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Opens the colour settings dialog; its answer comes back through cvt_set as "CST".
			win_ctr_open("CST");
		}

		private void menu_crl_Click(object sender, System.EventArgs e)
		{
			//クリップｗｋ添付
			Image img = ((Image) Clipboard.GetDataObject().GetData(DataFormats.Bitmap));
			if (img!=null)
			{
				//ファイル展開
				if(cvt_close_file_save_chk())
				{
					img.Save(root_pass+"\\clip_file.bmp",System.Drawing.Imaging.ImageFormat.Bmp);
					msg_data w_msg;
					w_msg = new msg_data();
					w_msg.define("LOD");
					w_msg.type="mdn";
					w_msg.data[0]=2;
					w_msg.dtst=root_pass+"\\clip_file.bmp";
					event_ctr(w_msg);//処理要求
				}
			}
		}

		private void menu_crs_Click(object sender, System.EventArgs e)
		{
			// Copies whatever pictureBox1 shows at the moment, which is the preview bitmap or the
			// master bitmap depending on the last redraw.
			Clipboard.SetDataObject(this.pictureBox1.Image);		
		}

		private void menuItem_msk_all_Click(object sender, System.EventArgs e)
		{
			// Mask select-all and clear-all are "MSK" jobs with data[0] 0 and 1.
			mdn_st_cut("MSK",0);
		}

		private void menuItem_msk_er_all_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("MSK",1);
		}

		private void menuItem_msk_rv_Click(object sender, System.EventArgs e)
		{
			// Inverting the mask sends "NGA" with 0, while the negative effect sends it with 1.
			mdn_st_cut("NGA",0);
		}

		private void menuItem_msk_add_Click(object sender, System.EventArgs e)
		{
			pit_st_cut(1,1);
		}

		private void menuItem_msk_del_Click(object sender, System.EventArgs e)
		{
			pit_st_cut(1,2);
		}

		private void menuItem_msk_fr_clr_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItem_msk_pen_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("SSP");
		}

		private void menuItem_msk_ers_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("SSE");
		}

		private void menuItem_msk_bks_Click(object sender, System.EventArgs e)
		{
			// Blurring and sharpening the mask border reuse "BKS" with mode 1 and the values 0,100
			// or 100,0.
			mdn_st_cut("BKS",1,0,100);
		}

		private void menuItem_msk_srp_Click(object sender, System.EventArgs e)
		{
			mdn_st_cut("BKS",1,100,0);
		}

		private void menuItem_fill_Click(object sender, System.EventArgs e)
		{
			// Fill sends the stored shape with fill mode 1 and the outline command with 0; both
			// use mask mode 0 so the job is dispatched.
			pit_st_cut(1,0);
		}

		private void menuItem_lin_Click(object sender, System.EventArgs e)
		{

			pit_st_cut(0,0);
		}

		private void menuItem_grs_Click(object sender, System.EventArgs e)
		{
			
		}

		private void menuItem_pen_drw_Click(object sender, System.EventArgs e)
		{
			acs_mode_chg("PEN");
		}

		private void menuItem_pht_Click(object sender, System.EventArgs e)
		{
			pict_chg(0,true);
			pict_dsp();
		}

		private void menuItem_msk_Click(object sender, System.EventArgs e)
		{
			pict_chg(1,true);
			pict_dsp();
		}

		private void menuItem_pth_msk_Click(object sender, System.EventArgs e)
		{
			pict_chg(2,true);
			pict_dsp();
		}
		private void pict_chg(int in_mode,bool save_flg)
		{
			// A mode of -1 leaves the display mode and checks unchanged, and only saves if asked.
			if (in_mode!=-1)
			{
				pict_mode=in_mode;
				menuItem_pht.Checked=false;
				menuItem_msk.Checked=false;
				menuItem_pth_msk.Checked=false;
				switch (pict_mode)
				{
					case 0:
						menuItem_pht.Checked=true;
						break;
					case 1:
						menuItem_msk.Checked=true;
						break;
					case 2:
						menuItem_pth_msk.Checked=true;
						break;
				}
				photo_clr1.pict_mode_chg(pict_mode);
			}
			if (save_flg)
			{
				set_list_min[2]=pict_mode;
				set_save();
			}
		}
		private void pict_dsp()
		{
			//マスク対応処理
			if (pict_mode==0) //通常画像
			{

			// Only mode 0 places the master bitmap in pictureBox1; other modes leave the current
			// image.
			pictureBox1.Image=bmp.bitmap;
			}

		}

		private void toolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Same dispatch as toolBar1_ButtonClick for a smaller set of tags, with other tags
			// again treated as dialog names.
			string tg_str_dt =e.Button.Tag as string ;
			switch(tg_str_dt)
			{
				case "LOD_W":
					cvt_file_lod_open();
					break;
				case "SAV_W":
					cvt_file_sav_open();
					break;
				case "UDO":
					mdn_st_cut("UDO",0);
					break;
				case "pre_W":
					pre_st_cut(2);
					break;
				case "pre_Z":
					pre_st_cut(1);
					break;
				case "pre_FULL":
					pre_st_cut(0);
					break;
				case "pre_FIT":
					pre_st_cut(3);
					break;
				default:
					win_ctr_open(tg_str_dt);
					break;
			}
		}

		private void menuItem_pen_sz1_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(1,true);
		}

		private void menuItem_pen_sz2_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(2,true);
		}

		private void menuItem_pen_sz3_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(3,true);
		}

		private void menuItem_pen_sz4_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(4,true);
		}

		private void menuItem_pen_sz5_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(5,true);
		}

		private void menuItem_pen_sz6_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(6,true);
		}

		private void menuItem_pen_sz7_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(7,true);
		}

		private void menuItem_pen_sz8_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(8,true);
		}

		private void menuItem_pen_sz9_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(9,true);
		}
		private void menuItem_pen_sz10_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(10,true);
		}
		private void menuItem_pen_sz20_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(20,true);
		}

		private void menuItem_pen_sz40_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(40,true);
		}

		private void menuItem_pen_sz80_Click(object sender, System.EventArgs e)
		{
			pen_size_chg(80,true);
		}
		private void pen_size_chg(int sz,bool save_flg)
		{
			// Sizes without a menu item leave every pen width item unchecked, but pen_wds still
			// takes the value.
			pen_wds=sz;
			menuItem_pen_sz1.Checked=false;
			menuItem_pen_sz2.Checked=false;
			menuItem_pen_sz3.Checked=false;
			menuItem_pen_sz4.Checked=false;
			menuItem_pen_sz5.Checked=false;
			menuItem_pen_sz6.Checked=false;
			menuItem_pen_sz7.Checked=false;
			menuItem_pen_sz8.Checked=false;
			menuItem_pen_sz9.Checked=false;
			menuItem_pen_sz10.Checked=false;
			menuItem_pen_sz20.Checked=false;
			menuItem_pen_sz40.Checked=false;
			menuItem_pen_sz80.Checked=false;
			switch(sz)
			{
				case 1:
					menuItem_pen_sz1.Checked=true;
					break;
				case 2:
					menuItem_pen_sz2.Checked=true;
					break;
				case 3:
					menuItem_pen_sz3.Checked=true;
					break;
				case 4:
					menuItem_pen_sz4.Checked=true;
					break;
				case 5:
					menuItem_pen_sz5.Checked=true;
					break;
				case 6:
					menuItem_pen_sz6.Checked=true;
					break;
				case 7:
					menuItem_pen_sz7.Checked=true;
					break;
				case 8:
					menuItem_pen_sz8.Checked=true;
					break;
				case 9:
					menuItem_pen_sz9.Checked=true;
					break;
				case 10:
					menuItem_pen_sz10.Checked=true;
					break;
				case 20:
					menuItem_pen_sz20.Checked=true;
					break;
				case 40:
					menuItem_pen_sz40.Checked=true;
					break;
				case 80:
					menuItem_pen_sz80.Checked=true;
					break;
			}
			if (save_flg)
			{
				set_list_min[1]=pen_wds;
				set_save();
			}

		}
		private void menuItem_pre_nml_Click(object sender, System.EventArgs e)
		{
			pre_mode_chg(0,true);
		}

		private void menuItem_pre_hkk_Click(object sender, System.EventArgs e)
		{
			pre_mode_chg(1,true);
		}
		private void pre_mode_chg(int in_mode,bool save_flg)
		{
			// Only modes 0 and 1 have a menu check; the value is persisted as set_list_min[0] when
			// saving is asked.
			pre_dsp_mode=in_mode;
			menuItem_pre_nml.Checked=false;
			menuItem_pre_hkk.Checked=false;
			switch(pre_dsp_mode)
			{
				case 0:
					menuItem_pre_nml.Checked=true;
					break;
				case 1:
					menuItem_pre_hkk.Checked=true;
					break;
			}
			if (save_flg)
			{
				set_list_min[0]=pre_dsp_mode;
				set_save();
			}
		}

		private void menuItem_fill_msk_Click(object sender, System.EventArgs e)
		{
			// Sends the current colour as red, green and blue followed by 1 in a "MPT" job.
			mdn_st_cut("MPT",clr_ms.R,clr_ms.G,clr_ms.B,1);
		}

		private void mdn_st_cut(string in_name,int data_1)
		{
			// Each overload fills data[0] up to data[3] in order; the message must already have
			// that many entries from define.
			msg_data ply_msg;
			ply_msg =new msg_data();
			ply_msg.define(in_name);
			ply_msg.type="mdn";
			ply_msg.data[0]=data_1;
			event_ctr(ply_msg);
		}
		
		private void mdn_st_cut(string in_name,int data_1,int data_2)
		{
			msg_data ply_msg;
			ply_msg =new msg_data();
			ply_msg.define(in_name);
			ply_msg.type="mdn";
			ply_msg.data[0]=data_1;
			ply_msg.data[1]=data_2;
			event_ctr(ply_msg);
		}
		
		private void mdn_st_cut(string in_name,int data_1,int data_2,int data_3)
		{
			msg_data ply_msg;
			ply_msg =new msg_data();
			ply_msg.define(in_name);
			ply_msg.type="mdn";
			ply_msg.data[0]=data_1;
			ply_msg.data[1]=data_2;
			ply_msg.data[2]=data_3;
			event_ctr(ply_msg);
		}
		
		private void mdn_st_cut(string in_name,int data_1,int data_2,int data_3,int data_4)
		{
			msg_data ply_msg;
			ply_msg =new msg_data();
			ply_msg.define(in_name);
			ply_msg.type="mdn";
			ply_msg.data[0]=data_1;
			ply_msg.data[1]=data_2;
			ply_msg.data[2]=data_3;
			ply_msg.data[3]=data_4;
			event_ctr(ply_msg);
		}

		private void menuItem_msk_flg_on_Click(object sender, System.EventArgs e)
		{
			msk_flg_chg(1,true);
		}

		private void menuItem_msk_flg_off_Click(object sender, System.EventArgs e)
		{
			msk_flg_chg(0,true);
		}

		private void msk_flg_chg(int in_mode,bool save_flg)
		{
			// Stores the mode, checks the OFF item when it is 0, and pushes tgl to the mask menus,
			// six dialogs, the history form and both images before saving set_list_min[6].
			bool tgl=false;
			msk_flg=in_mode;
			menuItem_msk_flg_on.Checked=false;
			menuItem_msk_flg_off.Checked=false;
			if (msk_flg==0)
			{
				menuItem_msk_flg_off.Checked=true;
				tgl=false;
			}
			menuItem8.Enabled=tgl;
			menuItem18.Enabled=tgl;
			menuItem_fill_msk.Enabled=tgl;
			ctr_rgb_form.msk_flg=tgl;
			ctr_tcv_form.msk_flg=tgl;
			ctr_hst_form.msk_flg=tgl;
			ctr_hsi_form.msk_flg=tgl;
			ctr_bre_form.msk_flg=tgl;
			ctr_clr_form.msk_flg=tgl;
			ctr_act_form.msk_mode_set(tgl);
			bmp.msk_flg=tgl;
			bmp_pre.msk_flg=tgl;

			if (save_flg)
			{
				set_list_min[6]=msk_flg;
				set_save();
			}
		}

		private void menu_help_Click(object sender, System.EventArgs e)
		{
			// Opens the help page with the shell's default handler; any failure to start it shows
			// an error box instead of throwing.
			ProcessStartInfo Proinfo= new ProcessStartInfo();
			Proinfo.FileName=root_pass+"help\\hlp_main.htm";
			try
			{
				Process.Start( Proinfo );
			}
			catch 
			{
				MessageBox.Show("ヘルプファイルが開けません","エラ－");
			}
		}

		private void menu_prt_Click(object sender, System.EventArgs e)
		{
			// Prints through the print dialog; printing to file and selection printing are turned
			// off, and any exception shows an error message.
			PrintDocument pd= new PrintDocument();
			pd.PrintPage +=new PrintPageEventHandler(pd_PrintPage);
			PrintDialog prtdlg= new PrintDialog();
			prtdlg.Document=pd;
			prtdlg.AllowPrintToFile=false;
			prtdlg.AllowSelection=false;
			prtdlg.PrintToFile=false;
			try
			{
				if(prtdlg.ShowDialog()==DialogResult.OK)
				{
					pd.Print();
				}
			}
			catch
			{
				MessageBox.Show("印刷処理でエラ－が発生しました。","エラ－");
			}

		}

		private void menu_prt_pre_Click(object sender, System.EventArgs e)
		{
			// Uses the same page handler as printing, so the preview matches the printed page.
			PrintDocument pd= new PrintDocument();
			pd.PrintPage +=new PrintPageEventHandler(pd_PrintPage);
			PrintPreviewDialog prtdlg= new PrintPreviewDialog();
			prtdlg.Document=pd;
			try
			{
				prtdlg.ShowDialog();
			}
			catch
			{
				MessageBox.Show("印刷プレビュー処理でエラ－が発生しました。","エラ－");
			}
		}
		private void pd_PrintPage(object sender,PrintPageEventArgs e)
		{
			// Stretches the master image to the page margins, ignoring its aspect ratio, and
			// always prints a single page.
			e.Graphics.DrawImage(bmp.bitmap,e.MarginBounds);
			e.HasMorePages=false;
		}

		private void button1_Click_1(object sender, EventArgs e)
		{
			// Opens a compare form without making it modal or keeping a reference to it.
			FormWincompare form =new FormWincompare();
			form.Visible=true;
		}

	}
}//
