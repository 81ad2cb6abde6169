/*
 * Lets the user pick a new width and height for a target area and where the old area sits inside
 * it. wh_dt_set stores the current size, the two number boxes give the new size, and a 3x3 grid of
 * buttons picks an anchor of -1, 0 or 1 per axis. On every change, btn_yz_dsp recomputes the grow
 * or shrink sign per axis, the offset st_x/st_y, and the glyphs on all nine buttons through
 * btn_yz_dsp_sub. event_don copies signs, offsets and the new size into msg.data. event_def resets
 * to the stored size with a centre anchor, and event_message_send passes msg to ctr_formObject.
 */
using System; 
using System.Windows.Forms; 
using System.Drawing; 
 
namespace WindowsApplication4 
{ 
    //サイズコントロール 
    public class ctr_sz : ctr_base_don 
    { 
        // ユーザーインターフェース宣言部 
        private Label label1; 
        private Label label2;
        private Label label_w; 
        private Label label_h; 
        private Label label6; 
        private Label label7; 
        private System.Windows.Forms.Button btn_mm; 
        private System.Windows.Forms.Button btn_sm; 
        private System.Windows.Forms.Button btn_pm; 
        private System.Windows.Forms.Button btn_ps; 
        private System.Windows.Forms.Button btn_ss; 
        private System.Windows.Forms.Button btn_ms; 
        private System.Windows.Forms.Button btn_pp; 
        private System.Windows.Forms.Button btn_sp; 
        private System.Windows.Forms.Button btn_mp; 
        /// <summary>
        /// Target height and width, capped at 10000 with the default minimum of 0 and no decimals.
        /// </summary>
        private NumericUpDown numericUpDown_h; 
        private NumericUpDown numericUpDown_w; 
        private Label label_x; 
        private Label label_y; 
        private Label label3; 
        private System.ComponentModel.IContainer components; 
 
        #region 独自宣言 
        /// <summary>
        /// Current width and height, set by wh_dt_set. Every difference and every reset is measured
        /// from them.
        /// </summary>
        public int mst_w; 
        public int mst_h; 
        /// <summary>
        /// Offset of the old area inside the new one. btn_yz_dsp derives it, label_x and label_y
        /// show it, and event_don sends it as msg.data[2] and msg.data[3].
        /// </summary>
        public int st_x; 
        public int st_y; 
        /// <summary>
        /// Anchor per axis: -1 for left or top, 0 for centre, 1 for right or bottom. btn_ctr_Click
        /// sets it and event_def resets it to 0.
        /// </summary>
        int  btn_mode_x  ;//X方向リサイズモード内容 
        int  btn_mode_y  ;//y方向リサイズモード内容 
        /// <summary>
        /// Sign of the size change per axis: -1 for shrink, 0 for none, 1 for grow. It is cleared
        /// and recomputed at the start of each btn_yz_dsp.
        /// </summary>
        int  sz_wz_flg_x  ;//X方向-1・0・1 
        int  sz_wz_flg_y  ;//Y方向-1・0・1 
         
        // BTN制御内容 
        string[,] btn_pr = new string[3, 3]; 
        /// <summary>
        /// Glyph tables are indexed [column, row]. btn_pr points outward for growth, btn_st shows
        /// neutral lines, and btn_mn points inward for shrinkage; the four corner glyphs are
        /// identical in all three.
        /// </summary>
        string[,] btn_st = new string[3, 3]; 
        string[,] btn_mn = new string[3, 3]; 
         
        #endregion 
 
        #region 初期化部分 
        /// <summary> 
        /// コンストラクタ 
        /// </summary> 
        public ctr_sz(main_ctr_window main_ctr_window_dt) 
        { 
            InitializeComponent(); 
            ctr_formObject = main_ctr_window_dt; 
            // 送信データの定義 
            msg.define("SZ");
			//ボタンのクリックとイベントの追加
            btn_mm.Click += new System.EventHandler(this.btn_ctr_Click);
            // All nine grid buttons share btn_ctr_Click, which tells them apart by Name. The Name
            // values set in InitializeComponent must therefore match its case labels.
            btn_sm.Click += new System.EventHandler(this.btn_ctr_Click);
            btn_pm.Click += new System.EventHandler(this.btn_ctr_Click);

            btn_ms.Click += new System.EventHandler(this.btn_ctr_Click);
            btn_ss.Click += new System.EventHandler(this.btn_ctr_Click);
            btn_ps.Click += new System.EventHandler(this.btn_ctr_Click);

            btn_mp.Click += new System.EventHandler(this.btn_ctr_Click);
            btn_sp.Click += new System.EventHandler(this.btn_ctr_Click);
            btn_pp.Click += new System.EventHandler(this.btn_ctr_Click);


            btn_pr[0, 0] = "＼"; 
            btn_pr[1, 0] = "↑"; 
            btn_pr[2, 0] = "／"; 
            btn_pr[0, 1] = "←"; 
            btn_pr[1, 1] = "○"; 
            btn_pr[2, 1] = "→"; 
            btn_pr[0, 2] = "／"; 
            btn_pr[1, 2] = "↓"; 
            btn_pr[2, 2] = "＼";

            btn_st[0, 0] = "＼";
            btn_st[1, 0] = "｜";
            btn_st[2, 0] = "／";
            btn_st[0, 1] = "－";
            btn_st[1, 1] = "○";
            btn_st[2, 1] = "－";
            btn_st[0, 2] = "／";
            btn_st[1, 2] = "｜";
            btn_st[2, 2] = "＼";

            btn_mn[0, 0] = "＼";
            btn_mn[1, 0] = "↓";
            btn_mn[2, 0] = "／";
            btn_mn[0, 1] = "→";
            btn_mn[1, 1] = "○";
            btn_mn[2, 1] = "←";
            btn_mn[0, 2] = "／";
            btn_mn[1, 2] = "↑";
            btn_mn[2, 2] = "＼"; 
        }


        //デストラクタ 
        protected override void Dispose(bool disposing) 
        { 
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
            base.Dispose(disposing);
        } 
        #region ユーザーインターフェース初期化
        /// <summary>
        /// Grid buttons are named "btn_" plus a column letter and a row letter, each m, s or p for
        /// left/top, centre, right/bottom. Their locations match, with btn_mm at the top left and
        /// btn_pp at the bottom right.
        /// </summary>
        private void InitializeComponent() 
        { 
            this.label1 = new System.Windows.Forms.Label(); 
            this.label2 = new System.Windows.Forms.Label();
            this.label_w = new System.Windows.Forms.Label(); 
            this.label_h = new System.Windows.Forms.Label(); 
            this.label6 = new System.Windows.Forms.Label(); 
            this.label7 = new System.Windows.Forms.Label(); 
            this.numericUpDown_h = new System.Windows.Forms.NumericUpDown(); 
            this.numericUpDown_w = new System.Windows.Forms.NumericUpDown(); 
            this.btn_mm = new System.Windows.Forms.Button(); 
            this.btn_sm = new System.Windows.Forms.Button(); 
            this.btn_pm = new System.Windows.Forms.Button(); 
            this.btn_ps = new System.Windows.Forms.Button(); 
            this.btn_ss = new System.Windows.Forms.Button(); 
            this.btn_ms = new System.Windows.Forms.Button(); 
            this.btn_pp = new System.Windows.Forms.Button(); 
            this.btn_sp = new System.Windows.Forms.Button(); 
            this.btn_mp = new System.Windows.Forms.Button(); 
            this.label_x = new System.Windows.Forms.Label(); 
            this.label_y = new System.Windows.Forms.Label(); 
            this.label3 = new System.Windows.Forms.Label(); 
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_h)).BeginInit(); 
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_w)).BeginInit(); 
            this.SuspendLayout(); 
            // 
            // button1 - ﾍﾞｰｽ設定 
            // 
            this.button1.Location = new System.Drawing.Point(160, 152); 
            this.button1.Name = "button1";
            this.button1.Visible = false; 
            // 
            // button2 - ﾍﾞｰｽ設定 
            // 
            this.button2.Location = new System.Drawing.Point(240, 152); 
            this.button2.Name = "button2"; 
            // 
            // button3 - ﾍﾞｰｽ設定 
            // 
            this.button3.Location = new System.Drawing.Point(160, 152); 
            this.button3.Name = "button3"; 
            // 
            // label1 - 今回設定 
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128))); 
            this.label1.Location = new System.Drawing.Point(88, 32); 
            this.label1.Name = "label1"; 
            this.label1.Size = new System.Drawing.Size(72, 23); 
            this.label1.TabIndex = 19; 
            this.label1.Text = "幅    (pixel)"; 
            // 
            // label2 - 今回設定 
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128))); 
            this.label2.Location = new System.Drawing.Point(88, 64); 
            this.label2.Name = "label2"; 
            this.label2.Size = new System.Drawing.Size(72, 16); 
            this.label2.TabIndex = 20; 
            this.label2.Text = "高さ  (pixel)"; 
            // 
            // label_w - 今回設定 
            // 
            this.label_w.Location = new System.Drawing.Point(160, 32); 
            this.label_w.Name = "label_w"; 
            this.label_w.Size = new System.Drawing.Size(48, 23); 
            this.label_w.TabIndex = 25; 
            this.label_w.Text = "-"; 
            this.label_w.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            // 
            // label_h - 今回設定 
            // 
            this.label_h.Location = new System.Drawing.Point(168, 56); 
            this.label_h.Name = "label_h"; 
            this.label_h.Size = new System.Drawing.Size(40, 23); 
            this.label_h.TabIndex = 26; 
            this.label_h.Text = "-"; 
            this.label_h.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            // 
            // label6 - 今回設定 
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128))); 
            this.label6.Location = new System.Drawing.Point(88, 120); 
            this.label6.Name = "label6"; 
            this.label6.Size = new System.Drawing.Size(144, 16); 
            this.label6.TabIndex = 30; 
            this.label6.Text = "対象範囲位置　Y   (pixel)"; 
            // 
            // label7 - 今回設定 
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128))); 
            this.label7.Location = new System.Drawing.Point(88, 96); 
            this.label7.Name = "label7"; 
            this.label7.Size = new System.Drawing.Size(144, 16); 
            this.label7.TabIndex = 29; 
            this.label7.Text = "対象範囲位置　X   (pixel)"; 
            // 
            // numericUpDown_h - 今回設定 
            // 
            this.numericUpDown_h.Location = new System.Drawing.Point(248, 56); 
            this.numericUpDown_h.Maximum = new decimal(new int[] { 
            10000, 
            0, 
            0, 
            0}); 
            this.numericUpDown_h.Name = "numericUpDown_h"; 
            this.numericUpDown_h.Size = new System.Drawing.Size(64, 19); 
            this.numericUpDown_h.TabIndex = 28; 
            this.numericUpDown_h.ValueChanged += new System.EventHandler(this.numericUpDown_h_ValueChanged); 
            // 
            // numericUpDown_w - 今回設定 
            // 
            this.numericUpDown_w.Location = new System.Drawing.Point(248, 32); 
            this.numericUpDown_w.Maximum = new decimal(new int[] { 
            10000, 
            0, 
            0, 
            0}); 
            this.numericUpDown_w.Name = "numericUpDown_w"; 
            this.numericUpDown_w.Size = new System.Drawing.Size(64, 19); 
            this.numericUpDown_w.TabIndex = 27; 
            this.numericUpDown_w.ValueChanged += new System.EventHandler(this.numericUpDown_w_ValueChanged); 
            // 
            // btn_mm - 今回設定 
            // 
            this.btn_mm.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_mm.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_mm.Location = new System.Drawing.Point(8, 32); 
            this.btn_mm.Name = "btn_mm"; 
            this.btn_mm.Size = new System.Drawing.Size(24, 23); 
            this.btn_mm.TabIndex = 33; 
            // 
            // btn_sm - 今回設定 
            // 
            this.btn_sm.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_sm.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_sm.Location = new System.Drawing.Point(32, 32); 
            this.btn_sm.Name = "btn_sm"; 
            this.btn_sm.Size = new System.Drawing.Size(24, 23); 
            this.btn_sm.TabIndex = 34; 
            // 
            // btn_pm - 今回設定 
            // 
            this.btn_pm.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_pm.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_pm.Location = new System.Drawing.Point(56, 32); 
            this.btn_pm.Name = "btn_pm"; 
            this.btn_pm.Size = new System.Drawing.Size(24, 23); 
            this.btn_pm.TabIndex = 35; 
            this.btn_pm.TabStop = false; 
            // 
            // btn_ps - 今回設定 
            // 
            this.btn_ps.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_ps.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_ps.Location = new System.Drawing.Point(56, 56); 
            this.btn_ps.Name = "btn_ps"; 
            this.btn_ps.Size = new System.Drawing.Size(24, 23); 
            this.btn_ps.TabIndex = 38; 
            // 
            // btn_ss - 今回設定 
            // 
            this.btn_ss.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_ss.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_ss.Location = new System.Drawing.Point(32, 56); 
            this.btn_ss.Name = "btn_ss"; 
            this.btn_ss.Size = new System.Drawing.Size(24, 23); 
            this.btn_ss.TabIndex = 37; 
            // 
            // btn_ms - 今回設定 
            // 
            this.btn_ms.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_ms.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_ms.Location = new System.Drawing.Point(8, 56); 
            this.btn_ms.Name = "btn_ms"; 
            this.btn_ms.Size = new System.Drawing.Size(24, 23); 
            this.btn_ms.TabIndex = 36; 
            // 
            // btn_pp - 今回設定 
            // 
            this.btn_pp.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_pp.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_pp.Location = new System.Drawing.Point(56, 80); 
            this.btn_pp.Name = "btn_pp"; 
            this.btn_pp.Size = new System.Drawing.Size(24, 23); 
            this.btn_pp.TabIndex = 41; 
            // 
            // btn_sp - 今回設定 
            // 
            this.btn_sp.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_sp.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_sp.Location = new System.Drawing.Point(32, 80); 
            this.btn_sp.Name = "btn_sp"; 
            this.btn_sp.Size = new System.Drawing.Size(24, 23); 
            this.btn_sp.TabIndex = 40; 
            // 
            // btn_mp - 今回設定 
            // 
            this.btn_mp.FlatStyle = System.Windows.Forms.FlatStyle.System; 
            this.btn_mp.ForeColor = System.Drawing.Color.DimGray; 
            this.btn_mp.Location = new System.Drawing.Point(8, 80); 
            this.btn_mp.Name = "btn_mp"; 
            this.btn_mp.Size = new System.Drawing.Size(24, 23); 
            this.btn_mp.TabIndex = 39; 
            // 
            // label_x - 今回設定 
            // 
            this.label_x.Location = new System.Drawing.Point(240, 96); 
            this.label_x.Name = "label_x"; 
            this.label_x.Size = new System.Drawing.Size(64, 16); 
            this.label_x.TabIndex = 42; 
            this.label_x.Text = "label_x"; 
            this.label_x.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            // 
            // label_y - 今回設定 
            // 
            this.label_y.Location = new System.Drawing.Point(240, 120); 
            this.label_y.Name = "label_y"; 
            this.label_y.Size = new System.Drawing.Size(64, 16); 
            this.label_y.TabIndex = 43; 
            this.label_y.Text = "label_y"; 
            this.label_y.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            // 
            // label3 - 今回設定 
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))); 
            this.label3.Location = new System.Drawing.Point(216, 32); 
            this.label3.Name = "label3"; 
            this.label3.Size = new System.Drawing.Size(24, 48); 
            this.label3.TabIndex = 44; 
            this.label3.Text = "⇒"; 
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
            // 
            // ctr_sz - フォーム設定 
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12); 
            this.ClientSize = new System.Drawing.Size(322, 179); 
            this.Controls.Add(this.label3); 
            this.Controls.Add(this.label_y); 
            this.Controls.Add(this.label_x); 
            this.Controls.Add(this.btn_pp); 
            this.Controls.Add(this.btn_sp); 
            this.Controls.Add(this.btn_mp); 
            this.Controls.Add(this.btn_ps); 
            this.Controls.Add(this.btn_ss); 
            this.Controls.Add(this.btn_ms); 
            this.Controls.Add(this.btn_pm); 
            this.Controls.Add(this.btn_sm); 
            this.Controls.Add(this.btn_mm); 
            this.Controls.Add(this.label6); 
            this.Controls.Add(this.label7); 
            this.Controls.Add(this.numericUpDown_h); 
            this.Controls.Add(this.numericUpDown_w); 
            this.Controls.Add(this.label_h); 
            this.Controls.Add(this.label_w); 
            this.Controls.Add(this.label2); 
            this.Controls.Add(this.label1); 
            this.Name = "ctr_sz"; 
            this.Controls.SetChildIndex(this.button1, 0); 
            this.Controls.SetChildIndex(this.button2, 0); 
            this.Controls.SetChildIndex(this.button3, 0); 
            this.Controls.SetChildIndex(this.label1, 0); 
            this.Controls.SetChildIndex(this.label2, 0); 
            this.Controls.SetChildIndex(this.label_w, 0); 
            this.Controls.SetChildIndex(this.label_h, 0); 
            this.Controls.SetChildIndex(this.numericUpDown_w, 0); 
            this.Controls.SetChildIndex(this.numericUpDown_h, 0); 
            this.Controls.SetChildIndex(this.label7, 0); 
            this.Controls.SetChildIndex(this.label6, 0); 
            this.Controls.SetChildIndex(this.btn_mm, 0); 
            this.Controls.SetChildIndex(this.btn_sm, 0); 
            this.Controls.SetChildIndex(this.btn_pm, 0); 
            this.Controls.SetChildIndex(this.btn_ms, 0); 
            this.Controls.SetChildIndex(this.btn_ss, 0); 
            this.Controls.SetChildIndex(this.btn_ps, 0); 
            this.Controls.SetChildIndex(this.btn_mp, 0); 
            this.Controls.SetChildIndex(this.btn_sp, 0); 
            this.Controls.SetChildIndex(this.btn_pp, 0); 
            this.Controls.SetChildIndex(this.label_x, 0); 
            this.Controls.SetChildIndex(this.label_y, 0); 
            this.Controls.SetChildIndex(this.label3, 0); 
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_h)).EndInit(); 
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_w)).EndInit(); 
            this.ResumeLayout(false); 
        } 
 
        #endregion 
        #endregion 
 
        #region 各コントロールイベントの処理 
        // 横サイズ数値チェンジ 
        private void numericUpDown_w_ValueChanged(object sender, EventArgs e) 
        { 
            // Changing a size only redraws glyphs and offsets; msg.data is written later by
            // event_don.
            btn_yz_dsp(); 
        } 
        // 縦サイズ数値チェンジ 
        private void numericUpDown_h_ValueChanged(object sender, EventArgs e) 
        { 
             btn_yz_dsp(); 
        } 
        #endregion 
         
        #region 対象範囲での共通処理部分 
        //サイズ情報を受け取る 
        public void wh_dt_set(int in_mst_w, int in_mst_h) 
        { 
            mst_w = in_mst_w; 
            mst_h = in_mst_h; 
             
            // Labels refresh only while msg.type is "pre" and the window is shown. Otherwise only
            // the fields change until event_def writes the labels.
            if (msg.type == "pre" && this.Visible == true) 
            { 
                label_w.Text = "w:" + mst_w; 
                label_h.Text = "h:" + mst_h; 
            } 
        } 
         
        //ボタンの矢印表示とサイズの再設定 
        private void btn_ctr_Click(object sender, EventArgs e) 
        { 
        	// A name matching no case leaves the previous anchor in place.
        	switch (((Button)sender).Name) 
            { 
                case "btn_mm" :  
                    btn_mode_x =-1; 
                    btn_mode_y =-1; 
                break; 
                case "btn_sm" :  
                    btn_mode_x =0; 
                    btn_mode_y =-1; 
                break; 
                case "btn_pm" :  
                    btn_mode_x =1; 
                    btn_mode_y =-1; 
                break; 
                case "btn_ms" :  
                    btn_mode_x =-1; 
                    btn_mode_y =0; 
                break; 
                case "btn_ss" :  
                    btn_mode_x =0; 
                    btn_mode_y =0; 
                break; 
                case "btn_ps" :  
                    btn_mode_x =1; 
                    btn_mode_y =0; 
                break; 
                case "btn_mp" :  
                    btn_mode_x =-1; 
                    btn_mode_y =1; 
                break; 
                case "btn_sp" :  
                    btn_mode_x =0; 
                    btn_mode_y =1; 
                break; 
                case "btn_pp" :  
                    btn_mode_x =1; 
                    btn_mode_y =1; 
                break; 
            } 
            // Redraws so the clicked button shows the centre glyph and its neighbours show the
            // arrows.
            btn_yz_dsp(); 
        } 
        //ボタンの矢印表示とこれからの拡張座標の表示を行う 
        protected void  btn_yz_dsp() 
        { 
             int  x_no  ;//制御中の指定された表示座標 
             int  y_no  ;//制御中の指定された表示座標 
             int  x_test  ;//範囲拡大内容残 
             int  y_test  ;//範囲拡大内容残 
             // Signs start at 0, so an axis with no size change keeps the neutral glyphs.
             sz_wz_flg_x =0; 
             sz_wz_flg_y =0; 
              
            // Positive means growth and negative means shrinkage; for example, mst_w 100 and a new
            // width of 150 give 50.
            x_test = (int)numericUpDown_w.Value - mst_w; 
            y_test = (int)numericUpDown_h.Value - mst_h; 
             
            if  ( x_test < 0 ) 
            { 
                sz_wz_flg_x =-1;//変化は縮小の為文字マイナス指名 
            } 
             
            if  ( y_test < 0 ) { 
                sz_wz_flg_y =-1;//変化は縮小の為文字マイナス指名 
            } 
            if  ( x_test > 0 ) {     
                sz_wz_flg_x =1;//変化は拡大の為文字プラス指名 
            } 
             
            if  ( y_test > 0 ) {     
                sz_wz_flg_y =1;//変化は拡大の為文字プラス指名 
            } 
             
            // Shifts the table so the chosen button always lands on cell 1. For example, anchor -1
            // gives x_no 2, so the left column reads cell 1, the middle reads cell 2, and the
            // right reads cell 3, which is out of range and blank.
            x_no = 0 - btn_mode_x + 1; 
             
            y_no = 0 - btn_mode_y + 1; 
             
            // Each row and column of buttons reads cells x_no-1 to x_no+1 and y_no-1 to y_no+1.
            btn_mm.Text =   btn_yz_dsp_sub(x_no - 1, y_no - 1); 
            btn_sm.Text =   btn_yz_dsp_sub(x_no, y_no - 1); 
            btn_pm.Text =   btn_yz_dsp_sub(x_no + 1, y_no - 1); 
             
            btn_ms.Text =   btn_yz_dsp_sub(x_no - 1, y_no); 
            btn_ss.Text =   btn_yz_dsp_sub(x_no, y_no); 
            btn_ps.Text  =   btn_yz_dsp_sub(x_no + 1, y_no); 
             
            btn_mp.Text =   btn_yz_dsp_sub(x_no - 1, y_no + 1); 
            btn_sp.Text =   btn_yz_dsp_sub(x_no, y_no + 1); 
            btn_pp.Text =   btn_yz_dsp_sub(x_no + 1, y_no + 1); 
             
            //出力位置決定 
            if  ( btn_mode_x == -1 )  { 
                // Left or top anchor keeps the old area at offset 0, while right or bottom uses
                // the full difference. Centre uses half, truncated toward zero, so 50 gives 25, 5
                // gives 2 and -5 gives -2.
                st_x = 0; 
            } 
             
            if  ( btn_mode_y == -1 ) { 
                st_y = 0; 
            } 
            if  ( btn_mode_x == 1 ){ 
                st_x = x_test; 
            } 
             
            if  ( btn_mode_y == 1 )  { 
                st_y = y_test; 
            } 
            if  ( btn_mode_x == 0 ) { 
                st_x = x_test/2; 
            } 
            if  ( btn_mode_y == 0 )  { 
                st_y = y_test/2; 
            } 
            label_x.Text = " " + st_x; 
            label_y.Text = " " + st_y; 
        } 
         
        //指定BTNの表示文字列作成ルーチン 
        protected string  btn_yz_dsp_sub(int x_wk, int y_wk) 
        { 
            string get_str; 
            // Cells outside 0 to 2 on either axis occur only with an off-centre anchor and become
            // a blank button.
            if (x_wk >= 0 && y_wk >= 0 && x_wk <= 2 && y_wk <= 2) 
            { 
                get_str = btn_st[x_wk, y_wk]; 
                // Only cells on the edge of the changing axis switch tables: column 0 or 2 for x,
                // row 0 or 2 for y. Corners match in all tables, and each side cell is an edge on
                // one axis only, so a later check never overrides an earlier one with a different
                // glyph.
                if (sz_wz_flg_x == -1)            //範囲が縮小なので文字マイナスでボタン検査 
                { 
                    if (x_wk == 0 || x_wk == 2) 
                    { 
                        get_str = btn_mn[x_wk, y_wk]; 
                        //マイナスで使用する文字を使う 
                    } 
                } 
                 
                if (sz_wz_flg_y == -1)            //範囲が縮小なので文字マイナスでボタン検査 
                { 
                    if (y_wk == 0 || y_wk == 2) 
                    { 
                        get_str = btn_mn[x_wk, y_wk];     
                        //マイナスで使用する文字を使う 
                    } 
                } 
                 
                if (sz_wz_flg_x == 1)            //範囲が拡大なのでプラスでボタン検査 
                { 
                    if (x_wk == 0 || x_wk == 2) 
                    { 
                        get_str = btn_pr[x_wk, y_wk];     
                        //プラスで使用する文字を使う 
                    } 
                } 
                 
                if (sz_wz_flg_y == 1)            //範囲が拡大なのでプラスでボタン検査 
                { 
                    if (y_wk == 0 || y_wk == 2) 
                    { 
                        get_str = btn_pr[x_wk, y_wk];     
                        //プラスで使用する文字を使う 
                    } 
                } 
                 
            } else 
            { 
                get_str = " "; 
            } 
             
            return (get_str); 
        } 
        //値を再設定して返す 
        protected override void event_don()
        { 
            // Signs are -1, 0 or 1, and offsets are negative when an axis shrinks with a
            // non-left/top anchor.
            msg.data[0] = sz_wz_flg_x;   //X方向の方向状態が入る(-1 0 1) 
            msg.data[1] = sz_wz_flg_y;   //Y方向の方向状態が入る(-1 0 1) 
            msg.data[2] = st_x;          //X方向の変化数 
            msg.data[3] = st_y;          //Y方向の変化数 
            msg.data[4] = (int)numericUpDown_w.Value;  //変化後の幅 
            msg.data[5] = (int)numericUpDown_h.Value;  //変化後の高さ 
        } 
        protected override void event_def() 
        { 
            //ボタンの状態を初期化 
            st_x = 0; 
            st_y = 0;
            label_x.Text = " " + st_x; 
            label_y.Text = " " + st_y; 
            //値を初期化値にした上で入力欄に表示する 
            label_w.Text = " " + mst_w; 
            label_h.Text = " " + mst_h; 
            // Setting Value throws ArgumentOutOfRangeException unless mst_w and mst_h lie within 0
            // to 10000. When the value actually changes, ValueChanged fires and runs btn_yz_dsp
            // with the old anchor.
            numericUpDown_w.Value = mst_w; 
            numericUpDown_h.Value = mst_h; 
            //ボタン位置をここで設定する 
            btn_mode_x = 0; 
            // Hence the explicit btn_yz_dsp after the anchor reset. It redraws for the centre
            // anchor and also runs when the values were unchanged and no ValueChanged fired. With
            // equal sizes it leaves st_x and st_y at 0.
            btn_mode_y = 0; 
            btn_yz_dsp();
        }

        #endregion
     
        #region 変更要請処理共通部分 
        /// <summary> 
        /// 共通イベント関数   
        /// 終了前に変更依頼を行います。 
        /// </summary> 
        protected override void event_message_send()
        {
            // Passes msg, whose data[0] to data[5] event_don fills, to the main window's
            // msg_data_set.
            ctr_formObject.msg_data_set = msg;
        }

        #endregion



    }
} 
