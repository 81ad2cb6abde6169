/*
 * Edits a text overlay. A multiline box holds the text, two buttons open font and colour pickers,
 * and a check box toggles anti-aliasing. Each of these edits runs str_dsp. So does each new
 * cut-out point passed to cvt_xy_set while msg.type is "viw" and the window is shown. str_dsp
 * packs the point, colour, font and text into msg, sets msg.type to "set" and calls message_send.
 * event_message_send then hands that msg to ctr_formObject.
 */
using System; 
using System.Windows.Forms; 
using System.Drawing; 
 
namespace WindowsApplication4
{ 
    //文字入力コントロール 
    public class ctr_str : ctr_base_don 
    { 
        // ユーザーインターフェース宣言部 
        public System.Windows.Forms.TextBox TextBox1;
        private Button button4; 
        private Button button5; 
        private CheckBox checkBox1; 
        private System.ComponentModel.IContainer components; 
        /// <summary>
        /// Top-left point for the text. cvt_xy_set stores it and str_dsp sends it as msg.data[0]
        /// and msg.data[1].
        /// </summary>
        public Point tgt_xy; 
 
        #region 初期化部分
        /// <summary> 
        /// コンストラクタ 
        /// </summary> 
        public ctr_str(main_ctr_window main_ctr_window_dt) 
        { 
            // InitializeComponent also positions the inherited button1 to button3, so the base
            // constructor must already have created them.
            InitializeComponent();
            ctr_formObject = main_ctr_window_dt; 
 
            // 送信データの定義 
            msg.define("STR"); 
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
        //ユーザーインターフェース初期化
        #region ユーザーインターフェース初期化
        private void InitializeComponent() 
        { 
            this.TextBox1 = new System.Windows.Forms.TextBox(); 
            this.button4 = new System.Windows.Forms.Button(); 
            this.button5 = new System.Windows.Forms.Button(); 
            this.checkBox1 = new System.Windows.Forms.CheckBox(); 
            this.SuspendLayout(); 
            // 
            // button1 - ﾍﾞｰｽ設定 
            // 
            this.button1.Anchor = ( 
                System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Right); 
            this.button1.Location = new System.Drawing.Point(242, 168); 
            this.button1.Name = "button1"; 
            // 
            // button2 - ﾍﾞｰｽ設定 
            // 
            this.button2.Anchor = ( 
                System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Right); 
            this.button2.Location = new System.Drawing.Point(320, 168); 
            this.button2.Name = "button2"; 
            // 
            // button3 - ﾍﾞｰｽ設定 
            // 
            this.button3.Anchor = ( 
                System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Right); 
            this.button3.Location = new System.Drawing.Point(162, 168); 
            this.button3.Name = "button3"; 
            // 
            // TextBox1 - 今回設定 
            // 
            this.TextBox1.Anchor = ( 
                System.Windows.Forms.AnchorStyles.Top 
                | System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Left 
                | System.Windows.Forms.AnchorStyles.Right); 
            this.TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; 
            this.TextBox1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
            this.TextBox1.ImeMode = System.Windows.Forms.ImeMode.On; 
            this.TextBox1.Location = new System.Drawing.Point(0, 24); 
            this.TextBox1.Multiline = true; 
            this.TextBox1.Name = "TextBox1"; 
            this.TextBox1.Size = new System.Drawing.Size(400, 144); 
            this.TextBox1.TabIndex = 16; 
            this.TextBox1.Text = ""; 
            this.TextBox1.TextChanged += new System.EventHandler(this.TextBox1_TextChanged); 
            // 
            // button4 - 今回設定 
            // 
            this.button4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right); 
            this.button4.Location = new System.Drawing.Point(248, 0); 
            this.button4.Name = "button4"; 
            this.button4.Size = new System.Drawing.Size(72, 23); 
            this.button4.TabIndex = 17; 
            this.button4.Text = "ＦＯＮＴ"; 
            this.button4.Click += new System.EventHandler(this.button4_Click); 
            // 
            // button5 - 今回設定 
            // 
            this.button5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right); 
            this.button5.Location = new System.Drawing.Point(322, 0); 
            this.button5.Name = "button5"; 
            this.button5.Size = new System.Drawing.Size(72, 23); 
            this.button5.TabIndex = 18; 
            this.button5.Text = "ＣＯＬＯＲ"; 
            this.button5.Click += new System.EventHandler(this.button5_Click); 
            // 
            // checkBox1 - 今回設定 
            // 
            this.checkBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right); 
            this.checkBox1.Location = new System.Drawing.Point(144, 8); 
            this.checkBox1.Name = "checkBox1"; 
            this.checkBox1.Size = new System.Drawing.Size(104, 16); 
            this.checkBox1.TabIndex = 19; 
            this.checkBox1.Text = "アンチエイリアス"; 
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged); 
            // 
            // ctr_str - フォーム設定 
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12); 
            this.ClientSize = new System.Drawing.Size(402, 190); 
            this.Controls.Add(this.checkBox1); 
            this.Controls.Add(this.button5); 
            this.Controls.Add(this.button4); 
            this.Controls.Add(this.TextBox1); 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow; 
            this.MinimumSize = new System.Drawing.Size(410, 150); 
            this.Name = "ctr_str"; 
            this.Controls.SetChildIndex(this.TextBox1, 0); 
            this.Controls.SetChildIndex(this.button4, 0); 
            this.Controls.SetChildIndex(this.button1, 0); 
            this.Controls.SetChildIndex(this.button2, 0); 
            this.Controls.SetChildIndex(this.button3, 0); 
            this.Controls.SetChildIndex(this.button5, 0); 
            this.Controls.SetChildIndex(this.checkBox1, 0); 
            this.ResumeLayout(false); 
        } 
        #endregion 
        #endregion 
        #region 対象範囲での共通処理部分 
        //文字切り出し位置情報を受け取る 
        public void cvt_xy_set(Point in_xy) 
        { 
            tgt_xy =in_xy; 
            // After str_dsp has run once, msg.type is "set". Later calls then only store the point
            // until msg.type is "viw" again.
            if ((msg.type == "viw") && (this.Visible == true)) 
            { 
                str_dsp(); 
            } 
        } 
        //プレビュー画像の表示 
        protected void str_dsp() 
        { 
            //データを再定義 
            msg.data[0] = tgt_xy.X; 
            msg.data[1] = tgt_xy.Y; 
            // Only the text length goes into data; the text itself travels in dtst below.
            msg.data[2] = TextBox1.Text.Length; 
            msg.data[3] = TextBox1.ForeColor.R; 
            msg.data[4] = TextBox1.ForeColor.G; 
            msg.data[5] = TextBox1.ForeColor.B; 
            // The cast truncates the point size, so 9.75 is sent as 9.
            msg.data[7] = (int)TextBox1.Font.Size; //フォントサイズ(実際はここのサイズでは表示されないので注意:基本フォントサイズとして見る仕組みだ) 
            // For this enum GetHashCode yields the FontStyle flags as an int; for example, Bold
            // plus Italic gives 3.
            msg.data[8] = TextBox1.Font.Style.GetHashCode(); //フォントスタイル 
            if (checkBox1.Checked == true) 
            { 
                msg.data[9] = 1;
            }else 
            { 
                msg.data[9] = 0; 
            } 
 
            // Empty text is sent as a single space so dtst keeps its name, text, trailing-comma
            // layout. Font "Arial" gives "Arial, ," when empty and "Arial,abc," for the text
            // "abc".
            if (TextBox1.Text == "") 
            { 
                msg.dtst = TextBox1.Font.Name + ", ,"; 
            }else 
            { 
                msg.dtst = TextBox1.Font.Name + "," + TextBox1.Text + ","; 
            } 
             
 
            //画像生成 
            msg.type = "set"; 
            message_send(); 
        } 

		protected override void event_def()
		{
			// If the box held text, Clear raises TextChanged, which calls str_dsp with the now
			// empty text.
			TextBox1.Clear();
		}
        #endregion 
 
        #region 各コントロールイベントの処理 
 
        // 文字列表示変更 
        private void TextBox1_TextChanged(object sender, EventArgs e)
        { 
            str_dsp(); 
        } 
        // アンチエイリアスコンボ変更 
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        { 
            str_dsp(); 
        } 
        #endregion 
 
        #region 変更要請処理共通部分 
        /// <summary> 
        /// 共通イベント関数   
        /// 終了前に変更依頼を行います。 
        /// </summary> 
        protected override void event_message_send()
        { 
            // Passes msg, as last filled by str_dsp, to the main window.
            ctr_formObject.msg_data_set = msg; 
        } 
 
        #endregion 
 
        private void button4_Click(object sender, EventArgs e)//フォントの選択 
        { 
            FontDialog Dlg = new FontDialog(); 
            Dlg.Font = TextBox1.Font; 
            Dlg.Color = TextBox1.ForeColor; 
            // Selectable sizes are limited to 5 to 200 points.
            Dlg.MaxSize = 200; 
            Dlg.MinSize = 5; 
            Dlg.FontMustExist = true; 
            Dlg.AllowVerticalFonts = false; 
            Dlg.ShowColor = true; 
            Dlg.ShowEffects = false; 
            Dlg.FixedPitchOnly = false; 
            Dlg.AllowVectorFonts = false; 
            // Any result except Cancel applies the choice, and the colour picked in this dialog
            // also replaces the text colour.
            if (Dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) 
            { 
                TextBox1.Font = Dlg.Font; 
                TextBox1.ForeColor = Dlg.Color; 
                //フォント選択されたらtextboxの高さを＋した高さにしておこ 
                this.Height = TextBox1.Height + button2.Height + 80; 
                str_dsp(); 
            } 
        } 
 
        private void button5_Click(object sender, EventArgs e) 
        { 
            ColorDialog Dlg = new ColorDialog(); 
            Dlg.AllowFullOpen = true; 
            Dlg.SolidColorOnly = false; 
            // Only OK applies the colour here, unlike the font dialog, which accepts any result
            // but Cancel.
            if (Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            { 
                TextBox1.ForeColor = Dlg.Color; 
                str_dsp(); 
            } 
        } 
    } 
} 
