/*
 * Builds a chain of UserControls that draw into an off-screen bitmap shown by a PictureBox. photo
 * owns the bitmap, its Graphics and the shared pens, brushes and fonts, and redraws through
 * dsp_photo, which clears the bitmap and calls a virtual hook. photo_dsp adds mouse handling over
 * a list of pixel points that can be selected, added, deleted and dragged, redrawing after each
 * change. photo_dsp_grph maps graph units to pixels and supplies drawing primitives, on which
 * photo_dsp_grph_bar builds draggable markers on a line and photo_dsp_grph_line plots an integer
 * series. Each level calls the next level's hook.
 */
namespace WindowsApplication4 {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class photo : System.Windows.Forms.UserControl {
        public  System.Drawing.Font   def_Font   = new System.Drawing.Font("ＭＳ ゴシック", 10);
        public  System.Drawing.Font   min_Font   = new System.Drawing.Font("ＭＳ ゴシック", 8);
        public  System.Drawing.SolidBrush  def_Brush  = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        public  System.Drawing.Pen   pen_bd     = new System.Drawing.Pen(System.Drawing.Color.Black);
        public  System.Drawing.Pen   pen_tgt    = new System.Drawing.Pen(System.Drawing.Color.OrangeRed);
        public  System.Drawing.Pen   pen_R       = new System.Drawing.Pen(System.Drawing.Color.Red);
        public  System.Drawing.Pen   pen_G       = new System.Drawing.Pen(System.Drawing.Color.Green);
        public  System.Drawing.Pen   pen_B       = new System.Drawing.Pen(System.Drawing.Color.Blue);
        public  System.Drawing.Pen   pen_RGB     = new System.Drawing.Pen(System.Drawing.Color.Black);
        public  System.Drawing.Pen   pen_R_BK    = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 200, 200));
        public  System.Drawing.Pen   pen_G_BK    = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 255, 200));
        public  System.Drawing.Pen   pen_B_BK    = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 200, 255));
        public  System.Drawing.Pen   pen_RGB_BK  = new System.Drawing.Pen(System.Drawing.Color.FromArgb(50, 50, 50));
        public  System.Drawing.SolidBrush Brush_R     = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
        public  System.Drawing.SolidBrush Brush_G     = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
        public  System.Drawing.SolidBrush Brush_B     = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
        public  System.Drawing.SolidBrush Brush_BK    = new System.Drawing.SolidBrush(System.Drawing.Color.Silver);
        public  System.Drawing.SolidBrush Brush_RGB   = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        /// <summary>
        /// graph draws into bmap; wh_cvt_photo replaces both, and define_photo and dsp_photo
        /// replace graph, so a reference kept by a caller goes stale after those calls.
        /// </summary>
        public System.Drawing.Graphics graph;
        public System.Drawing.Bitmap   bmap;

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel;
        public System.Windows.Forms.PictureBox picture;

        public    string title;
        public    int    win_w_max;
        public    int    win_h_max;

    private System.ComponentModel.Container components = null;

        public photo() {
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();

            //InitializeComponent の呼び出し後に初期化処理を追加
            panel.Controls.Add(picture);

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
                // Detaches the bitmap from the PictureBox before bmap is disposed below, so the
                // box is not left holding a disposed image.
                picture.Image = null;
                foreach (IDisposable gdi in new IDisposable[] { def_Font, min_Font, def_Brush, pen_bd, pen_tgt, pen_R, pen_G, pen_B, pen_RGB, pen_R_BK, pen_G_BK, pen_B_BK, pen_RGB_BK, Brush_R, Brush_G, Brush_B, Brush_BK, Brush_RGB, graph, bmap }) {
                    if (gdi != null) gdi.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.picture = new System.Windows.Forms.PictureBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.panel.Controls.Add(this.picture);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(120, 120);
            this.panel.TabIndex = 3;
            // 
            // picture
            // 
            this.picture.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.picture.BackColor = System.Drawing.Color.LightGray;
            this.picture.Location = new System.Drawing.Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(120, 120);
            this.picture.TabIndex = 3;
            this.picture.TabStop = false;
            // 
            // photo
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel);
            this.Name = "photo";
            this.Size = new System.Drawing.Size(120, 120);
            this.Load += new System.EventHandler(this.photo_Load);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void photo_Load(object sender, System.EventArgs e)
        {
            // Records the loaded size and creates a bitmap of that size; bmap is null until this
            // runs or wh_cvt_photo is called, so define_photo and dsp_photo need one of them
            // first.
            win_w_max = this.Width;
            win_h_max = this.Height;

            wh_cvt_photo(win_w_max, win_h_max);
        }

        public void define_photo() {
            // White pixels in bmap become transparent, so white drawn later shows the picture's
            // LightGray background. Made before graph: Mono's MakeTransparent replaces the native
            // bitmap, and a Graphics taken earlier would draw into freed memory.
            bmap.MakeTransparent(Color.White);
            graph = Graphics.FromImage(bmap);

            // The hook runs before the first dsp_photo, so subclasses set up coordinates and point
            // lists before anything is drawn.
            event_define_photo();

            dsp_photo();

            Image img = (Image)bmap;
            graph.DrawImage(img, 0, 0, img.Width, img.Height);
        }

        /// <summary>
        /// Resizes the control and picture, then replaces the bitmap and its Graphics; the old
        /// Graphics is disposed first because it draws into the old bitmap.
        /// </summary>
        public void wh_cvt_photo(int cvt_w, int cvt_h) {
            this.Width = cvt_w;
            this.Height = cvt_h;
            picture.Width = cvt_w;
            picture.Height = cvt_h;
            if (graph != null) graph.Dispose();
            bmap = new Bitmap(cvt_w, cvt_h);
            bmap.MakeTransparent(Color.White);
            graph = Graphics.FromImage(bmap);
        }

        /// <summary>
        /// Rebuilds graph on every redraw and clears bmap to transparent, so the picture's
        /// LightGray background shows wherever event_dsp_photo draws nothing, then hands bmap to
        /// the PictureBox.
        /// </summary>
        public void dsp_photo() {
            graph.Dispose();
            graph = Graphics.FromImage(bmap);

            graph.Clear(Color.Transparent);

            event_dsp_photo();

            Image img = (Image)bmap;
            graph.DrawImage(img, 0, 0, img.Width, img.Height);

            picture.Image = (Image)bmap;
        }

        public virtual void event_define_photo() {
        }

        public virtual void event_dsp_photo() {
        }
    }

    public class photo_dsp : photo {
        private System.ComponentModel.Container components = null;

        public clr clr_ms;

        /// <summary>
        /// When false, the point-editing methods return at once and tgt_xy_check leaves its
        /// argument unchanged.
        /// </summary>
        public bool    xy_set_flg;
        public bool    mouse_on_flg    = false;
        public bool    mouse_rev_on_flg    = false;
        public int     x_ms;
        public int     y_ms;
        /// <summary>
        /// Pixel limits used by ms_rimit_set; event_define_photo sets them to the picture size, and
        /// photo_dsp_grph narrows them afterwards.
        /// </summary>
        public int     x_ms_rmt_min;
        public int     y_ms_rmt_min;
        public int     x_ms_rmt_max;
        public int     y_ms_rmt_max;
        /// <summary>
        /// Pixel positions of the editable points, kept at equal length; the constructor starts
        /// them with one point at (0, 0).
        /// </summary>
        public int []  x_pt;
        public int []  y_pt;
        /// <summary>
        /// Index of the point hit by the last tgt_xy_check, or -1; pt_tgt_rg_x and pt_tgt_rg_y are
        /// the half-width and half-height in pixels of each point's hit rectangle.
        /// </summary>
        public int     pt_tgt_code;
        public int     pt_tgt_rg_x;
        public int     pt_tgt_rg_y;
        /// <summary>
        /// Upper bound on the points a left click may create; with the default of 1 and the initial
        /// point, no point is added.
        /// </summary>
        public int     pt_max = 1;

        public photo_dsp() {
            InitializeComponent();

            x_pt = new int[1];
            y_pt = new int[1];

            x_pt[0] = 0;
            y_pt[0] = 0;

            xy_set_flg = true;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
        private void InitializeComponent() {
            // 
            // picture
            // 
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(192, 120);
            this.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picture_MouseUp);
            this.picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picture_MouseMove);
            this.picture.MouseLeave += new System.EventHandler(this.picture_MouseLeave);
            this.picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picture_MouseDown);
            // 
            // photo_dsp
            // 
            this.Name = "photo_dsp";
            this.Size = new System.Drawing.Size(144, 120);

        }
        #endregion

        public override void event_define_photo() {
            x_ms_rmt_min = 0;
            y_ms_rmt_min = 0;
            x_ms_rmt_max = picture.Width;
            y_ms_rmt_max = picture.Height;

            event_define_photo_dsp();
        }

        public override void event_dsp_photo(){
            event_dsp_photo_dsp();
        }

        private void picture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // ms_rimit_set returns true on every path, so this stores the clamped cursor in x_ms
            // and y_ms before the handlers use it.
            if(ms_rimit_set(e.X, e.Y) == false) return;

            // The left button selects or adds a point and arms dragging; any other button sets
            // mouse_rev_on_flg and runs the reverse handler, which in photo_dsp deletes the point
            // under the cursor.
            if(e.Button == MouseButtons.Left){
                mouse_on_flg = true;

                mouse_down_photo_dsp();
                event_mouse_down_photo_dsp();
            }else{
                mouse_rev_on_flg = true;
                mouse_down_rev_photo_dsp();
                event_mouse_down_rev_photo_dsp();
            }

            dsp_photo();
        }

        private void picture_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            if(ms_rimit_set(e.X, e.Y) == false) return;

            // Dragging lasts from a left press on the picture until the next MouseUp or
            // MouseLeave, both of which clear the flags.
            if(mouse_on_flg == true){
                mouse_drg_photo_dsp();
                event_mouse_drg_photo_dsp();

                dsp_photo();
            }
        }

        private void picture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            mouse_on_flg = false;
            mouse_rev_on_flg = false;
        }

        private void picture_MouseLeave(object sender, System.EventArgs e) {
            mouse_on_flg = false;
            mouse_rev_on_flg = false;
        }

        //マウスｶｰｿﾙﾎﾟｲﾝﾀｰ制御
        //---------------------------------
        public virtual void mouse_down_photo_dsp() {
            if(xy_set_flg == false) return;

            tgt_xy_check(ref pt_tgt_code);

            // Adds a point at the cursor only on empty space and while fewer than pt_max exist,
            // then hit-tests again so the new point becomes the target and a drag moves it.
            if(pt_tgt_code == -1){
                if(x_pt.Length < pt_max){
                    ary_add(ref x_pt, x_ms);
                    ary_add(ref y_pt, y_ms);

                    tgt_xy_check(ref pt_tgt_code);
                }
            }
        }

        public virtual void mouse_down_rev_photo_dsp() {
            if(xy_set_flg == false) return;

            tgt_xy_check(ref pt_tgt_code);

            // Removes the hit point from both arrays at the same index and clears the target, so a
            // following drag moves nothing.
            if(pt_tgt_code > -1){
                ary_del(ref x_pt, pt_tgt_code);
                ary_del(ref y_pt, pt_tgt_code);
                pt_tgt_code = -1;
            }
        }

        public virtual void mouse_drg_photo_dsp() {
            if(xy_set_flg == false) return;

            // pt_tgt_code persists from the last press, so the point chosen there follows the
            // clamped cursor; with no selection the drag changes nothing.
            if(pt_tgt_code > -1){
                x_pt[pt_tgt_code] = x_ms;
                y_pt[pt_tgt_code] = y_ms;
            }
        }

        public virtual void tgt_xy_check(ref int tgt_code) {
            if(xy_set_flg == false) return;

            // A point is hit when the cursor lies in the inclusive rectangle x ± pt_tgt_rg_x, y ±
            // pt_tgt_rg_y; e.g. a point at (50, 30) with both ranges 3 is hit for x 47..53 and y
            // 27..33. Overlapping hits resolve to the highest index, since later matches overwrite
            // earlier ones.
            tgt_code = -1;
            for(int ptr=0; x_pt.Length > ptr;ptr++){
                if((x_pt[ptr] - pt_tgt_rg_x <= x_ms) && (x_pt[ptr] + pt_tgt_rg_x >= x_ms) && (y_pt[ptr] - pt_tgt_rg_y <= y_ms) && (y_pt[ptr] + pt_tgt_rg_y >= y_ms)) {
                    tgt_code = ptr;
                }
            }
        }

        public bool ms_rimit_set(int in_x, int in_y){
            x_ms = in_x;
            y_ms = in_y;

            if((in_x >= x_ms_rmt_min) && (in_x <= x_ms_rmt_max) && (in_y >= y_ms_rmt_min) && (in_y <= y_ms_rmt_max)) return true;

            // Outside the limits each axis is clamped on its own, e.g. with x limits 0..192, x =
            // -5 stores 0 while an in-range y is kept.
            if(in_x < x_ms_rmt_min) x_ms = x_ms_rmt_min;
            if(in_y < y_ms_rmt_min) y_ms = y_ms_rmt_min;
            if(in_x > x_ms_rmt_max) x_ms = x_ms_rmt_max;
            if(in_y > y_ms_rmt_max) y_ms = y_ms_rmt_max;

            return true;
        }

        public virtual void ary_add(ref int[] ary, int in_code) {
            int[] ary_buf;

            // Grows the array by one through a copy, replacing the caller's reference and putting
            // the new value last, e.g. [4, 7] plus 9 gives [4, 7, 9].
            ary_buf = new int[ary.Length+1];

            ary.CopyTo(ary_buf, 0);

            ary = ary_buf;

            ary[ary.Length-1] = in_code;
        }

        public virtual void ary_del(ref int[] ary, int del_cnt) {
            int  ptr;
            int[] ary_buf;

            // Builds an array one shorter, keeping indexes below del_cnt and shifting the rest
            // down, e.g. [10, 20, 30] with del_cnt 1 gives [10, 30]; del_cnt must index an
            // existing element.
            ary_buf = new int[ary.Length-1];

            for(ptr = 0;ptr < ary.Length-1;ptr++){
                if(ptr < del_cnt){
                    ary_buf[ptr] = ary[ptr];
                }else{
                    ary_buf[ptr] = ary[ptr+1];
                }
            }
            ary = ary_buf;
        }

        /// <summary>
        /// Subclass hooks, empty here, called from event_define_photo, event_dsp_photo and after
        /// the default press, reverse press and drag handling.
        /// </summary>
        public virtual void event_define_photo_dsp() {
        }

        public virtual void event_dsp_photo_dsp() {
        }

        public virtual void event_mouse_down_photo_dsp() {
        }

        public virtual void event_mouse_down_rev_photo_dsp() {
        }

        public virtual void event_mouse_drg_photo_dsp() {
        }
    }

    public class photo_dsp_grph : photo_dsp{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Graph extent in graph units (w_gh, h_gh), pixel position of the graph origin (x_gh,
        /// y_gh) and pixels per graph unit (w_cnv, h_cnv); they must be set before or inside
        /// event_define_photo_dsp_grph, because the mouse limits are computed after that hook.
        /// </summary>
        public double w_gh;
        public double h_gh;
        public double x_gh;
        public double y_gh;
        public double w_cnv;
        public double h_cnv;

        //マウスｶｰｿﾙﾎﾟｲﾝﾀｰ制御
        //---------------------------------
        public double x_ms_g;
        public double y_ms_g;

        public photo_dsp_grph() {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public override void event_define_photo_dsp() {
            // Limits sit one graph unit inside the frame; e.g. with x_gh 10, y_gh 110, w_cnv 2,
            // h_cnv 1 and a 100 by 100 graph, the pixel limits become x 12..208 and y 11..109,
            // replacing the picture-wide ones.
            dsp_rgb_box(0, 6, 0, 0, w_gh, h_gh, 0);
            event_define_photo_dsp_grph();
            grph_xy_cvt(1, h_gh-1, ref x_ms_rmt_min, ref y_ms_rmt_min);
            grph_xy_cvt(w_gh-1, 1, ref x_ms_rmt_max, ref y_ms_rmt_max);
        }

        public override void event_dsp_photo_dsp(){
            // Converts the raw pixel cursor, then redraws the frame on the freshly cleared bitmap
            // before the subclass draws over it.
            x_ms_g = xg_cvt(x_ms);
            y_ms_g = yg_cvt(y_ms);

            dsp_rgb_box(0, 6, 0, 0, w_gh, h_gh, 0);
            grph_rimit_cvt(ref x_ms_g, ref y_ms_g);
            event_dsp_photo_dsp_grph();
        }

        protected void dsp_tgt_line(string ctt, int color_code, double tgt_cnt){
            // Vertical line over the full graph height at x = tgt_cnt, with dsp_tgt_line_w as the
            // horizontal counterpart; in every helper here except dsp_string, a caption of "-"
            // draws no text.
            dsp_rgb_line(color_code, tgt_cnt, 0, tgt_cnt, h_gh, ctt);
        }

        protected void dsp_tgt_line_w(string ctt, int color_code, double tgt_cnt){
            dsp_rgb_line(color_code, 0, tgt_cnt, w_gh, tgt_cnt, ctt);
        }

        protected void dsp_tgt_box(int ctr_code, string ctt, int color_code, double tgt_x, double tgt_y, double wh) {
            // Draws the chosen shape centred on (tgt_x, tgt_y), wh graph units wide and high, with
            // any caption starting wh units right of and below the centre.
            dsp_rgb_box(ctr_code, color_code, tgt_x, tgt_y, wh, wh, 1);

            if(ctt != "-"){
                dsp_string(Brush_RGB, tgt_x+wh, tgt_y-wh, ctt);
            }
        }

        protected void dsp_tgt_point(string ctt, int color_code, double tgt_cnt, int wh) {
            // A triangle whose apex touches the frame's top edge at tgt_cnt and whose base lies wh
            // units above it, so it points down at that x.
            Point[] pt ={new Point(gx_cvt(tgt_cnt), gy_cvt(h_gh)),
                            new Point(gx_cvt(tgt_cnt-wh), gy_cvt(h_gh+wh)),
                            new Point(gx_cvt(tgt_cnt+wh), gy_cvt(h_gh+wh))};

            graph.DrawPolygon(clr_code_cvt(color_code), pt);

            if(ctt != "-"){
                dsp_string(Brush_RGB, tgt_cnt+wh, h_gh+wh, ctt);
            }
        }

        protected void dsp_rgb_line(int color_code, double in_x_fr, double in_y_fr, double in_x_to, double in_y_to, string ctt) {
            int x_fr=0;
            int y_fr=0;
            int x_to=0;
            int y_to=0;

            Pen pen = clr_code_cvt(color_code);

            grph_xy_cvt(in_x_fr, in_y_fr, ref x_fr, ref  y_fr);

            grph_xy_cvt(in_x_to, in_y_to, ref x_to, ref  y_to);

            graph.DrawLine(pen, x_fr, y_fr, x_to, y_to);

            if(ctt != "-"){
                dsp_string(Brush_RGB, in_x_fr-5, in_y_fr-5, ctt);
            }
        }

        protected void dsp_rgb_box(int ctr_code, int color_code, double in_x_fr, double in_y_fr, double in_w, double in_h, int mode) {
            int x=0;
            int y=0;
            int w=0;
            int h=0;

            Pen pen = clr_code_cvt(color_code);

            // Mode 1 treats the point as the centre, otherwise as the bottom-left corner; since
            // pixel y grows downward, the converted y is the bottom edge and the top is y - h.
            // E.g. centre (50, 50), size 4, x_gh 10, y_gh 110, both scales 2: corner (48, 48)
            // becomes pixel (106, 14), w and h are 8, and the rectangle spans y 6..14.
            if(mode == 1){
                in_x_fr -= in_w / 2;
                in_y_fr -= in_h / 2;
            }

            grph_xy_cvt(in_x_fr, in_y_fr, ref x, ref y);
            w = gw_cvt(in_w);
            h = gh_cvt(in_h);

            // Code 0 draws a rectangle, 1 an ellipse and 2 an upward triangle, each filled silver
            // and outlined with the chosen pen; other codes draw nothing.
            switch(ctr_code)
            {
                case 0:
                    graph.FillRectangle(Brush_BK, x, y-h, w, h);
                    graph.DrawRectangle(pen, x, y-h, w, h);
                break;
                case 1:
                    graph.FillEllipse(Brush_BK, x, y-h, w, h);
                    graph.DrawEllipse(pen, x, y-h, w, h);
                break;
                case 2:
                    Point[] pt ={new Point(x+w/2, y-h),
                                    new Point(x, y),
                                    new Point(x+w, y)};
                    graph.FillPolygon(Brush_BK, pt,System.Drawing.Drawing2D.FillMode.Winding);
                    graph.DrawPolygon(pen, pt);
                break;
            }
        }

        protected void dsp_rgb_line_fill(int color_code, double in_x_fr, double in_y_fr, double in_w, double in_h, string ctt) {
            int x=0;
            int y=0;
            int w=0;
            int h=0;

            grph_xy_cvt(in_x_fr, in_y_fr, ref x, ref y);
            w = gw_cvt(in_w);
            h = gh_cvt(in_h);

            // Codes 1 to 4 fill red, green, blue or black; any other code fills nothing, though a
            // caption is still drawn.
            switch(color_code) {
                case 1:
                    graph.FillRectangle(Brush_R, x, y-h, w, h);
                    break;
                case 2:
                    graph.FillRectangle(Brush_G, x, y-h, w, h);
                    break;
                case 3:
                    graph.FillRectangle(Brush_B, x, y-h, w, h);
                    break;
                case 4:
                    graph.FillRectangle(Brush_RGB, x, y-h, w, h);
                    break;
            }

            if(ctt != "-"){
                dsp_string(Brush_RGB, in_x_fr, in_y_fr-5, ctt);
            }
        }

        protected void dsp_string(SolidBrush Brush, double in_x_fr, double in_y_fr, string ctt) {
            int x=0;
            int y=0;

            grph_xy_cvt(in_x_fr, in_y_fr, ref x, ref y);

            graph.DrawString(ctt, def_Font, Brush, x, y);
        }

        protected Pen clr_code_cvt(int color_code){
            // Unknown codes fall back to pen_tgt, the same as code 5; the pens returned are the
            // shared fields released in photo.Dispose, so callers must not dispose them.
            Pen pen = pen_tgt;

            switch(color_code)
            {
                case 1 :
                    pen = pen_R;
                    break;
                case 2 :
                    pen = pen_G;
                    break;
                case 3 :
                    pen = pen_B;
                    break;
                case 4 :
                    pen = pen_RGB;
                    break;
                case 5 :
                    pen = pen_tgt;
                    break;
                case 6 :
                    pen = pen_bd;
                    break;
                case 7 :
                    pen = pen_R_BK;
                    break;
                case 8 :
                    pen = pen_G_BK;
                    break;
                case 9 :
                    pen = pen_B_BK;
                    break;
                case 10 :
                    pen = pen_RGB_BK;
                    break;
            }
            return pen;
        }

        protected void xy_grph_cvt(int x, int y, ref int x_cvt, ref int y_cvt) {
            x_cvt = (int)xg_cvt(x);
            y_cvt = (int)yg_cvt(y);
        }

        protected void grph_xy_cvt(double x, double y, ref int x_cvt, ref int y_cvt) {
            x_cvt = gx_cvt(x);
            y_cvt = gy_cvt(y);
        }

        /// <summary>
        /// xg_cvt and yg_cvt turn pixels into graph units, undoing gx_cvt and gy_cvt, with y
        /// negated so graph y grows upward; e.g. x_gh 10 and w_cnv 2 map pixel 111 to 50.5, and
        /// graph 50 back to pixel 110.
        /// </summary>
        protected double xg_cvt(int x){
            return(-x_gh + (double)x) / w_cnv;
        }

        protected double yg_cvt(int y){
            return(y_gh - (double)y) / h_cnv;
        }

        protected int gx_cvt(double x){
            return (int)(x_gh + x * w_cnv);
        }

        protected int gy_cvt(double y){
            return (int)(y_gh - y * h_cnv);
        }

        protected int gw_cvt(double w){
            return (int)(w * w_cnv);
        }

        protected int gh_cvt(double h){
            return (int)(h * h_cnv);
        }

        public void grph_rimit_cvt(ref double gr_x, ref double gr_y){
            if(gr_x < 0) gr_x = 0;
            if(gr_y < 0) gr_y = 0;
            if(gr_x > w_gh) gr_x = w_gh;
            if(gr_y > h_gh) gr_y = h_gh;
        }

        public virtual void event_define_photo_dsp_grph() {
        }

        public virtual void event_dsp_photo_dsp_grph() {
        }
    }

    public class photo_dsp_grph_bar : photo_dsp_grph{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// pt_def holds each marker's starting x in graph units, pt_now gets its current x at each
        /// redraw and pt_name its caption; the define hook must fill them, with pt_now and pt_name
        /// at least as long as pt_def.
        /// </summary>
        public int[] pt_def;
        public int[] pt_now;
        public string[] pt_name;

        public photo_dsp_grph_bar() {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
        private void InitializeComponent() {
            // 
            // picture
            // 
            this.picture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(456, 40);
            // 
            // photo_dsp_grph_bar
            // 
            this.Name = "photo_dsp_grph_ctr_line_bar";
            this.Size = new System.Drawing.Size(464, 48);

        }
        #endregion

        /// <summary>
        /// A press only selects a marker: markers are never added here, and the reverse press below
        /// removes none.
        /// </summary>
        public override void mouse_down_photo_dsp() {
            tgt_xy_check(ref pt_tgt_code);
        }

        public override void mouse_down_rev_photo_dsp() {
        }

        public override void event_define_photo_dsp_grph() {
            // The hook runs first so that pt_def is set before the marker pixel positions are
            // built from it, each on the graph's vertical middle.
            event_define_photo_dsp_grph_bar();

            x_pt = new int[pt_def.Length];
            y_pt = new int[pt_def.Length];

            for(int ptr=0;pt_def.Length>ptr;ptr++){
                x_pt[ptr] = gx_cvt(pt_def[ptr]);
                y_pt[ptr] = gy_cvt(h_gh/2);
            }
        }

        public override void event_dsp_photo_dsp_grph(){
            dsp_rgb_line(6, 0, h_gh/2, w_gh, h_gh/2, "-");

            event_dsp_photo_dsp_grph_bar();
            line_dsp();
        }

        public void line_dsp() {
            int c = 0;
            string ctt = " ";

            dsp_rgb_line(6, 0, h_gh/2, w_gh, h_gh/2, "-");

            for(int ptr=0;pt_def.Length>ptr;ptr++){
                if(pt_tgt_code == ptr){
                    c = 5;
                }else{
                    c = 4;
                }
                // Snaps each marker back to the middle line, so a drag changes only x.
                y_pt[ptr] = gy_cvt(h_gh/2);

                ctt = pt_name[ptr];

                // Stores the marker's x in graph units, truncated toward zero, e.g. pixel 111 with
                // x_gh 10 and w_cnv 2 gives 50.
                pt_now[ptr] = (int)xg_cvt(x_pt[ptr]);

                dsp_tgt_box(2, ctt, c, xg_cvt(x_pt[ptr]), yg_cvt(y_pt[ptr]), pt_tgt_rg_x);
            }
        }

        public virtual void event_define_photo_dsp_grph_bar() {
        }

        public virtual void event_dsp_photo_dsp_grph_bar() {
        }
    }

    public class photo_dsp_grph_line : photo_dsp_grph{
        private System.ComponentModel.IContainer components;

        public clr_dt[] tgt_clr;
        public int[] tgt_line;

        public int dsp_cnt;//表示対象分析回数
        public int st_cnt;//表示スタート分析回数

        public int grph_under_line;
        public double grph_wait;

        public long cl_list_max;//クオリティチェック用リスト最大
        public long cl_list_min;//クオリティチェック用リスト最小

        public photo_dsp_grph_line() {
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
        private void InitializeComponent() {
            // 
            // picture
            // 
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(272, 144);
            // 
            // photo_dsp_grph_line
            // 
            this.Name = "photo_dsp_grph_line";
            this.Size = new System.Drawing.Size(248, 144);

        }
        #endregion

        protected void dsp_line(int[] grph_line, int color_code){
            double xg1=0;
            double yg1=0;
            double xg2=0;
            double yg2=0;

            // Draws one segment per graph x unit, (int)w_gh in all, reading grph_line from index
            // cl_list_min; each segment starts at the previous end, and the first starts at y 0.
            // E.g. w_gh 3, cl_list_min 10 and values a, b, c at 10..12 give (0,0)-(1,a),
            // (1,a)-(2,b), (2,b)-(3,c).
            for(int ptr=0;(int)w_gh-1>=ptr;ptr++){
                xg1 = ptr;
                yg1 = yg2;
                xg2 = ptr+1;
                yg2 = grph_line[ptr+(int)cl_list_min];

                dsp_rgb_line(color_code, xg1, yg1, xg2, yg2, "-");
            }
        }
    }
}
