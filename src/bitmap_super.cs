/*
 * Applies image conversions to the 24-bit working image in `bitmap`, either to one rectangular
 * tile described by a ptn_data or to the whole image. cvt_don is the entry point: it matches a
 * message name, unpacks the message's int array into arguments for one converter, and then raises
 * the event_cvt_don hook. cut_ptn_data_make splits an area into a grid of tiles in `ptn`, and
 * callers pass those tiles in one by one. The pixel converters lock just that tile in
 * Format24bppRgb and rewrite bytes in B, G, R order, clamping through RGB_rimit_ctr_pt. The
 * neighbourhood filters share a padded copy in bitmap_ss, which is built when the tile at the
 * origin arrives and disposed after the bottom-right tile, so tile order matters.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

public partial class bitmap_super
{

    public Boolean cvt_flg = false;

    /// <summary>
    /// The tile rectangle locked by cvt_RGB, cvt_MPT, cvt_ICT, cvt_TCV and cvt_HSI, reassigned on
    /// each of their calls; several other methods declare a local rct that shadows this field.
    /// </summary>
    private Rectangle rct = new Rectangle(0, 0, 1, 1);
    /// <summary>
    /// Set to the current tile when the caller's mask mode is 1 and msk_flg is true, and to rct_dm
    /// otherwise.
    /// </summary>
    private Rectangle rct_msk = new Rectangle(0, 0, 1, 1);
    /// <summary>
    /// A 1x1 rectangle at the origin, assigned to rct_msk whenever masking is off.
    /// </summary>
    private Rectangle rct_dm = new Rectangle(0, 0, 1, 1);



    /// <summary>
    /// Static, so one instance is shared by every bitmap_super; cvt_define calls define on it.
    /// </summary>
    public static msg_data msg_rcv;

    /// <summary>
    /// The working image that every converter reads and writes; cvt_WZ, cvt_SZ and cvt_ROLL replace
    /// it with a new Bitmap rather than editing it in place.
    /// </summary>
    public Bitmap bitmap;
    /// <summary>
    /// Read-only source for the neighbourhood filters: cvt_BKS pads it into bitmap_ss and cvt_BSD
    /// reads it directly, so their output never feeds back into their own input.
    /// </summary>
    public Bitmap bitmap_log;
    /// <summary>
    /// Padded copy of bitmap_log, 4 pixels wider and taller with a 2-pixel border, alive only
    /// between the origin tile and the bottom-right tile of one cvt_BKS pass.
    /// </summary>
    public Bitmap bitmap_ss;

    /// <summary>
    /// Global switch combined with each call's own mask mode; both must be on before rct_msk takes
    /// the tile rectangle.
    /// </summary>
    public Boolean msk_flg;

    /// <summary>
    /// Target tile count from cut_ptn_data_make; the grid actually built in ptn usually holds more
    /// tiles than this.
    /// </summary>
    public int ptn_cnt;

    /// <summary>
    /// Tiles in row-major order: index = x * row + column, where x is the number of columns.
    /// </summary>
    public ptn_data[] ptn;
    /// <summary>
    /// Pixel area per tile and the divisor for ptn_cnt; a value of 0 makes cut_ptn_data_make throw
    /// DivideByZeroException.
    /// </summary>
    public int cel_wh;

    /// <summary>
    /// Fill colour for areas of the cvt_SZ canvas that the source image does not cover.
    /// </summary>
    public Color bk_clr;

    

    /// <summary>
    /// Dispatches one conversion message to its converter. The argument layout in in_msg.data
    /// differs per name, and the message must hold every index its case reads. Names are matched
    /// exactly and case-sensitively. A name with no case changes nothing but still raises
    /// event_cvt_don.
    /// </summary>
    public void cvt_don(msg_data in_msg, ptn_data tgt_ptn)
    {
        clr sftVal = new clr();
        clr cvt_clr = new clr();
        hsi cvt_hsi = new hsi();
        clr_line cvt_clr_line = new clr_line();

        Point[] Pt_xy;

        switch (in_msg.name)
        {
            case "RGB":
                // RGB: data[0..2] are signed per-channel offsets and data[3] is the mask mode.
                cvt_clr.R = in_msg.data[0];
                cvt_clr.G = in_msg.data[1];
                cvt_clr.B = in_msg.data[2];
                cvt_RGB(tgt_ptn, cvt_clr, in_msg.data[3]);
                break;

            case "ICT":
                cvt_ICT(tgt_ptn, in_msg.data);
                break;

            case "HST":
                // HST and TCV run the same code: msg_clr_line_make builds the curve from data,
                // data[257] is the mask mode and data[258] the clip-marking mode, so data needs at
                // least 259 entries.
                cvt_clr_line.msg_clr_line_make(in_msg.data);
                cvt_TCV(tgt_ptn,cvt_clr_line, in_msg.data[257], in_msg.data[258]);
                break;

            case "TCV":
                cvt_clr_line.msg_clr_line_make(in_msg.data);
                cvt_TCV(tgt_ptn, cvt_clr_line, in_msg.data[257], in_msg.data[258]);
                break;

            case "CLR":

                // CLR: data[0..2] and data[3..5] are the two colours whose difference is applied,
                // data[6] the RGB percentage, data[7] the brightness percentage and data[8] the
                // mask mode.
                sftVal.R   = in_msg.data[0];
                sftVal.G = in_msg.data[1];
                sftVal.B  = in_msg.data[2];

                cvt_clr.R = in_msg.data[3];
                cvt_clr.G = in_msg.data[4];
                cvt_clr.B = in_msg.data[5];

                cvt_CLR(tgt_ptn, sftVal, cvt_clr, in_msg.data[6], in_msg.data[7], in_msg.data[8]);
                break;

            case "HSI":
                cvt_hsi.H = in_msg.data[0];
                cvt_hsi.S = in_msg.data[1];
                cvt_hsi.I = in_msg.data[2];
                cvt_HSI(tgt_ptn, cvt_hsi , in_msg.data[3]);
                break;

            case "BKS":
                // BKS and BKG both go to cvt_BKS; data[0] selects the filter and data[1], data[2]
                // are its two percentages.
                cvt_BKS(tgt_ptn, in_msg.data[0], in_msg.data[1], in_msg.data[2]);
                break;

            case "BSD":
                // BSD: data[0] chooses rows (0) or columns (1) and data[1] is the blur radius; the
                // tile is passed but cvt_BSD covers the whole image.
                cvt_BSD(tgt_ptn, in_msg.data[0], in_msg.data[1]);
                break;
            case "BKG":
                cvt_BKS(tgt_ptn, in_msg.data[0], in_msg.data[1], in_msg.data[2]);
                break;

            case "WZ":
                // WZ passes the field by ref, so the resized copy replaces bitmap; data[0] is the
                // interpolation mode and data[1], data[2] the new width and height.
                cvt_WZ(ref bitmap, in_msg.data[0], in_msg.data[1], in_msg.data[2]);
                break;

            case "SZ":
                // SZ: data[0], data[1] are the per-axis modes, data[2], data[3] the offsets and
                // data[4], data[5] the output size.
                cvt_SZ(in_msg.data[0], in_msg.data[1], in_msg.data[2], in_msg.data[3], in_msg.data[4], in_msg.data[5]);
                break;

            case "ROL":
                // ROL: data[0] picks rotation (0) or mirroring (1) and data[1] is the angle or
                // mirror kind.
                cvt_ROLL(in_msg.data[0], in_msg.data[1]);
                break;

            case "MNK":
                cvt_MNK(tgt_ptn);
                break;

            case "NGA":
                cvt_NGA(tgt_ptn);
                break;

            case "NKT":
                cvt_NKT(tgt_ptn, in_msg.data[0]);
                break;

            case "STR":
                // STR hands the message's string and its whole int array to cvt_STR, which is
                // empty in this class.
                cvt_STR(in_msg.dtst, in_msg.data);
                break;

            case "NIZ":
                cvt_NIZ(tgt_ptn, in_msg.data[0], in_msg.data[1]);
                break;

            case "BRE":
                // BRE unpacks and converts exactly like RGB.
                cvt_clr.R = in_msg.data[0];
                cvt_clr.G = in_msg.data[1];
                cvt_clr.B = in_msg.data[2];
                cvt_RGB(tgt_ptn, cvt_clr, in_msg.data[3]);
                break;

            case "PIT":
                // PIT layout: data[0] shape, data[1] fill mode, data[2..4] colour, data[5] pen
                // width, data[6] passed on, then x,y pairs from index 7. For Length 11, (11-6)/2 =
                // 2 points: indices 7,8 and 9,10.
                Pt_xy = new System.Drawing.Point[(in_msg.data.Length - 6) / 2];
                for (int k = 7; k < in_msg.data.Length; k += 2)
                {
                    Pt_xy[(k - 7) / 2].X = in_msg.data[k];
                    Pt_xy[(k - 7) / 2].Y = in_msg.data[k + 1];
                }
                cvt_clr.R = in_msg.data[2];
                cvt_clr.G = in_msg.data[3];
                cvt_clr.B = in_msg.data[4];
                cvt_PIT(in_msg.data[0], in_msg.data[1], in_msg.data[5], in_msg.data[6], cvt_clr, Pt_xy);
                break;

            case "MPT":
                cvt_clr.R = in_msg.data[0];
                cvt_clr.G = in_msg.data[1];
                cvt_clr.B = in_msg.data[2];
                cvt_MPT(tgt_ptn, cvt_clr, in_msg.data[3]);
                break;

            case "GKH":
                // GKH: data[0] is the level shift applied to every channel.
                cvt_GKH(tgt_ptn, in_msg.data[0]);
                break;
            case "GSK":
                // GSK is TCV with clip marking forced off; data[257] is still the mask mode.
                cvt_clr_line.msg_clr_line_make(in_msg.data);
                cvt_TCV(tgt_ptn, cvt_clr_line, in_msg.data[257],0);
                break;


        }

        // Raised after every message, including names that matched no case.
        event_cvt_don(in_msg, tgt_ptn);
    }


    /// <summary>
    /// Forwards the name to the shared static msg_rcv, then raises event_cvt_define.
    /// </summary>
    public void cvt_define(String cvt_name)
    {
        msg_rcv.define(cvt_name);

        event_cvt_define();
    }


    /// <summary>
    /// Stores the tile area and rebuilds the grid over the whole bitmap, so bitmap must already be
    /// set.
    /// </summary>
    public void cvt_cel_wh(int in_cel_wh)
    {
        cel_wh = in_cel_wh;
        cut_ptn_data_make(0, 0, bitmap.Width, bitmap.Height);
    }


    /// <summary>
    /// Splits an in_w x in_h area starting at (st_x, st_y) into columns and rows. Example: 400x300
    /// with cel_wh 10000 gives ptn_cnt 12, x = (int)(12*400/700)+1 = 7, y = (int)(12*300/700)+1 =
    /// 6, w = 57, h = 50, so 42 tiles, and the last column is 400 - 57*6 = 58 wide.
    /// </summary>
    public void cut_ptn_data_make(int st_x, int st_y, int in_w, int in_h)
    {
        ptn_cnt = in_w * in_h / cel_wh;
        // An area smaller than cel_wh gives 0; forcing 1 leaves x = y = 1, a single tile covering
        // the whole area.
        if (ptn_cnt == 0) { ptn_cnt = 1; }

        // The count is shared between columns and rows in proportion to the two sides rather than
        // as a square root.
        double dbl_ave_x = (double)in_w / (double)(in_w + in_h);
        double dbl_ave_y = (double)in_h / (double)(in_w + in_h);

        // The +1 keeps x and y at least 1, so the divisions below never divide by zero.
        int x = (int)(ptn_cnt * dbl_ave_x) + 1;
        int y = (int)(ptn_cnt * dbl_ave_y) + 1;

        int w = in_w / x;
        int h = in_h / y;

        ptn = new ptn_data[x * y];

        int cnt = 0;

        for (int line_cnt = 0; line_cnt < y; line_cnt++)
        {
            for (int cel_cnt = 0; cel_cnt < x; cel_cnt++)
            {
                ptn[x * line_cnt + cel_cnt].x = w * cel_cnt + st_x;
                ptn[x * line_cnt + cel_cnt].y = h * line_cnt + st_y;

                // The last column and the last row take the remainder, so the tiles cover exactly
                // in_w by in_h.
                if (cel_cnt == x - 1)
                {
                    ptn[x * line_cnt + cel_cnt].w = in_w - w * (x - 1);
                }
                else
                {
                    ptn[x * line_cnt + cel_cnt].w = w;
                }

                if (line_cnt == y - 1)
                {
                    ptn[x * line_cnt + cel_cnt].h = in_h - h * (y - 1);
                }
                else
                {
                    ptn[x * line_cnt + cel_cnt].h = h;
                }
                cnt++;
            }
        }

    }


    


    /// <summary>
    /// Replaces out_bmp with a new 24bpp clone of all of in_bmp; the bitmap previously in out_bmp
    /// is not disposed here.
    /// </summary>
    public void image_copy(Bitmap in_bmp, ref Bitmap out_bmp)
    {
        Rectangle rct = new Rectangle(0, 0, in_bmp.Width, in_bmp.Height);
        out_bmp = in_bmp.Clone(rct, PixelFormat.Format24bppRgb);
    }


    /// <summary>
    /// Returns the whole percentage at which the current bitmap fits inside in_set_w x in_set_h.
    /// </summary>
    public int pre_fit_ps(int in_set_w, int in_set_h)
    {
        return ps_fit_ps(in_set_w, in_set_h, bitmap.Width, bitmap.Height);
    }

    /// <summary>
    /// Scales both sides by percentage and keeps the smaller, so both fit. Example: a 1600x900
    /// master in an 800x600 box gives 50 and 66, so the result is 50. The result truncates toward
    /// zero.
    /// </summary>
    public int ps_fit_ps(int in_set_w, int in_set_h, int in_mst_w, int in_mst_h)
    {
        int ret_ps = 100;

        int ind_ps = (int)((double)in_set_w / in_mst_w * 100);
        int vrt_ps = (int)((double)in_set_h / in_mst_h * 100);

        if (ind_ps > vrt_ps)
        {
            ret_ps = vrt_ps;
        }
        else
        {
            ret_ps = ind_ps;
        }


        return ret_ps;
    }


    /// <summary>
    /// Mode 0 rotates clockwise by 90, 180 or 270 degrees. Mode 1 with kind 1 mirrors left to
    /// right, kind 2 (Rotate180FlipX) mirrors top to bottom, and kind 3 rotates 180. Any other
    /// value leaves the fresh copy unchanged. After 90 or 270 the width and height swap, so tiles
    /// in ptn describe the old shape.
    /// </summary>
    public void cvt_ROLL(int mir_mode, int roll_cnt)
    {
        // A fresh copy: libgdiplus leaves a bitmap that has been drawn from (cvt_snl) unflipped.
        image_copy(bitmap, ref bitmap);
        switch (mir_mode)
        {
            case 0:
                switch (roll_cnt)
                {
                    case 90:
                        bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;

                    case 180:
                        bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;

                    case 270:
                        bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                break;

            case 1:
                switch (roll_cnt)
                {
                    case 1:
                        bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;

                    case 2:
                        bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;

                    case 3:
                        bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                }
                break;
        }
    }


    /// <summary>
    /// Resizes tgt_bitmap to in_w x in_h by drawing it stretched onto a new canvas, then replaces
    /// it with a 24bpp clone of that canvas. A zw_mode outside 0..6 keeps the Graphics default
    /// interpolation. A zero or negative size makes new Bitmap throw. The old bitmap is not
    /// disposed here.
    /// </summary>
    public void cvt_WZ(ref Bitmap tgt_bitmap, int zw_mode, int in_w, int in_h)
    {
        Bitmap don_bitmap  = new Bitmap(in_w , in_h);
        Graphics gh = Graphics.FromImage(don_bitmap);

        switch (zw_mode)
        {
            case 0:   //  (最近傍法)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                break;
            case 1:   //      (high quality bicubic)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                break;
            case 2:   //    (high quality bilinear)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                break;
            case 3:   //          (high)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                break;
            case 4:   //           (low)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                break;
            case 5:   //       (bicubic)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
                break;
            case 6:   //      (bilinear)
                gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                break;
        }

        // The canvas is cleared before the stretched draw, which then covers all of it.
        gh.Clear(Color.Transparent);


        gh.DrawImage(tgt_bitmap, 0, 0, in_w , in_h );

        Rectangle rct = new Rectangle(0, 0, don_bitmap.Width, don_bitmap.Height);
        // Cloning to 24bpp lets the canvas be disposed and keeps the pixel format the LockBits
        // converters use.
        tgt_bitmap = don_bitmap.Clone(rct, PixelFormat.Format24bppRgb);
        gh.Dispose();
        don_bitmap.Dispose();

    }

    /// <summary>
    /// Sets canvas size per axis. Mode 0 crops: the output is in_w wide and shows source columns
    /// st_x..st_x+in_w-1. Any other mode places the whole source at offset st_x on an in_w-wide
    /// canvas. Example: width 200, mode 0, st_x 50, in_w 100 shows columns 50..149; mode 1, st_x
    /// 20, in_w 300 draws all 200 columns at x 20.
    /// </summary>
    public void cvt_SZ(int sz_mode_x, int sz_mode_y, int st_x, int st_y, int in_w, int in_h)
    {
        
        int wk_x,wk_y,wk_w,wk_h, mst_x,mst_y,mst_w,mst_h;
        if(sz_mode_x == 0){
            wk_x = 0;
            wk_w = in_w;
            mst_x = st_x;
            mst_w = in_w;
        } else {
            wk_x = st_x;
            wk_w = in_w;
            mst_x = 0;
            mst_w = bitmap.Width;
        }

        if (sz_mode_y == 0)
        {
            wk_y = 0;
            wk_h = in_h;
            mst_y = st_y;
            mst_h = in_h;
        }
        else
        {
            wk_y = st_y;
            wk_h = in_h;
            mst_y = 0;
            mst_h = bitmap.Height;
        }


        

        // Both axes are decided independently, so one axis can crop while the other pads.
        cvt_SZ_main(ref bitmap, wk_x,wk_y,wk_w,wk_h,mst_x,mst_y,mst_w,mst_h,bk_clr);
    }


    /// <summary>
    /// Draws the cut_rct part of tgt_bitmap onto a new wk_w x wk_h canvas at (wk_x, wk_y), then
    /// makes that canvas the new tgt_bitmap. Unlike cvt_WZ, it stores the canvas without cloning it
    /// to 24bpp.
    /// </summary>
    public void cvt_SZ_main(ref Bitmap tgt_bitmap, int wk_x, int wk_y, int wk_w, int wk_h, int mst_x, int mst_y, int mst_w, int mst_h, Color cls_clr)
    {
        Bitmap don_bitmap = new Bitmap(wk_w, wk_h );
        Graphics gh = Graphics.FromImage(don_bitmap);

        Rectangle cut_rct = new Rectangle(mst_x, mst_y, mst_w, mst_h);

        // The fill shows wherever the drawn region does not reach, such as the margin in padding
        // mode.
        gh.Clear(bk_clr);


        

        gh.DrawImage(tgt_bitmap, wk_x, wk_y, cut_rct, GraphicsUnit.Pixel);

        tgt_bitmap = don_bitmap;



        gh.Dispose();
    }

    /// <summary>
    /// Turns the difference between two colours into per-channel offsets for cvt_RGB. Each
    /// difference is scaled by RGB_ps percent, and BR_ps percent of their mean is then subtracted
    /// from all three. Example: (200,100,100) against (100,100,100) at 100 and 100 gives (100,0,0),
    /// a mean of 33 and offsets (67,-33,-33).
    /// </summary>
    public void cvt_CLR(ptn_data tgt_ptn, clr tgt_clr, clr cvt_clr, int RGB_ps, int BR_ps, int msk_flg)
    {
        clr don_clr   = new clr();

        double per_R   = (double)(tgt_clr.R - cvt_clr.R) * RGB_ps / 100;
        double per_G = (double)(tgt_clr.G - cvt_clr.G) * RGB_ps / 100;
        double per_B   = (double)(tgt_clr.B - cvt_clr.B) * RGB_ps / 100;

        int ave_don    = (int)(((per_R + per_G + per_B) / 3) * BR_ps / 100);

        don_clr.R   += (int)per_R - ave_don;
        don_clr.G += (int)per_G - ave_don;
        don_clr.B   += (int)per_B - ave_don;


        cvt_RGB(tgt_ptn,don_clr ,msk_flg);
    }


    /// <summary>
    /// Adds in_cvt_clr to every pixel of the tile and clamps. Example: blue 250 with offset +20
    /// becomes 255. dbl_ps stays 1, so the full offset always applies. The tile must lie inside
    /// bitmap or LockBits throws ArgumentException.
    /// </summary>
    public unsafe void cvt_RGB(ptn_data tgt_ptn, clr in_cvt_clr, int msk_mode)
    {
        rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        if (msk_mode == 1 && msk_flg == true){
            rct_msk = rct;
        } else {
            rct_msk = rct_dm;
        }
        

        

        // Scan0 of a locked sub-rectangle points at the tile's top-left pixel, and Stride is the
        // byte length of one bitmap row, so st * hi + wd addresses a pixel of the tile.
        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        double dbl_ps = 1;

        



        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
 
                    // Format24bppRgb stores each pixel as blue, green, red, so offset +0 is B and
                    // +2 is R.
                    p[st * hi + wd] = RGB_rimit_ctr_pt(p[st * hi + wd] + in_cvt_clr.B * dbl_ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] + in_cvt_clr.G * dbl_ps);
                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] + in_cvt_clr.R * dbl_ps);

            }
        }

        
        bitmap.UnlockBits(bmpData);

    }



    /// <summary>
    /// Fills the tile with one colour: with dbl_ps fixed at 1 the old value is weighted 0, so every
    /// pixel becomes in_cvt_clr, clamped to 0..255.
    /// </summary>
    public unsafe void cvt_MPT(ptn_data tgt_ptn, clr in_cvt_clr, int msk_mode)
    {
        

        rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        if (msk_mode == 1 && msk_flg == true){
            rct_msk = rct;
        } else {
            rct_msk = rct_dm;
        }


        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        double dbl_ps = 1;

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
 
                    p[st * hi + wd] = RGB_rimit_ctr_pt(p[st * hi + wd] * (1 - dbl_ps) + in_cvt_clr.B * dbl_ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] * (1 - dbl_ps) + in_cvt_clr.G * dbl_ps);
                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] * (1 - dbl_ps) + in_cvt_clr.R * dbl_ps);

            }
        }

        bitmap.UnlockBits(bmpData);

    }



    


 


    /// <summary>
    /// Per-channel lookup: each byte is used as an index into the table and the entry is added to
    /// it, so the table holds offsets, not target levels. Entry 258 is the mask mode, and the table
    /// needs at least 259 entries. Example: with the cvt_GKH table for mv_lvl 30, level 100 reads
    /// entry 30 and becomes 130.
    /// </summary>
    public unsafe void cvt_ICT(ptn_data tgt_ptn, int[] in_cvt_clr_line)
    {
        
        rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        if (in_cvt_clr_line[258] == 1 && msk_flg == true) { rct_msk = rct; } else { rct_msk = rct_dm; }


        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        double dbl_ps = 1;

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
 
                    p[st * hi + wd] = RGB_rimit_ctr_pt(p[st * hi + wd] + in_cvt_clr_line[p[st * hi + wd]] * dbl_ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] + in_cvt_clr_line[p[st * hi + wd + 1]] * dbl_ps);
                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] + in_cvt_clr_line[p[st * hi + wd + 2]] * dbl_ps);
 
            }
        }

        bitmap.UnlockBits(bmpData);

    }







    /// <summary>
    /// Tone curve: in_line.line holds offsets indexed by the channel value, added to all three
    /// channels for "RGB" or only to the channel named. uo_mode 1 marks clipped pixels.
    /// </summary>
    public unsafe void cvt_TCV(ptn_data tgt_ptn, clr_line in_line, int msk_mode, int uo_mode)
    {
        rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        if (msk_mode == 1 && msk_flg == true) { rct_msk = rct; } else { rct_msk = rct_dm; }

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;
        byte R, G, B;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
                    B = p[st * hi + wd];
                    G = p[st * hi + wd + 1];
                    R = p[st * hi + wd + 2];
                    if (in_line.RGB_mode == "RGB" || in_line.RGB_mode == "B") { B = RGB_rimit_ctr_pt(B + in_line.line[B]); }
                    if (in_line.RGB_mode == "RGB" || in_line.RGB_mode == "G") { G = RGB_rimit_ctr_pt(G + in_line.line[G]); }
                    if (in_line.RGB_mode == "RGB" || in_line.RGB_mode == "R") { R = RGB_rimit_ctr_pt(R + in_line.line[R]); }
                    // Marking runs after the curve, so it tests the values the curve produced.
                    if (uo_mode == 1) { cvt_uo_rv(ref R, ref G, ref B); }
                    p[st * hi + wd] = B;
                    p[st * hi + wd + 1] = G;
                    p[st * hi + wd + 2] = R;
            }
        }

        bitmap.UnlockBits(bmpData);

    }

    /// <summary>
    /// Replaces pure white with (1,1,1) and pure black with (254,254,254), so clipped pixels stand
    /// out as their opposite. The first swap gives 1, not 0, so a pixel changed by the first test
    /// is never caught by the second.
    /// </summary>
    public void cvt_uo_rv(ref Byte R, ref Byte G, ref Byte B)
    {
        if (R >= 255 && G >= 255 && B >= 255)
        {
            R = 1;
            G = 1;
            B = 1;
        }

        if (R <= 0 && G <= 0 && B <= 0)
        {
            R = 254;
            G = 254;
            B = 254;
        }

    }






    /// <summary>
    /// Builds a 259-entry table for cvt_ICT. Entries 0..254 shift each level by mv_lvl, clamped to
    /// 0..255.
    /// Entry 255 is left at 0. Entries 256..258 are control values, and 258 = 0 leaves the mask
    /// off.
    /// </summary>
    public void cvt_GKH(ptn_data tgt_ptn, int mv_lvl)
    {
        int[] don_line = new int[259];
        for(int cnt = 0; cnt < 255; cnt++){
            don_line[cnt] = mv_lvl + cnt;
            if(don_line[cnt] > 255) {
                don_line[cnt] = 255;
            }
            if (don_line[cnt] < 0)
            {
                don_line[cnt] = 0;
            }
            // cvt_ICT adds the entry to the level, so the target is stored as an offset.
            don_line[cnt] -= cnt;
        }
        // Of these three, cvt_ICT reads only entry 258.
        don_line[256] = 1;
        don_line[257] = 0;
        don_line[258] = 0;
        cvt_ICT(tgt_ptn, don_line);
    }


    /// <summary>
    /// Builds a square-root curve table for cvt_ICT with the same layout as cvt_GKH. Dark levels
    /// are raised most. Example: 64 gives sqrt(64/255)*255 = 127, stored as offset 63. Entry 255
    /// stays 0, so white stays white.
    /// </summary>
    public void cvt_GNM(ptn_data tgt_ptn)
    {
        int[] don_line = new int[259];
        double ps = 0.5;

        for (int cnt = 0; cnt < 255; cnt++)
        {
            // Gamma curve: the level raised to the power ps on the 0..255 scale.
            don_line[cnt] = (int)(Math.Pow(cnt / 255.0, ps) * 255);
            if (don_line[cnt] > 255)
            {
                don_line[cnt] = 255;
            }
            if (don_line[cnt] < 0)
            {
                don_line[cnt] = 0;
            }
            // cvt_ICT adds the entry to the level, so the target is stored as an offset.
            don_line[cnt] -= cnt;
        }
        don_line[256] = 1;
        don_line[257] = 0;
        don_line[258] = 0;
        cvt_ICT(tgt_ptn, don_line);
    }



    /// <summary>
    /// For each pixel, converts RGB to the hls form held by clr_dt, applies tgt_hsi through
    /// clr_HSI_data_cvt, converts back, and writes the result. With dbl_ps fixed at 1 the written
    /// value is just the converted colour, clamped. The single wk_clr_dt is reused, and its R, G
    /// and B are loaded fresh before each conversion.
    /// </summary>
    public unsafe void cvt_HSI(ptn_data tgt_ptn,hsi tgt_hsi, int msk_mode)
    {

        rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        if (msk_mode == 1 && msk_flg == true){
            rct_msk = rct;
        } else {
            rct_msk = rct_dm;
        }

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        double dbl_ps = 1;

        int st = bmpData.Stride;
        clr_dt wk_clr_dt = new clr_dt();
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
 
                    wk_clr_dt.R = p[st * hi + wd + 2];
                    wk_clr_dt.G = p[st * hi + wd + 1];
                    wk_clr_dt.B = p[st * hi + wd];

                    wk_clr_dt.clr_rgb_hls_cvt();
                    wk_clr_dt.clr_HSI_data_cvt(tgt_hsi.H, tgt_hsi.S, tgt_hsi.I);
                    wk_clr_dt.clr_hls_rgb_cvt();

                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] * (1 - dbl_ps) + wk_clr_dt.R * dbl_ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] * (1 - dbl_ps) + wk_clr_dt.G * dbl_ps);
                    p[st * hi + wd] = RGB_rimit_ctr_pt(p[st * hi + wd] * (1 - dbl_ps) + wk_clr_dt.B * dbl_ps);
 
            }
        }

        bitmap.UnlockBits(bmpData);

    }


    /// <summary>
    /// Grey by the plain mean of the three channels with integer division. Example: (10,20,31) sums
    /// to 61 and becomes 20 on every channel. No mask mode is used here.
    /// </summary>
    public unsafe void cvt_MNK(ptn_data tgt_ptn)
    {
        

        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);



        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {

                int don_dt = (p[st * hi + wd] + p[st * hi + wd + 1] + p[st * hi + wd + 2]) / 3;

                p[st * hi + wd] = RGB_rimit_ctr_pt(don_dt);
                p[st * hi + wd + 1] = RGB_rimit_ctr_pt(don_dt);
                p[st * hi + wd + 2] = RGB_rimit_ctr_pt(don_dt);

            }
        }

        bitmap.UnlockBits(bmpData);

    }


    /// <summary>
    /// Inverts each channel as 255 - v; the input is already 0..255, so the clamp never changes the
    /// result.
    /// </summary>
    public unsafe void cvt_NGA(ptn_data tgt_ptn)
    {
        

        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {

                p[st * hi + wd] = RGB_rimit_ctr_pt(255 - p[st * hi + wd]);
                p[st * hi + wd + 1] = RGB_rimit_ctr_pt(255 - p[st * hi + wd + 1]);
                p[st * hi + wd + 2] = RGB_rimit_ctr_pt(255 - p[st * hi + wd + 2]);
            }
        }

        bitmap.UnlockBits(bmpData);

    }


    /// <summary>
    /// Two-level threshold on the channel mean: a mean strictly above in_snt becomes white, and
    /// anything else black. Example: in_snt 127 turns a mean of 127 black and 128 white; any in_snt
    /// of 255 or more makes the whole tile black.
    /// </summary>
    public unsafe void cvt_NKT(ptn_data tgt_ptn, int in_snt)
    {
        


        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {

                int don_dt = (p[st * hi + wd] + p[st * hi + wd + 1] + p[st * hi + wd + 2]) / 3;

                if (in_snt < don_dt) { 
                    don_dt = 255; 
                } else{
                    don_dt = 0; 
                }
                p[st * hi + wd] = (byte)don_dt;
                p[st * hi + wd + 1] = (byte)don_dt;
                p[st * hi + wd + 2] = (byte)don_dt;

            }
        }

        bitmap.UnlockBits(bmpData);

    }


    

    /// <summary>
    /// Builds a histogram of the whole bitmap, whatever the tiles are. Per-channel counts go into
    /// line_R, line_G and line_B, and the combined value that clr_RGB_set stores in sftVal.RGB goes
    /// into line_RGB. That combined value also drives the over and under counts. The bitmap is only
    /// read, even though it is locked ReadWrite.
    /// </summary>
    public unsafe HST_data dsp_HST()
    {
        clr sftVal = new clr();
        
        HST_data hst_data = new HST_data();
        hst_data.define();




        
        Rectangle rct = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
 

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < bitmap.Height; hi++)
        {
            for (int wd = 0; wd < bitmap.Width * 3; wd += 3)
            {

                sftVal.R = (p[st * hi + wd + 2]);
                sftVal.G = (p[st * hi + wd + 1]);
                sftVal.B = (p[st * hi + wd]);
                sftVal.clr_RGB_set();

                hst_data.line_R[sftVal.R]++;
                hst_data.line_G[sftVal.G]++;
                hst_data.line_B[sftVal.B]++;
                hst_data.line_RGB[sftVal.RGB]++;
                if (sftVal.RGB == 255) { hst_data.over_cnt.RGB++; }
                if (sftVal.RGB <= 0) { hst_data.under_cnt.RGB++; }


            }
        }

        bitmap.UnlockBits(bmpData);

        hst_data.all_pix = bitmap.Width * bitmap.Height;
        // The long cast keeps count * 100 from overflowing int on large images. The percentage
        // truncates: 1000 over-range pixels in 640x480 give 100000 / 307200 = 0.
        hst_data.over_cnt_ps.RGB = (int)((long)hst_data.over_cnt.RGB * 100 / hst_data.all_pix);
        hst_data.under_cnt_ps.RGB = (int)((long)hst_data.under_cnt.RGB * 100 / hst_data.all_pix);

        return hst_data;
    }



    /// <summary>
    /// Static, so every instance and every tile draws from one sequence.
    /// </summary>
    static Random niz_rdm = new Random();
    /// <summary>
    /// Blends noise into the tile: cvt_ps is the noise share in percent. Mode 0 draws a separate
    /// value per channel, which gives coloured noise; any other mode uses one value for all three,
    /// which gives grey noise. Example: level 200 at 25% with random 40 gives 150 + 10 = 160.
    /// </summary>
    public unsafe void cvt_NIZ(ptn_data tgt_ptn, int cvt_mode, int cvt_ps)
    {
        


        double ps = (double)cvt_ps / 100;
        double don;
        // One generator for every tile: a new Random per tile, seeded from the clock, would repeat
        // the same noise in tiles processed within the same tick.
        Random rdm = niz_rdm;


        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);

        BitmapData bmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        int st = bmpData.Stride;
        byte* p = (byte*)(void*)bmpData.Scan0;

        for (int hi = 0; hi < tgt_ptn.h; hi++)
        {
            for (int wd = 0; wd < tgt_ptn.w * 3; wd += 3)
            {
                if(cvt_mode == 0)
                {
                    p[st * hi + wd    ] = RGB_rimit_ctr_pt(p[st * hi + wd    ] * (1 - ps) + rdm.Next(256) * ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] * (1 - ps) + rdm.Next(256) * ps);
                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] * (1 - ps) + rdm.Next(256) * ps);
                }
                else
                {
                    don = rdm.Next(256);
                    p[st * hi + wd] = RGB_rimit_ctr_pt(p[st * hi + wd] * (1 - ps) +  don* ps);
                    p[st * hi + wd + 1] = RGB_rimit_ctr_pt(p[st * hi + wd + 1] * (1 - ps) + don * ps);
                    p[st * hi + wd + 2] = RGB_rimit_ctr_pt(p[st * hi + wd + 2] * (1 - ps) + don * ps);
                }


            }
        }

        bitmap.UnlockBits(bmpData);

    }

    /// <summary>
    /// Empty here, so an STR message changes nothing unless a derived class overrides this method.
    /// </summary>
    public virtual void cvt_STR(String in_ctt , int[] in_msg_dt)
    {

    }







    /// <summary>
    /// Draws onto the whole bitmap, not a tile, with round line caps. Outline mode: acs_mode 0 and
    /// 1 draw a polyline, 2 an ellipse, 3 a rectangle. Fill mode (fill_mode 1): 1 fills a polygon,
    /// 2 an ellipse, 3 a rectangle, and 0 draws nothing. For shapes 2 and 3, Pt_xy[0] is the
    /// top-left corner and Pt_xy[1] holds width and height, not a second corner. Color.FromArgb
    /// throws if a component is outside 0..255.
    /// </summary>
    public void cvt_PIT(int acs_mode, int fill_mode ,int line_wds ,int line_bks  ,clr in_clr ,Point[] Pt_xy)
    {

        Pen in_pen = new Pen(Color.FromArgb(in_clr.R, in_clr.G, in_clr.B), line_wds);

        SolidBrush don_br = new SolidBrush(Color.FromArgb(in_clr.R, in_clr.G, in_clr.B));

        in_pen.StartCap   = System.Drawing.Drawing2D.LineCap.Round;
        in_pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        Graphics g = Graphics.FromImage(bitmap);

        if (fill_mode != 1){
            switch (acs_mode){
                case 0:
                    g.DrawLines(in_pen, Pt_xy);
                    break;

                case 1:
                    g.DrawLines(in_pen, Pt_xy);
                    break;

                case 2:
                    g.DrawEllipse(in_pen, Pt_xy[0].X, Pt_xy[0].Y, Pt_xy[1].X, Pt_xy[1].Y);
                    break;
                case 3:
                    g.DrawRectangle(in_pen, Pt_xy[0].X, Pt_xy[0].Y, Pt_xy[1].X, Pt_xy[1].Y);
                    break;
            }
        }else{

            switch (acs_mode)
            {
                case 1:
                    g.FillPolygon(don_br, Pt_xy);
                    break;
                case 2:
                    g.FillEllipse(don_br, Pt_xy[0].X, Pt_xy[0].Y, Pt_xy[1].X, Pt_xy[1].Y);
                    break;
                case 3:
                    g.FillRectangle(don_br, Pt_xy[0].X, Pt_xy[0].Y, Pt_xy[1].X, Pt_xy[1].Y);
                    break;
            }

        }
        g.Dispose();
        in_pen.Dispose();
        don_br.Dispose();

    }

    /// <summary>
    /// Runs one neighbourhood filter on a tile. The origin tile must come first, because it builds
    /// bitmap_ss, and the tile touching the right and bottom edges must come last, because it
    /// disposes bitmap_ss. Modes 0 and 1 sharpen and blur, 2 is a median, 4 and 5 are edge maps,
    /// and 3 or any other value changes no pixels. Every tile is locked in both bitmap and
    /// bitmap_ss, so bitmap_log is expected to match bitmap in size.
    /// </summary>
    public void cvt_BKS(ptn_data tgt_ptn, int cvt_mode, int in_srp_ps, int in_bks_ps)
    {
        if (tgt_ptn.x == 0 && tgt_ptn.y == 0)
        {
            bitmap_ss = new Bitmap(bitmap_log.Width + 4, bitmap_log.Height + 4);
            Graphics ss_g = Graphics.FromImage(bitmap_ss);

            ss_g.Clear(Color.Black);
            ss_g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
            // The stretched draw fills the 2-pixel border with colours close to the edge pixels,
            // so the 5x5 reads near the image edge do not see plain black.
            ss_g.DrawImage(bitmap_log, 0, 0, bitmap_log.Width + 4, bitmap_log.Height + 4);

            Rectangle rctSrc = new Rectangle(0, 0, bitmap_log.Width, bitmap_log.Height);
            // An unscaled draw at (2,2) then overwrites the interior with the exact bitmap_log
            // pixels, so pixel (x,y) of bitmap_log sits at (x+2,y+2) in bitmap_ss.
            ss_g.DrawImage(bitmap_log, 2, 2, rctSrc, GraphicsUnit.Pixel);
            ss_g.Dispose();
        }



        switch (cvt_mode)
        {
            case 0:
                cvt_BKS_main(tgt_ptn, cvt_mode, in_srp_ps, in_bks_ps);
                break;

            case 1:
                cvt_BKS_main(tgt_ptn, cvt_mode, in_srp_ps, in_bks_ps);
                break;

            case 2:
                cvt_NZR_main(tgt_ptn, in_srp_ps, in_bks_ps);
                break;

            case 4:
                cvt_LPS_main(tgt_ptn, in_srp_ps, in_bks_ps,0);
                break;

            case 5:
                cvt_LPS_main(tgt_ptn, in_srp_ps, in_bks_ps, 1);
                break;

        }

        if (tgt_ptn.x + tgt_ptn.w >= bitmap_log.Width && tgt_ptn.y + tgt_ptn.h >= bitmap_log.Height)
        {
            bitmap_ss.Dispose();
        }

    }

    /// <summary>
    /// Per pixel: ri is the sum of the four diagonal neighbours, don = 5*org - ri sharpens, and sg
    /// averages 5 samples (mode 0) or 9 (mode 1, which adds the four pixels two steps away on the
    /// axes). The output is sg*bks% + don*srp% + org*(rest). On a flat area don and sg both equal
    /// org, so it stays unchanged. Example: org 100, diagonals 80, srp 50, bks 0 gives 180*0.5 +
    /// 100*0.5 = 140.
    /// </summary>
    public unsafe void cvt_BKS_main(ptn_data tgt_ptn, int cvt_mode, int in_srp_ps, int in_bks_ps)
    {
        
        double edg_ps = (double)in_srp_ps * 0.01;
        double bk_ps = (double)in_bks_ps * 0.01;
        double sc_ps = (double)(100 - in_bks_ps - in_srp_ps) * 0.01;

        clr_dt org_clr      = new clr_dt();
        clr_dt uo_clr     = new clr_dt();
        clr_dt ri_clr     = new clr_dt();
        clr_dt sg_clr = new clr_dt();
        clr_dt don_clr   = new clr_dt();

        int smp_rk = 5;

        



        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        // The padded offset of 2 means this rectangle covers the tile plus 2 pixels on every side
        // in bitmap_log coordinates.
        Rectangle rct_ss = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w + 4, tgt_ptn.h + 4);

        // WriteOnly is enough because every pixel of the tile is written below.
        BitmapData org_BmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        BitmapData ss_BmpData = bitmap_ss.LockBits(rct_ss, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);


        int org_st = org_BmpData.Stride;
        int ss_st = ss_BmpData.Stride;
        byte* org_p = (byte*)(void*)org_BmpData.Scan0;
        byte* ss_p = (byte*)(void*)ss_BmpData.Scan0;
        

        if(cvt_mode == 1){
            smp_rk = 9;
        }else{
            smp_rk = 5;
        }


        // hi and wd/3 start at 2 inside the padded lock, which is the tile's first pixel; (hi - 2,
        // wd - 6) maps back to the tile when writing.
        for (int hi = 2; hi < tgt_ptn.h + 2; hi++)
        {
            for (int wd = 6; wd < (tgt_ptn.w + 2) * 3; wd += 3)
            {
                   

                // uo_clr is reset for every pixel because only mode 1 adds to it; in mode 0 it
                // stays 0 and the 5-sample average is unaffected.
                uo_clr.R = 0;
                uo_clr.G = 0;
                uo_clr.B = 0;
                org_clr.R = ss_p[ss_st * hi + wd + 2];
                org_clr.G = ss_p[ss_st * hi + wd + 1];
                org_clr.B = ss_p[ss_st * hi + wd    ];

                ri_clr.R = ss_p[ss_st * (hi - 1) + (wd - 3) + 2];
                ri_clr.G = ss_p[ss_st * (hi - 1) + (wd - 3) + 1];
                ri_clr.B = ss_p[ss_st * (hi - 1) + (wd - 3)    ];

                ri_clr.R += ss_p[ss_st * (hi - 1) + (wd + 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi - 1) + (wd + 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi - 1) + (wd + 3)    ];

                ri_clr.R += ss_p[ss_st * (hi + 1) + (wd - 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi + 1) + (wd - 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi + 1) + (wd - 3)    ];

                ri_clr.R += ss_p[ss_st * (hi + 1) + (wd + 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi + 1) + (wd + 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi + 1) + (wd + 3)    ];


                if (cvt_mode == 1){
                    uo_clr.R += ss_p[ss_st * (hi - 2) + (wd) + 2];
                    uo_clr.G += ss_p[ss_st * (hi - 2) + (wd) + 1];
                    uo_clr.B += ss_p[ss_st * (hi - 2) + (wd)    ];

                    uo_clr.R += ss_p[ss_st * (hi) + (wd - 6) + 2];
                    uo_clr.G += ss_p[ss_st * (hi) + (wd - 6) + 1];
                    uo_clr.B += ss_p[ss_st * (hi) + (wd - 6)    ];

                    uo_clr.R += ss_p[ss_st * (hi + 2) + (wd) + 2];
                    uo_clr.G += ss_p[ss_st * (hi + 2) + (wd) + 1];
                    uo_clr.B += ss_p[ss_st * (hi + 2) + (wd)    ];

                    uo_clr.R += ss_p[ss_st * (hi) + (wd + 6) + 2];
                    uo_clr.G += ss_p[ss_st * (hi) + (wd + 6) + 1];
                    uo_clr.B += ss_p[ss_st * (hi) + (wd + 6)    ];
                }





                don_clr.R = (org_clr.R * 5 - ri_clr.R);
                don_clr.G = (org_clr.G * 5 - ri_clr.G);
                don_clr.B = (org_clr.B * 5 - ri_clr.B);

                sg_clr.R = (int)((double)(org_clr.R + ri_clr.R + uo_clr.R) / smp_rk);

                sg_clr.G = (int)((double)(org_clr.G + ri_clr.G + uo_clr.G) / smp_rk);

                sg_clr.B = (int)((double)(org_clr.B + ri_clr.B + uo_clr.B) / smp_rk);
                

                
                org_p[org_st * (hi - 2) + (wd - 6)+2] = 
                RGB_rimit_ctr_pt(sg_clr.R * bk_ps + don_clr.R * edg_ps + org_clr.R * sc_ps);
                
                org_p[org_st * (hi - 2) + (wd - 6) + 1] =
                RGB_rimit_ctr_pt(sg_clr.G * bk_ps + don_clr.G * edg_ps + org_clr.G * sc_ps);
                
                org_p[org_st * (hi - 2) + (wd - 6)] = 
                RGB_rimit_ctr_pt(sg_clr.B * bk_ps + don_clr.B * edg_ps + org_clr.B * sc_ps);




            }
        }
        bitmap_ss.UnlockBits(ss_BmpData);
        bitmap.UnlockBits(org_BmpData);

    }


    /// <summary>
    /// Edge map from the diagonal neighbours. Mode 0 writes 127 + 4*org - ri per channel, so flat
    /// areas become mid-grey; example: org 100 with diagonals summing 320 gives 207. Mode 1 writes
    /// one grey value per pixel (see below). The two percentage arguments are not read here.
    /// </summary>
    public unsafe void cvt_LPS_main(ptn_data tgt_ptn, int in_srp_ps, int in_bks_ps,int don_mode)
    {

        clr_dt org_clr = new clr_dt();
        clr_dt ri_clr = new clr_dt();

        byte don;

        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        Rectangle rct_ss = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w + 4, tgt_ptn.h + 4);

        BitmapData org_BmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        BitmapData ss_BmpData = bitmap_ss.LockBits(rct_ss, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);


        int org_st = org_BmpData.Stride;
        int ss_st = ss_BmpData.Stride;
        byte* org_p = (byte*)(void*)org_BmpData.Scan0;
        byte* ss_p = (byte*)(void*)ss_BmpData.Scan0;


        

        for (int hi = 2; hi < tgt_ptn.h + 2; hi++)
        {
            for (int wd = 6; wd < (tgt_ptn.w + 2) * 3; wd += 3)
            {

                org_clr.R = ss_p[ss_st * hi + wd + 2];
                org_clr.G = ss_p[ss_st * hi + wd + 1];
                org_clr.B = ss_p[ss_st * hi + wd];

                ri_clr.R = ss_p[ss_st * (hi - 1) + (wd - 3) + 2];
                ri_clr.G = ss_p[ss_st * (hi - 1) + (wd - 3) + 1];
                ri_clr.B = ss_p[ss_st * (hi - 1) + (wd - 3)];

                ri_clr.R += ss_p[ss_st * (hi - 1) + (wd + 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi - 1) + (wd + 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi - 1) + (wd + 3)];

                ri_clr.R += ss_p[ss_st * (hi + 1) + (wd - 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi + 1) + (wd - 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi + 1) + (wd - 3)];

                ri_clr.R += ss_p[ss_st * (hi + 1) + (wd + 3) + 2];
                ri_clr.G += ss_p[ss_st * (hi + 1) + (wd + 3) + 1];
                ri_clr.B += ss_p[ss_st * (hi + 1) + (wd + 3)];





                if (don_mode == 0)
                {
                    org_p[org_st * (hi - 2) + (wd - 6) + 2] = RGB_rimit_ctr_pt(127 + org_clr.R * 4 - ri_clr.R);
                    org_p[org_st * (hi - 2) + (wd - 6) + 1] = RGB_rimit_ctr_pt(127 + org_clr.G * 4 - ri_clr.G);
                    org_p[org_st * (hi - 2) + (wd - 6)] = RGB_rimit_ctr_pt(127 + org_clr.B * 4 - ri_clr.B);
                }else{
                    // Combines the three channels: flat areas give (765 - 4S + 4S)/3 = 255, white,
                    // and edges move away from white. The division is on ints before clamping.
                    don = RGB_rimit_ctr_pt((765 - (org_clr.R + org_clr.G + org_clr.B)*4 + (ri_clr.R + ri_clr.G + ri_clr.B)) / 3);
                    org_p[org_st * (hi - 2) + (wd - 6) + 2] = don;
                    org_p[org_st * (hi - 2) + (wd - 6) + 1] = don;
                    org_p[org_st * (hi - 2) + (wd - 6)] = don;

                }
            }
        }
        bitmap_ss.UnlockBits(ss_BmpData);
        bitmap.UnlockBits(org_BmpData);

    }


    /// <summary>
    /// Per-channel median of the centre and its four diagonals, blended with the original:
    /// in_bks_ps is the median share and the original gets 100 - bks - srp percent. The weights add
    /// to 1 only when in_srp_ps is 0. Example: bks 100 and srp 0 give the pure median.
    /// </summary>
    public unsafe void cvt_NZR_main(ptn_data tgt_ptn, int in_srp_ps, int in_bks_ps)
    {
        int[] a = new int[5];
        int[] b = new int[5];
        int[] c = new int[5];

        double edg_ps = (double)in_bks_ps * 0.01;
        double bk_ps = (double)(100 - in_bks_ps - in_srp_ps) * 0.01;

        clr_dt org_clr = new clr_dt();

        Rectangle rct = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w, tgt_ptn.h);
        Rectangle rct_ss = new Rectangle(tgt_ptn.x, tgt_ptn.y, tgt_ptn.w + 4, tgt_ptn.h + 4);

        BitmapData org_BmpData = bitmap.LockBits(rct, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        BitmapData ss_BmpData = bitmap_ss.LockBits(rct_ss, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);


        int org_st = org_BmpData.Stride;
        int ss_st = ss_BmpData.Stride;
        byte* org_p = (byte*)(void*)org_BmpData.Scan0;
        byte* ss_p = (byte*)(void*)ss_BmpData.Scan0;



        for (int hi = 2; hi < tgt_ptn.h + 2; hi++)
        {
            for (int wd = 6; wd < (tgt_ptn.w + 2) * 3; wd += 3)
            {

                    org_clr.R = ss_p[ss_st * hi + wd + 2];
                    org_clr.G = ss_p[ss_st * hi + wd + 1];
                    org_clr.B = ss_p[ss_st * hi + wd];


                    a[0] = ss_p[ss_st * (hi - 1) + (wd - 3) + 2];
                    b[0] = ss_p[ss_st * (hi - 1) + (wd - 3) + 1];
                    c[0] = ss_p[ss_st * (hi - 1) + (wd - 3)];

                    a[1] = ss_p[ss_st * (hi - 1) + (wd + 3) + 2];
                    b[1] = ss_p[ss_st * (hi - 1) + (wd + 3) + 1];
                    c[1] = ss_p[ss_st * (hi - 1) + (wd + 3)];

                    a[2] = ss_p[ss_st * (hi + 1) + (wd - 3) + 2];
                    b[2] = ss_p[ss_st * (hi + 1) + (wd - 3) + 1];
                    c[2] = ss_p[ss_st * (hi + 1) + (wd - 3)];

                    a[3] = ss_p[ss_st * (hi + 1) + (wd + 3) + 2];
                    b[3] = ss_p[ss_st * (hi + 1) + (wd + 3) + 1];
                    c[3] = ss_p[ss_st * (hi + 1) + (wd + 3)];
                    a[4] = org_clr.R;
                    b[4] = org_clr.G;
                    c[4] = org_clr.B;

                    // All five slots are rewritten for every pixel, so reusing the arrays is fine;
                    // after sorting, index 2 is the median.
                    Array.Sort(a, 0, 5);
                    Array.Sort(b, 0, 5);
                    Array.Sort(c, 0, 5);



                    org_p[org_st * (hi - 2) + (wd - 6) + 2] = 
                        RGB_rimit_ctr_pt(a[2] * edg_ps + org_clr.R * bk_ps);
                    org_p[org_st * (hi - 2) + (wd - 6) + 1] =
                        RGB_rimit_ctr_pt(b[2] * edg_ps + org_clr.G * bk_ps);
                    org_p[org_st * (hi - 2) + (wd - 6)] = 
                        RGB_rimit_ctr_pt(c[2] * edg_ps + org_clr.B * bk_ps);




            }
        }
        
        bitmap_ss.UnlockBits(ss_BmpData);
        bitmap.UnlockBits(org_BmpData);

    }


    /// <summary>
    /// Box blur along rows (mode 0) or columns (mode 1) over the whole image, reading bitmap_log
    /// and writing bitmap. The centre is counted twice. Another mode leaves st_num at 0, so nothing
    /// is written. Both locks use bitmap's size. The leading loop reads up to index 2*cvt_ps, so
    /// each line needs more than 2*cvt_ps pixels.
    /// </summary>
    public unsafe void cvt_BSD(ptn_data tgt_ptn, int cvt_mode, int cvt_ps)
    {
        int x; int y; 
        int ax = 0;
        int st_num = 0; int end_num = 0;
        int stp_dt = 1;
        int blr_lvl_x = 0; int blr_lvl_y = 0; 
        int ws_x; int ws_y;
        int rdr_sp; int rdr_ep;

        clr_dt wk_clr = new clr_dt();
        clr_dt uo_clr = new clr_dt();
        clr_dt don_del_clr = new clr_dt();


        Rectangle rct = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

        BitmapData org_BmpData = bitmap.LockBits( rct, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        BitmapData ss_BmpData = bitmap_log.LockBits(rct,System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);


        int org_st = org_BmpData.Stride;
        int ss_st = ss_BmpData.Stride;
        byte* org_p = (byte*)(void*)org_BmpData.Scan0;
        byte* ss_p = (byte*)(void*)ss_BmpData.Scan0;

        // stp_dt and ax swap the roles of x and y: with (1,0) x walks along a row of y; with (0,1)
        // ws_x = y and ws_y = x, so x walks down column y.
        switch (cvt_mode)
        {
            case 0:
                blr_lvl_x = cvt_ps;
                blr_lvl_y = cvt_ps;
                stp_dt = 1;
                ax = 0;
                end_num = bitmap_log.Width;
                st_num = bitmap_log.Height; 
                break;
            case 1:
                blr_lvl_x = cvt_ps;
                blr_lvl_y = cvt_ps;
                stp_dt = 0;
                ax = 1;
                end_num = bitmap_log.Height;
                st_num = bitmap_log.Width;
                break;
        }




        for (y = 0; y < st_num; y++)
        {
            don_del_clr.R = 0;
            don_del_clr.G = 0;
            don_del_clr.B =0;

            // Primes the running sum with samples 0..blr-1 of the line before the first output
            // pixel.
            for (x = 0; x < blr_lvl_x; x++)
            {
                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (y * stp_dt) + (x * ax);

                don_del_clr.R += ss_p[ss_st * ws_y + ws_x * 3 + 2];
                don_del_clr.G += ss_p[ss_st * ws_y + ws_x * 3 + 1];
                don_del_clr.B += ss_p[ss_st * ws_y + ws_x * 3];
            }

            rdr_sp =  0;
            rdr_ep = (blr_lvl_y + 1);

            






            // Leading edge: the window only grows, so the divisor grows with x instead of using
            // the full window width. Every divisor counts the window plus the centre added again.
            for (x = rdr_sp; x < rdr_ep; x++)
            {
                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                wk_clr.R = ss_p[ss_st * ws_y + ws_x * 3 + 2];
                wk_clr.G = ss_p[ss_st * ws_y + ws_x * 3 + 1];
                wk_clr.B = ss_p[ss_st * ws_y + ws_x * 3];

                ws_x = ((x + blr_lvl_x) * stp_dt) + (y * ax);
                ws_y = ((x + blr_lvl_x) * ax) + (y * stp_dt);

                don_del_clr.R += ss_p[ss_st * ws_y + ws_x * 3 + 2];
                don_del_clr.G += ss_p[ss_st * ws_y + ws_x * 3 + 1];
                don_del_clr.B += ss_p[ss_st * ws_y + ws_x * 3];

                uo_clr.R = (don_del_clr.R + wk_clr.R) / (blr_lvl_x + x + 2);
                uo_clr.G = (don_del_clr.G + wk_clr.G) / (blr_lvl_x + x + 2);
                uo_clr.B = (don_del_clr.B + wk_clr.B) / (blr_lvl_x + x + 2);



                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                org_p[org_st * ws_y + ws_x * 3 + 2] = RGB_rimit_ctr_pt(uo_clr.R);
                org_p[org_st * ws_y + ws_x * 3 + 1] = RGB_rimit_ctr_pt(uo_clr.G);
                org_p[org_st * ws_y + ws_x * 3] = RGB_rimit_ctr_pt(uo_clr.B);
                
            }


            // Middle stretch: each step drops sample x-blr-1 and adds x+blr, so the window is
            // x-blr..x+blr. Example: radius 2 at x = 3 drops 0 and adds 5, giving samples 1..5 and
            // divisor 6.
            for (x = rdr_ep; x < end_num - blr_lvl_x  ; x++)
            {
                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                wk_clr.R = ss_p[ss_st * ws_y + ws_x * 3 + 2];
                wk_clr.G = ss_p[ss_st * ws_y + ws_x * 3 + 1];
                wk_clr.B = ss_p[ss_st * ws_y + ws_x * 3];

                ws_x = ((x - blr_lvl_y - 1) * stp_dt) + (y * ax);
                ws_y = ((x - blr_lvl_y - 1) * ax) + (y * stp_dt);

                don_del_clr.R -= ss_p[ss_st * ws_y + ws_x * 3 + 2];
                don_del_clr.G -= ss_p[ss_st * ws_y + ws_x * 3 + 1];
                don_del_clr.B -= ss_p[ss_st * ws_y + ws_x * 3];

                ws_x = ((x + blr_lvl_x) * stp_dt) + (y * ax);
                ws_y = ((x + blr_lvl_x) * ax) + (y * stp_dt);

                don_del_clr.R += ss_p[ss_st * ws_y + ws_x * 3 + 2];
                don_del_clr.G += ss_p[ss_st * ws_y + ws_x * 3 + 1];
                don_del_clr.B += ss_p[ss_st * ws_y + ws_x * 3];

                uo_clr.R = (don_del_clr.R + wk_clr.R) / (blr_lvl_y + blr_lvl_x + 2);
                uo_clr.G = (don_del_clr.G + wk_clr.G) / (blr_lvl_y + blr_lvl_x + 2);
                uo_clr.B = (don_del_clr.B + wk_clr.B) / (blr_lvl_y + blr_lvl_x + 2);

                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                org_p[org_st * ws_y + ws_x * 3 + 2] = RGB_rimit_ctr_pt(uo_clr.R);
                org_p[org_st * ws_y + ws_x * 3 + 1] = RGB_rimit_ctr_pt(uo_clr.G);
                org_p[org_st * ws_y + ws_x * 3] = RGB_rimit_ctr_pt(uo_clr.B);


            }

            // Trailing edge: samples are only removed. The window x-blr..end-1 plus the centre
            // gives divisor blr+1+end-x. Example: radius 2, length 10, x = 9 gives window 7..9 and
            // divisor 4.
            rdr_sp = (end_num - blr_lvl_x);
            rdr_ep = end_num;

            

            for (x = rdr_sp; x < rdr_ep ; x++)
            {
                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                wk_clr.R = ss_p[ss_st * ws_y + ws_x * 3 + 2];
                wk_clr.G = ss_p[ss_st * ws_y + ws_x * 3 + 1];
                wk_clr.B = ss_p[ss_st * ws_y + ws_x * 3];

                ws_x = ((x - blr_lvl_y - 1) * stp_dt) + (y * ax);
                ws_y = ((x - blr_lvl_y - 1) * ax) + (y * stp_dt);
                don_del_clr.R -= ss_p[ss_st * ws_y + ws_x * 3 + 2];
                don_del_clr.G -= ss_p[ss_st * ws_y + ws_x * 3 + 1];
                don_del_clr.B -= ss_p[ss_st * ws_y + ws_x * 3];



                uo_clr.R = (don_del_clr.R + wk_clr.R) / (blr_lvl_y + blr_lvl_x + 1 + (rdr_sp - x));
                uo_clr.G = (don_del_clr.G + wk_clr.G) / (blr_lvl_y + blr_lvl_x + 1 + (rdr_sp - x));
                uo_clr.B = (don_del_clr.B + wk_clr.B) / (blr_lvl_y + blr_lvl_x + 1 + (rdr_sp - x));



                ws_x = (x * stp_dt) + (y * ax);
                ws_y = (x * ax) + (y * stp_dt);

                org_p[org_st * ws_y + ws_x * 3 + 2] = RGB_rimit_ctr_pt(uo_clr.R);
                org_p[org_st * ws_y + ws_x * 3 + 1] = RGB_rimit_ctr_pt(uo_clr.G);
                org_p[org_st * ws_y + ws_x * 3] = RGB_rimit_ctr_pt(uo_clr.B);

            }
        }

        bitmap_log.UnlockBits(ss_BmpData);
        bitmap.UnlockBits(org_BmpData);
    }



    /// <summary>
    /// Clamps each of R, G and B to 0..255 and returns in_clr.
    /// </summary>
    public clr_dt RGB_rimit_ctr(clr_dt in_clr)
    {
        if (in_clr.R > 255) { in_clr.R = 255; }
        if (in_clr.R < 0) { in_clr.R = 0; }
        if (in_clr.G > 255) { in_clr.G = 255; }
        if (in_clr.G < 0) { in_clr.G = 0; }
        if (in_clr.B > 255) { in_clr.B = 255; }
        if (in_clr.B < 0) { in_clr.B = 0; }

        return in_clr;
    }

    /// <summary>
    /// Clamps to 0..255, then the cast truncates toward zero: 254.9 gives 254 and -3 gives 0.
    /// </summary>
    public byte RGB_rimit_ctr_pt(double in_clr)
    {
        if (in_clr > 255) { in_clr = 255; }
        if (in_clr < 0) { in_clr = 0; }

        return (byte)in_clr;
    }




    /// <summary>
    /// Grows the tile by in_tgt_rng on every side and reports how far it overhangs the bitmap. x
    /// and y hold the left and top overhang. w and h hold the right and bottom overhang, or the
    /// left and top overhang when nothing sticks out on that side. Fields not assigned keep what
    /// new ptn_data() gives. Example: x 1, w 10, range 3 on a 20-wide bitmap gives x = 2 and w = 2.
    /// </summary>
    public ptn_data xy_rimit_ctr(int in_tgt_rng, ptn_data tgt_ptn)
    {
        ptn_data end_ptn = new ptn_data();

        int xx = tgt_ptn.x - in_tgt_rng;
        int yy = tgt_ptn.y - in_tgt_rng;
        int ww = tgt_ptn.w + in_tgt_rng * 2;
        int hh = tgt_ptn.h + in_tgt_rng * 2;


        if (xx  < 0) { end_ptn.x = 0 - xx ; }
        if (yy  < 0) { end_ptn.y = 0 - yy ; }
        if (xx  < 0) { end_ptn.w = 0 - xx ; }
        if (yy  < 0) { end_ptn.h = 0 - yy ; }

        if (xx + ww > bitmap.Width) { end_ptn.w = xx + ww - bitmap.Width; }
        if (yy + hh > bitmap.Height) { end_ptn.h = yy + hh - bitmap.Height; }

        return end_ptn;
    }




    /// <summary>
    /// Empty hook that a derived class can override; cvt_define calls it after msg_rcv.define.
    /// </summary>
    protected virtual void event_cvt_define()
    {
    }
    /// <summary>
    /// Empty hook that a derived class can override; cvt_don calls it after every message, with the
    /// same message and tile.
    /// </summary>
    protected virtual void event_cvt_don(msg_data in_msg, ptn_data tgt_ptn)
    {
    }
}
