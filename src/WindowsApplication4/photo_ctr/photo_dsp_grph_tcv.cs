/*
 * Draws a tone curve editor on a 255 by 255 graph. User control points, plus fixed ends, are
 * fitted by least squares to a polynomial. That polynomial is drawn over a histogram of one chosen
 * channel and turned into a per-level offset table. event_dsp_photo_dsp_grph draws the grid and
 * then calls ht_ks_main, which converts x_pt and y_pt, builds the normal equations, solves them
 * with Gauss and Pivoting, and draws the curve, histogram, sample color markers and point labels.
 * Results stay in tcv_line, tcv_k and tcv_g_max after each redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using WindowsApplication4.photo_ctr;

namespace WindowsApplication4.photo_ctr
{
    public class photo_dsp_grph_tcv : photo_dsp_grph
    {
        // 成分
        private System.ComponentModel.IContainer components;

        // 數據
        public int cnt;
        /// <summary>
        /// Count g of fitted samples; the curve uses tcv_k[0] through tcv_k[g-1], so this is one
        /// more than the highest power.
        /// </summary>
        public int tcv_g_max;
        /// <summary>
        /// Polynomial coefficients, lowest power first, set by ht_ks_main when a fit succeeds.
        /// </summary>
        public double[] tcv_k;
        public int[] tcv_line;      // 各口径の移動幅度
        public clr[] clr_list = new clr[10];

        public int     clr_dsp_mode;		// ヒストグラム色表示
		public bool    ss_mode;             // if true 則サンプル色表示
        public HST_data hst_dt;		        // ヒストグラムデータ
        /// <summary>
        /// Recomputed on each redraw as 8000 divided by the total pixel count, so histogram heights
        /// are scaled to the image size.
        /// </summary>
        public double hst_ktt = 1000.0;       // ヒストグラム計算用係作

        // 構造
        public photo_dsp_grph_tcv():base()
        {
            InitializeComponent();
            w_gh = 255;
            h_gh = 255;
            x_gh = 20;
            y_gh = 275;
            w_cnv = 1;
            h_cnv = 1;
            pt_tgt_rg_x = 8;
            pt_tgt_rg_y = 8;
            pt_max = 5;
        }

		// 成分系
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picture.Name = "picture";
            this.Name = "photo_dsp_grph_tcv";
            this.Size = new System.Drawing.Size(260, 260);
        }

        // 定義
        public override void event_define_photo_dsp_grph()
        {
            // Holds one placeholder entry at index 0; ht_ks_main reads user points only from index
            // 1 on.
            x_pt = new int[1];
            y_pt = new int[1];
            x_pt[0] = 0;
            y_pt[0] = 0;

            dsp_rgb_line(6, 0, 0, w_gh, h_gh, "-");
        }

        // 默認描寫
        public override void event_dsp_photo_dsp_grph()
        {
            dsp_rgb_line(6, 0, 0, w_gh, h_gh, "-");
            // Grid lines at the quarter positions of the 0 to 255 range.
            dsp_rgb_line(10, 0, 127, w_gh, 127, "-");
            dsp_rgb_line(10, 0, 190, w_gh, 190, "-");
            dsp_rgb_line(10, 0, 64, w_gh, 64, "-");
            dsp_rgb_line(10, 127, 0, 127, h_gh, "-");
            dsp_rgb_line(10, 190, 0, 190, h_gh, "-");
            dsp_rgb_line(10, 64, 0, 64, h_gh, "-");
            ht_ks_main();
        }

		public bool ht_ks_main()
		{
			int	a, b, e, g, h, i, j;
			int[] x = new int[2];
			int[] y = new int[2];
			// Index 0 stays at (0,0), and index 1 is a fixed low point that the clamp loop raises
			// to at least (1,1); user points follow, and (255,255) closes the list.
			x[1] = 0; y[1] = 0;
			tcv_line = new int[256];

			for (h = 1; h < x_pt.Length; h++)
			{
				ary_add(ref x, (int)xg_cvt(x_pt[h]));
				ary_add(ref y, (int)yg_cvt(y_pt[h]));
			}
			ary_add(ref x, 255); ary_add(ref y, 255);

			// Starting at 1 leaves the origin sample at exactly 0; every other coordinate is
			// clamped by grph_rimit_cvt and then raised to at least 1.
			for (h = 1; h < x.Length; h++)
			{
				double ix, iy;
				ix = x[h];
				iy = y[h];
				grph_rimit_cvt(ref ix, ref iy);
				if (ix <= 0) ix = 1;
				if (iy <= 0) iy = 1;
				x[h] = (int)ix;
				y[h] = (int)iy;
			}

			g = x.Length - 1;
			double TMP;
			// In the normal equations, dary[i,j] is the sum of x^(i+j) and bary[i] is the sum of
			// x^i times y over all samples; for example, two user points give 5 samples and g = 4.
			double[,] dary = new double[g + 1, g + 1];
			double[] bary = new double[g + 1];

			for (h = 0; h <= g; h++)
			{
				for (i = 0; i <= g; i++)
				{
					bary[i] += Math.Pow(x[h], i) * y[h];
					for (j = 0; j <= g; j++)
					{
						dary[i, j] += Math.Pow(x[h], i + j);
					}
				}
			}

			// 最小二乗法
			if (!Gauss(g, dary, bary)) return false;

			// Gauss ran with n = g, so a polynomial of degree g-1 was fitted (a cubic for two user
			// points), and its coefficients now replace bary.
			int px0;
			int py0;
			int px;
			int py;
			int pyy;
			int pyy0;

			px = 0;
			py = 0;
			b = 0;
			pyy = 0;

			///////////////////////// サンプル色表示
			if (ss_mode == true)
			{
				switch (clr_dsp_mode)
				{
					case 0: // RGB
						clr_ms.clr_RGB_set();
						dsp_tgt_box(0, "m", 5, clr_ms.RGB, clr_ms.RGB, 5);
						break;
					case 1: // R
						dsp_tgt_box(0, "m", 10, clr_ms.R, clr_ms.R, 5);
						break;
					case 2: // G
						dsp_tgt_box(0, "m", 10, clr_ms.G, clr_ms.G, 5);
						break;
					case 3: // B
						dsp_tgt_box(0, "m", 10, clr_ms.B, clr_ms.B, 5);
						break;
				}

				// Only slots whose RGB is positive after clr_RGB_set get a marker, labelled "u"
				// plus the slot index.
				for (int kk = 0; kk <= clr_list.Length - 1; kk++)
				{
					clr_list[kk].clr_RGB_set();
					if (clr_list[kk].RGB > 0)
					{
						switch (clr_dsp_mode)
						{
							case 0: // RGB
								dsp_tgt_box(0, "u" + kk,  10, clr_list[kk].RGB, clr_list[kk].RGB, 5);
								break;
							case 1: // R
								dsp_tgt_box(0, "u" + kk , 7, clr_list[kk].R, clr_list[kk].R, 5);
								break;
							case 2: // G
								dsp_tgt_box(0, "u" + kk , 8, clr_list[kk].G, clr_list[kk].G, 5);
								break;
							case 3: // B
								dsp_tgt_box(0, "u" + kk , 9, clr_list[kk].B, clr_list[kk].B, 5);
								break;
						}
					}
				}
			}
			///////////////////////// ヒストグラム係数
			hst_ktt = 1.0 / hst_dt.all_pix * 8000;
			// Level 0 is skipped, so tcv_line[0] stays 0 and the first drawn segments start from
			// (0,0), the initial px, py and pyy.
			for (a = 1; a <= 255; a++)
			{
				// Each term is truncated to int before summing, and the sum is then clamped to 0
				// through 255.
				b = (int)bary[0];
				for (e = 1; e <= g - 1; e++)
				{
					b += (int)(bary[e] * Math.Pow(a, e));
				}

				if (b < 0) b = 0;
				if (b > 255) b = 255;
				// Stored as the shift from identity: if the curve maps 100 to 130, tcv_line[100]
				// is 30.
				tcv_line[a] = b - a;

                px0 = px;
                py0 = py;
                px = a;
                py = b;

                pyy0 = pyy;
				switch (clr_dsp_mode)
				{
					case 0: // RGB
						pyy = (int)(hst_dt.line_RGB[a] * hst_ktt);
						dsp_rgb_line(10, px0, pyy0, px, pyy, "-");
						break;
					case 1: // R
						pyy = (int)(hst_dt.line_R[a] * hst_ktt);
						dsp_rgb_line(7, px0, pyy0, px, pyy, "-");
						break;
					case 2: // G
						pyy = (int)(hst_dt.line_G[a] * hst_ktt);
						dsp_rgb_line(8, px0, pyy0, px, pyy, "-");
						break;
					case 3: // B
						pyy = (int)(hst_dt.line_B[a] * hst_ktt);
						dsp_rgb_line(9, px0, pyy0, px, pyy, "-");
						break;
				}
				dsp_rgb_line(4, px0, py0, px, py, "-");
			}

			// Only user points are labelled; the origin, the fixed low point and the closing
			// (255,255) are skipped, and each label shows y minus x. Index e comes from x_pt[e-1],
			// so pt_tgt_code + 1 == e picks the selected point for color code 5.
			for (e = 2; e < g; e++)
			{
				TMP = y[e] - x[e];
				if (pt_tgt_code + 1 == e)
				{
					dsp_tgt_box(1, ((int)TMP).ToString(), 5, x[e], y[e], pt_tgt_rg_x);
				}
				else
				{
					dsp_tgt_box(1, ((int)TMP).ToString(), 4, x[e], y[e], pt_tgt_rg_x);
				}
			}

			tcv_k = bary; tcv_g_max = g;
			return true;
		}

		/// <summary>
		/// Solves the leading n by n block of a in place, using elimination with row pivoting and
		/// then back substitution; the solution overwrites b[0] through b[n-1]. Returns false when
		/// Pivoting finds column k zero from row k down.
		/// </summary>
		private bool Gauss(int n, double[,] a, double[] b)
		{
			int j, k, l;
			double t, w;
			for (k = 0; k < n - 1; k++)
			{
				if (!Pivoting(n, k, a, b)) return false;
				t = a[k, k];
				for (j = k + 1; j < n; j++)
				{
					w = (a[j, k] / t);
					b[j] = b[j] - w * b[k];
					for (l = k; l < n; l++) a[j, l] = a[j, l] - w * a[k, l];
				}
			}
			b[n - 1] = b[n - 1] / a[n - 1, n - 1];
			for (j = n - 2; j >= 0; j--)
			{
				t = 0;
				for (l = j + 1; l < n; l++) t = t + a[j, l] * b[l];
				b[j] = (b[j] - t) / a[j, j];
			}
			return true;
		}
		/// <summary>
		/// Finds the row at or below k with the largest absolute value in column k and swaps it,
		/// with its b entry, into row k; columns left of k are already zero, so they are not
		/// swapped.
		/// </summary>
		private bool Pivoting(int n, int k, double[,] a, double[] b)
		{
			double w;
			double p = 0;
			int l;
			int pivot = k;
			for (l = k; l < n; l++) if (p < Math.Abs(a[l, k]))
				{
					p = Math.Abs(a[l, k]);
					pivot = l;
				}
			if (p == 0) return false;
			if (pivot != k)
			{
				for (int j = k; j < n; j++)
				{
					w = a[k, j];
					a[k, j] = a[pivot, j];
					a[pivot, j] = w;
				}
				w = b[k];
				b[k] = b[pivot];
				b[pivot] = w;
			}
			return true;
		}
    }
}
