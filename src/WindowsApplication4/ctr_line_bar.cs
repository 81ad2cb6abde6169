/*
 * Provides a labelled integer setting that pairs a NumericUpDown with a TrackBar and keeps the two
 * at the same value. A caller sets the range, the default and the caption texts with def_val_set,
 * moves the value with val_set, and restores the default with txtbar_cancel. An edit on either
 * control is copied to the other by the Scroll and ValueChanged handlers, and val_chg_flg keeps
 * the track bar write from being copied back.
 */
namespace WindowsApplication4 {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ctr_line_bar : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.TrackBar trackBar1;
        public System.Windows.Forms.Label label_ctr_name;
        public System.Windows.Forms.Label label_fr_name;
        public System.Windows.Forms.Label label_to_name;

        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.ComponentModel.Container components = null;
        private string rng_name = " ";
        private int def_val;
        /// <summary>
        /// True only while numericUpDown1_ValueChanged writes to trackBar1, so trackBar1_Scroll
        /// skips copying the value back during that write.
        /// </summary>
        private bool val_chg_flg = false;

        public ctr_line_bar()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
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
        private void InitializeComponent()
        {
            this.label_ctr_name = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label_fr_name = new System.Windows.Forms.Label();
            this.label_to_name = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ctr_name
            // 
            this.label_ctr_name.Location = new System.Drawing.Point(8, 0);
            this.label_ctr_name.Name = "label_ctr_name";
            this.label_ctr_name.Size = new System.Drawing.Size(72, 24);
            this.label_ctr_name.TabIndex = 14;
            this.label_ctr_name.Text = "-";
            // 
            // trackBar1
            // 
            this.trackBar1.AutoSize = false;
            this.trackBar1.CausesValidation = false;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(176, 0);
            this.trackBar1.Maximum = 255;
            this.trackBar1.Minimum = -255;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(160, 24);
            this.trackBar1.TabIndex = 13;
            this.trackBar1.TabStop = false;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label_fr_name
            // 
            this.label_fr_name.Location = new System.Drawing.Point(136, 0);
            this.label_fr_name.Name = "label_fr_name";
            this.label_fr_name.Size = new System.Drawing.Size(32, 24);
            this.label_fr_name.TabIndex = 17;
            this.label_fr_name.Text = "-";
            // 
            // label_to_name
            // 
            this.label_to_name.Location = new System.Drawing.Point(344, 0);
            this.label_to_name.Name = "label_to_name";
            this.label_to_name.Size = new System.Drawing.Size(40, 24);
            this.label_to_name.TabIndex = 18;
            this.label_to_name.Text = "-";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(72, 0);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(56, 19);
            this.numericUpDown1.TabIndex = 19;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // ctr_line_bar
            // 
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label_to_name);
            this.Controls.Add(this.label_fr_name);
            this.Controls.Add(this.label_ctr_name);
            this.Controls.Add(this.trackBar1);
            this.Name = "ctr_line_bar";
            this.Size = new System.Drawing.Size(384, 24);
            this.Load += new System.EventHandler(this.ctr_line_bar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public void txtbar_cancel()
        {
            trackBar1.Value        = def_val;
            numericUpDown1.Value = def_val;
        }

        /// <summary>
        /// Both controls get the same range and default, which val_set relies on because it clamps
        /// against trackBar1 alone; a default outside in_min_val..in_max_val makes the Value
        /// assignments throw ArgumentOutOfRangeException.
        /// </summary>
        public void def_val_set(string name, string min_name, string max_name, string in_rng_name, int in_def_val, int in_min_val, int in_max_val)
        {
            def_val = in_def_val;

            trackBar1.Maximum      = in_max_val;
            trackBar1.Minimum      = in_min_val;
            trackBar1.Value        = def_val;
            numericUpDown1.Maximum = in_max_val;
            numericUpDown1.Minimum = in_min_val;
            numericUpDown1.Value = def_val;

            label_ctr_name.Text    = name;
            label_fr_name.Text     = min_name;
            label_to_name.Text     = max_name;

            rng_name           = in_rng_name;
        }

        public void val_set(int in_val)
        {
            // Input outside trackBar1's limits is clamped, e.g. 300 with a range of -255..255
            // becomes 255; otherwise the track bar follows through numericUpDown1_ValueChanged.
            if(in_val > trackBar1.Maximum){
                trackBar1.Value = trackBar1.Maximum;
                in_val = trackBar1.Maximum;
            }
            if(in_val < trackBar1.Minimum){
                trackBar1.Value = trackBar1.Minimum;
                in_val = trackBar1.Minimum;
            }
            numericUpDown1.Value = in_val;
        }

        private void ctr_line_bar_Load(object sender, System.EventArgs e)
        {
            // Takes the track bar's value at load time as the default, which a later def_val_set
            // call replaces.
            def_val = trackBar1.Value;
        }

        private void trackBar1_Scroll(object sender, System.EventArgs e)
        {
            if(val_chg_flg == false) numericUpDown1.Value = trackBar1.Value;
        }

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            val_chg_flg = true;
            trackBar1.Value = (int)numericUpDown1.Value;
            val_chg_flg = false;
        }
    }
}
