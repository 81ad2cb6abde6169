/*
 * Provides a color-balance panel that shifts a master bitmap by a per-channel RGB offset, with
 * previews of one more step in each direction. Clicks on the six ring previews add a scaled
 * pattern to one accumulator, clicks on the brighter and darker previews add to a second, and the
 * two center boxes clear them. The sum of both accumulators is applied to a fresh clone of the
 * master, and then every preview is redrawn from that result. The slider value scales both the
 * previews and each click's step. bmp_dt_set must supply the image before ptn_set or any click
 * runs, since they read rct and the master.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Imaging = System.Drawing.Imaging;


namespace WindowsApplication4
{
    /// <summary>
    /// Derives from ctr_base_pre, which supplies msg, ctr_formObject, msk_flg, the three buttons
    /// and pre_don, and calls the event hooks overridden here.
    /// </summary>
    public class ctr_bre : ctr_base_pre
    {
        private ctr_line_bar ctr_line_bar1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private PictureBox pictureBox_mns;
        private PictureBox pictureBox_prs;
        private PictureBox pictureBox_mst;
        private PictureBox pictureBox_000;
        private PictureBox pictureBox_11;
        private PictureBox pictureBox_00;
        private PictureBox pictureBox_10;
        private PictureBox pictureBox_12;
        private PictureBox pictureBox_02;
        private PictureBox pictureBox_01;
        private CheckBox checkBox_msk;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Total offset applied to the working image: the per-channel sum of cvt_clr_h and
        /// cvt_clr_i, rebuilt by cvt_set.
        /// </summary>
        protected clr cvt_clr;
        /// <summary>
        /// Offset built up by the six ring previews and zeroed by pictureBox_000 or event_def.
        /// </summary>
        protected clr cvt_clr_h;
        /// <summary>
        /// Offset built up by pictureBox_prs and pictureBox_mns and zeroed by pictureBox_mst or
        /// event_def.
        /// </summary>
        protected clr cvt_clr_i;
        /// <summary>
        /// Whole-image rectangle of the master, set in bmp_dt_set; every clone and LockBits call
        /// uses it, so all working bitmaps must share the master's size.
        /// </summary>
        protected Rectangle rct;
        /// <summary>
        /// Unshifted source image; each click rebuilds the working image from it.
        /// </summary>
        protected Bitmap tgt_bmp_snl_mst;
        protected Bitmap tgt_bmp_snl_mst_h;
        protected Bitmap tgt_bmp_snl_mst_i;
        /// <summary>
        /// Working image, the master with cvt_clr applied; both center boxes show it and every
        /// preview starts from it.
        /// </summary>
        protected Bitmap tgt_bmp_snl;
        protected Bitmap tgt_bmp_snl_prs;
        protected Bitmap tgt_bmp_snl_mns;
        /// <summary>
        /// Preview bitmaps, one per entry of cvt_clr_ptn at the same index; ptn_set replaces them
        /// on each call.
        /// </summary>
        protected Bitmap[,] bmp_snl_ptn = new Bitmap[2, 3];

        /// <summary>
        /// Unit step per channel for each ring preview; index [0,x] feeds pictureBox_0x and [1,x]
        /// feeds pictureBox_1x, always multiplied by the slider value before use.
        /// </summary>
        protected clr[,] cvt_clr_ptn = new clr[2, 3];
        protected clr cvt_clr_ptn_prs;
        protected clr cvt_clr_ptn_mns;

        public ctr_bre(main_ctr_window main_ctr_window_dt)
        {
            this.InitializeComponent();
            this.ctr_formObject = main_ctr_window_dt;
            this.msg.define("BRE");
            // Moving the slider only rescales the previews; offsets already accumulated keep the
            // step sizes they were added with.
            this.ctr_line_bar1.trackBar1.Scroll += new EventHandler(this.ctr_chg);
            this.ctr_line_bar1.def_val_set("変化率", "-", "+", "", 1, 1, 50);
            // Example: [1,1] is (2,-1,-1), so at slider value 3 one click adds 6 to red and takes
            // 3 from green and blue.
            this.cvt_clr_ptn[0, 0].R = -1;
            this.cvt_clr_ptn[0, 0].G = 2;
            this.cvt_clr_ptn[0, 0].B = -1;
            this.cvt_clr_ptn[0, 1].R = -1;
            this.cvt_clr_ptn[0, 1].G = 1;
            this.cvt_clr_ptn[0, 1].B = 1;
            this.cvt_clr_ptn[0, 2].R = -1;
            this.cvt_clr_ptn[0, 2].G = -1;
            this.cvt_clr_ptn[0, 2].B = 2;
            this.cvt_clr_ptn[1, 0].R = 1;
            this.cvt_clr_ptn[1, 0].G = 1;
            this.cvt_clr_ptn[1, 0].B = -1;
            this.cvt_clr_ptn[1, 1].R = 2;
            this.cvt_clr_ptn[1, 1].G = -1;
            this.cvt_clr_ptn[1, 1].B = -1;
            this.cvt_clr_ptn[1, 2].R = 1;
            this.cvt_clr_ptn[1, 2].G = -1;
            this.cvt_clr_ptn[1, 2].B = 1;
            this.cvt_clr_ptn_prs.R = 1;
            this.cvt_clr_ptn_prs.G = 1;
            this.cvt_clr_ptn_prs.B = 1;
            this.cvt_clr_ptn_mns.R = -1;
            this.cvt_clr_ptn_mns.G = -1;
            this.cvt_clr_ptn_mns.B = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both click handlers tell boxes apart by Name, so a box whose Name matches no case only
        /// rebuilds the image without changing any offset.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_11 = new PictureBox();
            this.pictureBox_00 = new PictureBox();
            this.pictureBox_10 = new PictureBox();
            this.pictureBox_12 = new PictureBox();
            this.pictureBox_02 = new PictureBox();
            this.pictureBox_01 = new PictureBox();
            this.pictureBox_mns = new PictureBox();
            this.pictureBox_prs = new PictureBox();
            this.pictureBox_mst = new PictureBox();
            this.pictureBox_000 = new PictureBox();
            this.ctr_line_bar1 = new ctr_line_bar();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.checkBox_msk = new CheckBox();
            base.SuspendLayout();
            this.button1.Location = new Point(0x138, 440);
            this.button1.Name = "button1";
            this.button2.Location = new Point(0x188, 440);
            this.button2.Name = "button2";
            this.button3.Location = new Point(0xe8, 440);
            this.button3.Name = "button3";
            this.pictureBox_11.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_11.Location = new Point(0xe8, 0x88);
            this.pictureBox_11.Name = "pictureBox_11";
            this.pictureBox_11.Size = new Size(100, 100);
            this.pictureBox_11.TabIndex = 0x10;
            this.pictureBox_11.TabStop = false;
            this.pictureBox_11.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_00.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_00.Location = new Point(0x48, 8);
            this.pictureBox_00.Name = "pictureBox_00";
            this.pictureBox_00.Size = new Size(100, 100);
            this.pictureBox_00.TabIndex = 0x11;
            this.pictureBox_00.TabStop = false;
            this.pictureBox_00.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_10.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_10.Location = new Point(0xb8, 8);
            this.pictureBox_10.Name = "pictureBox_10";
            this.pictureBox_10.Size = new Size(100, 100);
            this.pictureBox_10.TabIndex = 0x12;
            this.pictureBox_10.TabStop = false;
            this.pictureBox_10.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_12.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_12.Location = new Point(0xb8, 0x108);
            this.pictureBox_12.Name = "pictureBox_12";
            this.pictureBox_12.Size = new Size(100, 100);
            this.pictureBox_12.TabIndex = 0x16;
            this.pictureBox_12.TabStop = false;
            this.pictureBox_12.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_02.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_02.Location = new Point(0x48, 0x108);
            this.pictureBox_02.Name = "pictureBox_02";
            this.pictureBox_02.Size = new Size(100, 100);
            this.pictureBox_02.TabIndex = 0x17;
            this.pictureBox_02.TabStop = false;
            this.pictureBox_02.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_01.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_01.Location = new Point(8, 0x88);
            this.pictureBox_01.Name = "pictureBox_01";
            this.pictureBox_01.Size = new Size(100, 100);
            this.pictureBox_01.TabIndex = 0x18;
            this.pictureBox_01.TabStop = false;
            this.pictureBox_01.Click += new EventHandler(this.pictureBox_00_Click);
            this.pictureBox_mns.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_mns.Location = new Point(0x168, 0x108);
            this.pictureBox_mns.Name = "pictureBox_mns";
            this.pictureBox_mns.Size = new Size(100, 100);
            this.pictureBox_mns.TabIndex = 0x1b;
            this.pictureBox_mns.TabStop = false;
            this.pictureBox_mns.Click += new EventHandler(this.pictureBox_mst_Click);
            this.pictureBox_prs.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_prs.Location = new Point(0x168, 8);
            this.pictureBox_prs.Name = "pictureBox_prs";
            this.pictureBox_prs.Size = new Size(100, 100);
            this.pictureBox_prs.TabIndex = 0x1a;
            this.pictureBox_prs.TabStop = false;
            this.pictureBox_prs.Click += new EventHandler(this.pictureBox_mst_Click);
            this.pictureBox_mst.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_mst.Location = new Point(0x168, 0x88);
            this.pictureBox_mst.Name = "pictureBox_mst";
            this.pictureBox_mst.Size = new Size(100, 100);
            this.pictureBox_mst.TabIndex = 0x19;
            this.pictureBox_mst.TabStop = false;
            this.pictureBox_mst.Click += new EventHandler(this.pictureBox_mst_Click);
            this.pictureBox_000.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_000.Location = new Point(120, 0x88);
            this.pictureBox_000.Name = "pictureBox_000";
            this.pictureBox_000.Size = new Size(100, 100);
            this.pictureBox_000.TabIndex = 0x1c;
            this.pictureBox_000.TabStop = false;
            this.pictureBox_000.Click += new EventHandler(this.pictureBox_00_Click);
            this.ctr_line_bar1.Location = new Point(80, 400);
            this.ctr_line_bar1.Name = "ctr_line_bar1";
            this.ctr_line_bar1.Size = new Size(0x180, 0x18);
            this.ctr_line_bar1.TabIndex = 0x1d;
            this.label1.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label1.Location = new Point(0x48, 0x70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 0x10);
            this.label1.TabIndex = 30;
            this.label1.Text = "グリ－ン";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label2.Location = new Point(0xb8, 0x70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 0x10);
            this.label2.TabIndex = 0x1f;
            this.label2.Text = "イエロ－";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label3.Location = new Point(8, 240);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 0x10);
            this.label3.TabIndex = 0x20;
            this.label3.Text = "シアン";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label4.Location = new Point(120, 0xf0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 0x10);
            this.label4.TabIndex = 0x21;
            this.label4.Text = "マスタ";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label5.Location = new Point(0xe8, 240);
            this.label5.Name = "label5";
            this.label5.Size = new Size(100, 0x10);
            this.label5.TabIndex = 0x22;
            this.label5.Text = "レッド";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label6.Location = new Point(0x48, 0x170);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 0x10);
            this.label6.TabIndex = 0x23;
            this.label6.Text = "ブル－";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label7.Location = new Point(0xb8, 0x170);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 0x10);
            this.label7.TabIndex = 0x24;
            this.label7.Text = "マゼンダ";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label8.Location = new Point(360, 0x70);
            this.label8.Name = "label8";
            this.label8.Size = new Size(100, 0x10);
            this.label8.TabIndex = 0x25;
            this.label8.Text = "明るく";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.label9.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label9.Location = new Point(360, 0xf0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(100, 0x10);
            this.label9.TabIndex = 0x26;
            this.label9.Text = "マスタ";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            this.label10.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label10.Location = new Point(360, 0x170);
            this.label10.Name = "label10";
            this.label10.Size = new Size(100, 0x10);
            this.label10.TabIndex = 0x27;
            this.label10.Text = "暗く";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_msk.Location = new Point(0x10, 440);
            this.checkBox_msk.Name = "checkBox_msk";
            this.checkBox_msk.Size = new Size(0x38, 0x18);
            this.checkBox_msk.TabIndex = 40;
            this.checkBox_msk.Text = "マスク";
            this.checkBox_msk.Visible = false;
            this.checkBox_msk.CheckedChanged += new EventHandler(this.checkBox_msk_CheckedChanged);
            base.AutoScaleBaseSize = new Size(5, 12);
            this.ClientSize = new Size(0x1da, 0x1db);
            base.Controls.Add(this.checkBox_msk);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.ctr_line_bar1);
            base.Controls.Add(this.pictureBox_000);
            base.Controls.Add(this.pictureBox_mns);
            base.Controls.Add(this.pictureBox_prs);
            base.Controls.Add(this.pictureBox_mst);
            base.Controls.Add(this.pictureBox_01);
            base.Controls.Add(this.pictureBox_02);
            base.Controls.Add(this.pictureBox_12);
            base.Controls.Add(this.pictureBox_10);
            base.Controls.Add(this.pictureBox_00);
            base.Controls.Add(this.pictureBox_11);
            base.Name = "ctr_bre";
            base.Controls.SetChildIndex(this.pictureBox_11, 0);
            base.Controls.SetChildIndex(this.button1, 0);
            base.Controls.SetChildIndex(this.button2, 0);
            base.Controls.SetChildIndex(this.button3, 0);
            base.Controls.SetChildIndex(this.pictureBox_00, 0);
            base.Controls.SetChildIndex(this.pictureBox_10, 0);
            base.Controls.SetChildIndex(this.pictureBox_12, 0);
            base.Controls.SetChildIndex(this.pictureBox_02, 0);
            base.Controls.SetChildIndex(this.pictureBox_01, 0);
            base.Controls.SetChildIndex(this.pictureBox_mst, 0);
            base.Controls.SetChildIndex(this.pictureBox_prs, 0);
            base.Controls.SetChildIndex(this.pictureBox_mns, 0);
            base.Controls.SetChildIndex(this.pictureBox_000, 0);
            base.Controls.SetChildIndex(this.ctr_line_bar1, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.label5, 0);
            base.Controls.SetChildIndex(this.label6, 0);
            base.Controls.SetChildIndex(this.label7, 0);
            base.Controls.SetChildIndex(this.label8, 0);
            base.Controls.SetChildIndex(this.label9, 0);
            base.Controls.SetChildIndex(this.label10, 0);
            base.Controls.SetChildIndex(this.checkBox_msk, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Both fields get the same bitmap object; ptn_set only reads it, and it is replaced by a
        /// clone on a later click or event_def, so the master stays untouched. Previews are built
        /// here only in "pre" mode on a visible panel.
        /// </summary>
        public void bmp_dt_set(Bitmap in_bmp_snl)
        {
            this.tgt_bmp_snl = in_bmp_snl;
            this.tgt_bmp_snl_mst = in_bmp_snl;
            this.rct = new Rectangle(0, 0, this.tgt_bmp_snl_mst.Width, this.tgt_bmp_snl_mst.Height);
            if ((this.msg.type == "pre") && base.Visible)
            {
                this.ptn_set();
            }
        }

        /// <summary>
        /// Publishes the total offset in data[0..2] as red, green, blue and the mask checkbox as 1
        /// or 0 in data[3]; cvt_set must have run after the last accumulator change.
        /// </summary>
        protected override void event_pre_don()
        {
			this.msg.data[0] = this.cvt_clr.R;
            this.msg.data[1] = this.cvt_clr.G;
            this.msg.data[2] = this.cvt_clr.B;
            if (this.checkBox_msk.Checked)
            {
                this.msg.data[3] = 1;
            }
            else
            {
                this.msg.data[3] = 0;
            }
        }

        protected override void event_win_open()
        {
            this.ptn_set();
        }

        /// <summary>
        /// Resets to no shift: both accumulators are zeroed, the total becomes zero, and the
        /// working image becomes a plain clone of the master before the previews are redrawn.
        /// </summary>
        protected override void event_def()
        {
            this.cvt_clr_h.R = 0;
            this.cvt_clr_h.G = 0;
            this.cvt_clr_h.B = 0;
            this.cvt_clr_i.R = 0;
            this.cvt_clr_i.G = 0;
            this.cvt_clr_i.B = 0;
            this.cvt_set();
            this.tgt_bmp_snl = this.tgt_bmp_snl_mst.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
            this.ptn_set();
            this.checkBox_msk.Enabled = this.msk_flg;
            this.checkBox_msk.Checked = false;
        }

        /// <summary>
        /// Hands the message that event_pre_don filled to the owning window.
        /// </summary>
        protected override void event_message_send()
        {
            this.ctr_formObject.msg_data_set = this.msg;
        }

        public void ctr_chg(object sender, EventArgs e)
        {
            this.ptn_set();
        }

        /// <summary>
        /// Example: with the working image already at +10 red, a slider value of 5 and pattern
        /// (2,-1,-1), that preview shows a further +10 red and -5 green and blue.
        /// </summary>
        public void ptn_set()
        {
            for (int ptn = 0; ptn < 2; ptn++)
            {
                for (int ptn_rgb = 0; ptn_rgb < 3; ptn_rgb++)
                {
                    // Each preview starts from a fresh clone of the current, already shifted
                    // image. It shows the result of one more click at the current slider step, and
                    // the shared image is never changed. The clone of the last call is released.
                    this.bmp_snl_ptn[ptn, ptn_rgb]?.Dispose();
                    this.bmp_snl_ptn[ptn, ptn_rgb] = this.tgt_bmp_snl.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
                    this.cvt_rgb(this.bmp_snl_ptn[ptn, ptn_rgb], this.add_rng(this.cvt_clr_ptn[ptn, ptn_rgb]));
                    if ((ptn == 0) && (ptn_rgb == 0))
                    {
                        this.pictureBox_00.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                    if ((ptn == 0) && (ptn_rgb == 1))
                    {
                        this.pictureBox_01.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                    if ((ptn == 0) && (ptn_rgb == 2))
                    {
                        this.pictureBox_02.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                    if ((ptn == 1) && (ptn_rgb == 0))
                    {
                        this.pictureBox_10.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                    if ((ptn == 1) && (ptn_rgb == 1))
                    {
                        this.pictureBox_11.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                    if ((ptn == 1) && (ptn_rgb == 2))
                    {
                        this.pictureBox_12.Image = this.bmp_snl_ptn[ptn, ptn_rgb];
                    }
                }
            }
            // Both center boxes show the working image object itself, not a copy.
            this.pictureBox_000.Image = this.tgt_bmp_snl;
            // The previous brighter and darker bitmaps are released before new ones are made, like
            // the ring previews.
            this.tgt_bmp_snl_prs?.Dispose();
            this.tgt_bmp_snl_prs = this.tgt_bmp_snl.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
            this.cvt_rgb(this.tgt_bmp_snl_prs, this.add_rng(this.cvt_clr_ptn_prs));
            this.pictureBox_prs.Image = this.tgt_bmp_snl_prs;
            this.tgt_bmp_snl_mns?.Dispose();
            this.tgt_bmp_snl_mns = this.tgt_bmp_snl.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
            this.cvt_rgb(this.tgt_bmp_snl_mns, this.add_rng(this.cvt_clr_ptn_mns));
            this.pictureBox_mns.Image = this.tgt_bmp_snl_mns;
            this.pictureBox_mst.Image = this.tgt_bmp_snl;
        }

        /// <summary>
        /// Adds the offset to every pixel in place through a locked 24-bit buffer. That format
        /// stores each pixel as blue, green, red, so byte 0 takes B and byte 2 takes R. Rows are
        /// reached through stride, which can exceed width*3 because of padding. The inner bound
        /// uses the working image's width, so tgt_bmp must match it.
        /// </summary>
        public unsafe void cvt_rgb(Bitmap tgt_bmp, clr cvt_clr)
        {
            Imaging.BitmapData bmData = tgt_bmp.LockBits(this.rct, Imaging.ImageLockMode.ReadWrite, Imaging.PixelFormat.Format24bppRgb);
            int stride = bmData.Stride;
            IntPtr Scan0 = bmData.Scan0;
            byte* numPtr = (byte*) ((void*) Scan0);
            for (int int_y = 0; int_y < tgt_bmp.Height; int_y++)
            {
                for (int int_x = 0; int_x < (this.tgt_bmp_snl.Width * 3); int_x += 3)
                {
                    byte* numPtr2 = (byte*) (numPtr + ((stride * int_y) + int_x));
                    // Each channel is clamped on its own: 250 + 10 gives 255 and 3 - 5 gives 0.
                    numPtr2[0] = this.RGB_rimit_ctr_pt(numPtr2[0] + cvt_clr.B);
                    numPtr2 = (byte*) (numPtr + (((stride * int_y) + int_x) + 1));
                    numPtr2[0] = this.RGB_rimit_ctr_pt(numPtr2[0] + cvt_clr.G);
                    numPtr2 = (byte*) (numPtr + (((stride * int_y) + int_x) + 2));
                    numPtr2[0] = this.RGB_rimit_ctr_pt(numPtr2[0] + cvt_clr.R);
                }
            }
            tgt_bmp.UnlockBits(bmData);
        }

        /// <summary>
        /// Clamps to 0..255 before the cast; the cast truncates any fraction toward zero.
        /// </summary>
        public byte RGB_rimit_ctr_pt(double in_clr)
        {
            if (in_clr > 255.0)
            {
                in_clr = 255.0;
            }
            if (in_clr < 0.0)
            {
                in_clr = 0.0;
            }
            return (byte) in_clr;
        }

        /// <summary>
        /// A ring box adds its pattern times the slider value to cvt_clr_h; pictureBox_000 clears
        /// cvt_clr_h and leaves cvt_clr_i as it is.
        /// </summary>
        private void pictureBox_00_Click(object sender, EventArgs e)
        {
            string str = ((PictureBox)sender).Name;
            if (str != null)
            {
				switch (str)
                {
                    case "pictureBox_00":
                        this.add_cvt(this.cvt_clr_ptn[0, 0], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_01":
                        this.add_cvt(this.cvt_clr_ptn[0, 1], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_02":
                        this.add_cvt(this.cvt_clr_ptn[0, 2], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_10":
                        this.add_cvt(this.cvt_clr_ptn[1, 0], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_11":
                        this.add_cvt(this.cvt_clr_ptn[1, 1], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_12":
                        this.add_cvt(this.cvt_clr_ptn[1, 2], ref this.cvt_clr_h);
                        break;

                    case "pictureBox_000":
                        this.cvt_clr_h.R = 0;
                        this.cvt_clr_h.G = 0;
                        this.cvt_clr_h.B = 0;
                        break;
                }
            }
            // Rebuilding from the master keeps clamping from compounding: a red channel of 250
            // raised by 10 and then lowered by 10 returns to 250, where shifting the already
            // shifted image would give 245.
            this.tgt_bmp_snl = this.tgt_bmp_snl_mst.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
            this.cvt_set();
            this.cvt_rgb(this.tgt_bmp_snl, this.cvt_clr);
            this.ptn_set();
            // Runs last, once cvt_clr and all previews hold the new state.
            this.pre_don();
        }

        /// <summary>
        /// Same flow as pictureBox_00_Click, but for cvt_clr_i: prs adds the slider value to all
        /// channels, mns subtracts it, and mst clears it.
        /// </summary>
        private void pictureBox_mst_Click(object sender, EventArgs e)
        {
            string str = ((PictureBox)sender).Name;
            if (str != null)
            {
				switch (str)
                {
                    case "pictureBox_prs":
                        this.add_cvt(this.cvt_clr_ptn_prs, ref this.cvt_clr_i);
                        break;

                    case "pictureBox_mns":
                        this.add_cvt(this.cvt_clr_ptn_mns, ref this.cvt_clr_i);
                        break;

                    case "pictureBox_mst":
                        this.cvt_clr_i.R = 0;
                        this.cvt_clr_i.G = 0;
                        this.cvt_clr_i.B = 0;
                        break;
                }
            }
            this.tgt_bmp_snl = this.tgt_bmp_snl_mst.Clone(this.rct, Imaging.PixelFormat.Format24bppRgb);
            this.cvt_set();
            this.cvt_rgb(this.tgt_bmp_snl, this.cvt_clr);
            this.ptn_set();
            this.pre_don();
        }

        /// <summary>
        /// clr is passed by value, so the table entry keeps its unit step while the scaled copy is
        /// returned.
        /// </summary>
        private clr add_rng(clr in_clr)
        {
            int rng = this.ctr_line_bar1.trackBar1.Value;
            in_clr.R *= rng;
            in_clr.G *= rng;
            in_clr.B *= rng;
            return in_clr;
        }

        /// <summary>
        /// Repeated clicks keep growing the accumulator with no bound; clamping happens only per
        /// pixel in cvt_rgb.
        /// </summary>
        private void add_cvt(clr in_clr, ref clr tgt_clr)
        {
            int rng = this.ctr_line_bar1.trackBar1.Value;
            tgt_clr.R += in_clr.R * rng;
            tgt_clr.G += in_clr.G * rng;
            tgt_clr.B += in_clr.B * rng;
        }

        /// <summary>
        /// Must run after any accumulator change and before cvt_rgb or event_pre_don reads cvt_clr.
        /// </summary>
        private void cvt_set()
        {
            this.cvt_clr.R = this.cvt_clr_h.R + this.cvt_clr_i.R;
            this.cvt_clr.G = this.cvt_clr_h.G + this.cvt_clr_i.G;
            this.cvt_clr.B = this.cvt_clr_h.B + this.cvt_clr_i.B;
        }

        private void checkBox_msk_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
