/*
 * Defines a topmost form with no control box, minimize or maximize button, whose return button
 * (protected, so derived forms can reach it) hides the form to dismiss it.
 */
namespace WindowsApplication4 {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class dsp_base : System.Windows.Forms.Form {
        protected System.Windows.Forms.Button button3;

        private System.ComponentModel.Container components = null;

        public dsp_base() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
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

        #region コード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(288, 312);
            this.button3.Name = "button3";
            this.button3.TabIndex = 1;
            this.button3.Text = "戻る";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // dsp_base
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(368, 341);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dsp_base";
            this.ShowInTaskbar = false;
            this.Text = "dsp_base";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        private void button3_Click(object sender, System.EventArgs e)
        {
            // Hiding rather than closing keeps the form and its controls alive, so setting Visible
            // again shows the same instance and state.
            this.Visible = false;
        }

    }
}
