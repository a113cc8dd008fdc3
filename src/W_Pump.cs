/*
 * Graph_Func scales and draws an x–y chart, while Range and P_Calcu turn a flow rate and head into
 * a nominal pump size, velocities and a pump code string. A caller first passes a MaxMin_Data to
 * Set_GraphScale, which picks linear or log10 per axis and rounds the bounds outward. The rounded
 * bounds and a pixel Size then go to GetMagnification for pixels per unit, or per decade on a log
 * axis. GetPoint uses that result and an origin pixel to place values, and GraphPaper and
 * DrawLoadGraph build on it to draw the grid, labels and curve. Set_GraphScale must therefore run
 * before GetMagnification, and both before any drawing, since every later step reads the log flags
 * and rounded bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace W_Pump
{
    /// <summary>
    /// Chart helper that works on MaxMin_Data bounds and Mag_Data scale factors handed in by the
    /// caller, and draws onto a caller-supplied Graphics.
    /// </summary>
    public class Graph_Func
    {
        /// <summary>
        /// The four setters below write here; Set_GraphScale takes its own MaxMin_Data argument,
        /// whose name hides this field inside that method.
        /// </summary>
        MaxMin_Data mm = new MaxMin_Data();

        /// <summary>
        /// Each setter writes one bound of the field mm and nothing else.
        /// </summary>
        public void Set_MinX(double x)
        {
            mm.m_Xmin = x;
        }

        public void Set_MaxX(double x)
        {
            mm.m_Xmax = x;
        }

        public void Set_MinY(double y)
        {
            mm.m_Ymin = y;
        }

        public void Set_MaxY(double y)
        {
            mm.m_Ymax = y;
        }

        /// <summary>
        /// Sets m_LogX and m_LogY, then replaces all four bounds with rounded values and returns
        /// the same mm it was given.
        /// </summary>
        public MaxMin_Data Set_GraphScale(MaxMin_Data mm)
        {
            // A new Form1 is built only to read Get_Vsize and Get_Hsize for the span tests below.
            Form1 fm = new Form1();

            // X精度設定
            if(mm.m_Xmin > 0)
            {
                // Log scale is chosen when max/min exceeds 20 or the span exceeds four times
                // Get_Vsize. For example, 10 to 500 gives a ratio of 50, so the axis is log. When
                // m_Xmin is zero or negative, m_LogX keeps whatever value it had.
                if (System.Math.Abs(mm.m_Xmax / mm.m_Xmin) > 20 || (mm.m_Xmax - mm.m_Xmin) > fm.Get_Vsize() * 4 )
                {
                    mm.m_LogX = true;
                }
                else
                {
                    mm.m_LogX = false;
                }
            }

            // Y精度設定
            if(mm.m_Ymin > 0)
            {
                // Same test for Y, but the span is compared with Get_Hsize; m_LogY is likewise
                // left as it was when m_Ymin is not positive.
                if(System.Math.Abs(mm.m_Ymax / mm.m_Ymin) > 20 || (mm.m_Ymax - mm.m_Ymin) > fm.Get_Hsize() * 4)
                {
                    mm.m_LogY = true;
                }
                else
                {
                    mm.m_LogY = false;
                }
            }
            
            // グラフの座標始点を求める
            mm.m_Xmin = GetBaseX_min(mm);
            // Rounding runs only after both flags are set, because each GetBase method branches on
            // them. m_Xmin is already overwritten here, which is harmless because GetBaseX_max
            // reads only m_Xmax.
            mm.m_Xmax = GetBaseX_max(mm);
            mm.m_Ymin = GetBaseY_min(mm);
            mm.m_Ymax = GetBaseY_max(mm);

            // The argument itself carries the changed flags and bounds back to the caller.
            return mm;
        }

        // グラフの座標始点を求める
        double GetBaseX_min(MaxMin_Data mm)
        {
            // Rounds the X minimum down to a neat value by scaling it to a mantissa in [1,10)
            // while counting powers of ten in nCount. It then rebuilds the value from a rounded
            // mantissa.
            double d_base = 0.0;
            double d_min = mm.m_Xmin;

            int nCount = 0;
            // Values of 10 or more are divided down. For example, 182.2 becomes 1.822 with nCount
            // 2.
            if (d_min >= 10)
            {
                //whileループは整数部分の桁数を求める
                while (d_min >= 10)
                {
                    d_min = d_min / 10;     // ここで1.XXの形にする
                    nCount++;
                }

                if (mm.m_LogX)      // 座標は対数
                {
                    // On a log axis the mantissa is dropped entirely, leaving the decade
                    // 10^nCount.
                    d_base = 1 * System.Math.Pow(10, nCount);
                    return d_base;  //182.2   → 100
                    // 1234.2 → 1000
                }
                else
                {
                    // Floor keeps the leading digit. For example, 5678 becomes 5.678 with nCount
                    // 3, which gives 5000.
                    d_base = System.Math.Floor(d_min) * System.Math.Pow(10, nCount);
                    return d_base;  // 182.2   → 100
                                    // 1234.2 → 1000
                }
            }
            else if (d_min == 0)    // 下限が0のときは0を返す
            {
                // Zero stays zero, so a chart starting at the origin keeps it.
                return 0;
            }
            else if (d_min > 0 && d_min < 10)    // 下限が節点なしグラフ
            {
                //whileループは小数部分の桁数を求める
                while (d_min < 1)
                {
                    // Values below 1 are scaled up until the mantissa reaches 1, and nCount counts
                    // the decimal places. Values already in [1,10) skip the loop with nCount 0.
                    d_min = d_min * 10;
                    nCount++;
                }

                if (mm.m_LogX)      // 座標は対数
                {
                    // With nCount 0 this returns 1, so any log-axis minimum from 1 up to 10 starts
                    // at 1.
                    d_base = 1 / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.1
                                    // 0.00053 → 0.0001
                    // 0.856 → 0.1
                }
                else        // リニア座標
                {
                    // 5以上は5とする
                    if (d_min >= 5 && d_min < 10)
                    {
                        // The linear mantissa is snapped down to 5, 2 or 1. For example, 3.7
                        // becomes 2, and 0.856 (mantissa 8.56, nCount 1) gives 0.5.
                        d_min = 5;
                    }

                    // 2～5は2とする
                    if (d_min >= 2 && d_min < 5)
                    {
                        d_min = 2;
                    }

                    // 2未満は1とする
                    if (d_min < 2)
                    {
                        d_min = 1;
                    }

                    d_base = System.Math.Floor(d_min) / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.1
                    // 0.00053 → 0.0005
                    // 0.856 → 0.5

                }
            }
            else if (d_min < 0) // グラフの下限がマイナス
            {
                // For negatives the magnitude is handled, and the result is negated at the end.
                // The log flag is not consulted here.
                d_min = System.Math.Abs(d_min);    // とりあえず絶対値に変更

                if (d_min >= 10)
                {
                    //whileループは整数部分の桁数を求める
                    while (d_min >= 10)
                    {
                        d_min = d_min / 10;     // ここで1.XXの形にする
                        nCount++;
                    }

                    // Ceiling on the magnitude pushes the bound further below zero, so -182.2
                    // gives mantissa 1.822 and returns -200.
                    d_base = -(System.Math.Ceiling(d_min) * System.Math.Pow(10, nCount));

                    return d_base;  // 182.2   → -200
                    // 1234.2 → -2000
                }
                if (d_min < 10)
                {
                    //whileループは小数部分の桁数を求める
                    while (d_min < 1)
                    {
                        d_min *= 10;
                        nCount++;
                    }

                    // Small negatives round the same way. For example, -0.135 becomes 1.35 with
                    // nCount 1 and gives -0.2, while -3.2 gives -4.
                    d_base = -(System.Math.Ceiling(d_min) / System.Math.Pow(10, nCount));
                }
            }

            // Reached after the small-negative branch, or with 0.0 when no branch matched, as with
            // NaN.
            return d_base;
        }

        // グラフの座標始点を求める
        double GetBaseX_max(MaxMin_Data mm)
        {
            // Rounds the X maximum up, mirroring GetBaseX_min: up to the next decade on a log
            // axis, and up on the leading digits on a linear axis.
            double d_base = 0.0;
            double d_max = mm.m_Xmax;

            int nCount = 0;
            if (d_max >= 1)     // 1以上は切り上げ
            {
                if (mm.m_LogX)  // 座標は対数
                {
                    //whileループは整数部分の桁数を求める
                    while (d_max > 10)
                    {
                        // The test is strictly greater than 10, so exactly 10 keeps nCount 0 and
                        // returns 10.
                        d_max = d_max / 10;
                        nCount++;
                    }

                    // 82.2 becomes 8.22 with nCount 1, giving 10 × 10 = 100; 1234.2 gives nCount 3
                    // and 10000.
                    d_base = 10 * System.Math.Pow(10, nCount);
                    return d_base;  // 82.2   → 100
                    // 1234.2 → 10000
                }
                else
                {
                    //whileループは整数部分の桁数を求める
                    while (d_max >= 100)
                    {
                        // The linear branch stops at a two-digit mantissa, so the bound is rounded
                        // up on two significant digits rather than one.
                        d_max = d_max / 10;
                        nCount++;
                    }

                    // 82.2 needs no division, so Ceiling gives 83. 1234.2 becomes 12.342 with
                    // nCount 2, giving 1300.
                    d_base = System.Math.Ceiling(d_max) * System.Math.Pow(10, nCount);
                    return d_base;  // 82.2   → 83
                    // 1234.2 → 1300
                }
            }
            else if (d_max == 0) // 上限が0のときは0を返す
            {
                return 0;
            }
            else if (d_max > 0 && d_max < 1)
            {
                //whileループは小数部分の桁数を求める
                while (d_max < 1)
                {
                    // Values below 1 are scaled up to a mantissa of at least 1, and nCount counts
                    // the decimal places.
                    d_max = d_max * 10;
                    nCount++;
                }

                if (mm.m_LogX)  // 座標は対数
                {
                    // A log maximum below 1 goes to the next decade. For example, 0.00053 gives
                    // nCount 4 and 0.001.
                    d_base = 10 / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 1
                    // 0.00053 → 0.001
                    // 0.856 → 1
                }
                else        // リニア座標
                {
                    // 5～10は10とする
                    if (d_max >= 5 && d_max < 10)
                    {
                        // The linear mantissa is snapped up to 2, 5 or 10, the counterpart of the
                        // 1/2/5 steps used for the minimum.
                        d_max = 10;
                    }

                    // 2～5は5とする
                    if (d_max >= 2 && d_max < 5)
                    {
                        d_max = 5;
                    }

                    // 1～2は2とする
                    if (d_max < 2)
                    {
                        d_max = 2;
                    }

                    // 0.135 has mantissa 1.35, which snaps to 2 and gives 0.2. 0.856 has mantissa
                    // 8.56, which snaps to 10 and gives 1.
                    d_base = System.Math.Ceiling(d_max) / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.2
                    // 0.00053 → 0.001
                    // 0.856 → 1

                }
            }
            else if (d_max < 0)     // グラフの上限がマイナス
            {
                // A negative maximum is rounded toward zero, which raises the bound.
                d_max = System.Math.Abs(d_max);
                if (d_max >= 10)
                {
                    while (d_max >= 10)
                    {
                        d_max = d_max / 10;
                        nCount++;
                    }

                    // -182.2 gives mantissa 1.822; Floor gives 1, so the result is -100.
                    d_base = -(System.Math.Floor(d_max) * System.Math.Pow(10, nCount));
                }

                else
                {
                    while (d_max < 1)
                    {
                        d_max = d_max * 10;
                        nCount++;
                    }

                    // -0.135 becomes 1.35 with nCount 1, which Floor turns into -0.1.
                    d_base = -(System.Math.Floor(d_max) / System.Math.Pow(10, nCount));
                }
            }

            return d_base;
        }

        /// <summary>
        /// Same rounding as GetBaseX_min, but driven by m_LogY. The one difference is that its
        /// negative branch for magnitudes of 10 or more keeps two significant digits.
        /// </summary>
        double GetBaseY_min(MaxMin_Data mm)
        {
            // グラフの座標始点を求める
            double d_base = 0.0;
            double d_min = mm.m_Ymin;

            int nCount = 0;
            if (d_min == 0)    // 下限が0のときは0を返す
            {
                return 0;
            }
            else if (d_min > 0 && d_min < 10)    // 下限が節点なしグラフ
            {
                //whileループは小数部分の桁数を求める
                while (d_min < 1)
                {
                    d_min = d_min * 10;
                    nCount++;
                }

                if (mm.m_LogY)      // 座標は対数
                {
                    d_base = 1 / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.1
                                    // 0.00053 → 0.0001
                    // 0.856 → 0.1
                }
                else        // リニア座標
                {
                    // 5以上は5とする
                    if (d_min >= 5 && d_min < 10)
                    {
                        d_min = 5;
                    }

                    // 2～5は2とする
                    if (d_min >= 2 && d_min < 5)
                    {
                        d_min = 2;
                    }

                    // 2未満は1とする
                    if (d_min < 2)
                    {
                        d_min = 1;
                    }

                    d_base = System.Math.Floor(d_min) / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.1
                    // 0.00053 → 0.0005
                    // 0.856 → 0.5

                }
            }
            else if (d_min >= 10)
            {
                //whileループは整数部分の桁数を求める
                while (d_min >= 10)
                {
                    d_min = d_min / 10;     // ここで1.XXの形にする
                    nCount++;
                }

                if (mm.m_LogY)      // 座標は対数
                {
                    d_base = 1 * System.Math.Pow(10, nCount);
                    return d_base;  // 182.2   → 100
                    // 1234.2 → 1000
                }
                else
                {
                    d_base = System.Math.Floor(d_min) * System.Math.Pow(10, nCount);
                    return d_base;  // 182.2   → 100
                    // 1234.2 → 1000
                }
            }
            else if (d_min < 0) // グラフの下限がマイナス
            {
                d_min = System.Math.Abs(d_min);    // とりあえず絶対値に変更

                if (d_min >= 10)
                {
                    //whileループは整数部分の桁数を求める
                    while (d_min >= 100)
                    {
                        // Dividing only while 100 or more leaves two digits. -182.2 becomes 18.22
                        // with nCount 1, so Ceiling gives 19 and the result is -190.
                        d_min = d_min / 10;
                        nCount++;
                    }

                    d_base = -(System.Math.Ceiling(d_min) * System.Math.Pow(10, nCount));

                    return d_base;  // 182.2   → -190
                    // 1234.2 → -1300
                }
                if (d_min < 10)
                {
                    //whileループは小数部分の桁数を求める
                    while (d_min < 1)
                    {
                        d_min *= 10;
                        nCount++;
                    }

                    d_base = -(System.Math.Ceiling(d_min) / System.Math.Pow(10, nCount));
                }
            }

            return d_base;
        }

        /// <summary>
        /// Same rounding as GetBaseX_max, driven by m_LogY.
        /// </summary>
        double GetBaseY_max(MaxMin_Data mm)
        {
            double d_base = 0.0;
            double d_max = mm.m_Ymax;

            int nCount = 0;
            if (d_max >= 1)     // 1以上は切り上げ
            {
                if (mm.m_LogY)  // 座標は対数
                {
                    //whileループは整数部分の桁数を求める
                    while (d_max > 10)
                    {
                        d_max = d_max / 10;
                        nCount++;
                    }

                    d_base = 10 * System.Math.Pow(10, nCount);
                    return d_base;  // 82.2   → 100
                    // 1234.2 → 10000
                }
                else
                {
                    //whileループは整数部分の桁数を求める
                    while (d_max > 100)
                    {
                        // The test is strictly greater than 100, so exactly 100 stays as 100 with
                        // nCount 0; this gives the same result the X version reaches through 10 ×
                        // 10.
                        d_max = d_max / 10;
                        nCount++;
                    }

                    d_base = System.Math.Ceiling(d_max) * System.Math.Pow(10, nCount);
                    return d_base;  // 82.2   → 83
                    // 1234.2 → 1300
                }
            }
            else if (d_max == 0) // 上限が0のときは0を返す
            {
                return 0;
            }
            else if (d_max > 0 && d_max < 1)
            {
                //whileループは小数部分の桁数を求める
                while (d_max < 1)
                {
                    d_max = d_max * 10;
                    nCount++;
                }

                if (mm.m_LogY)  // 座標は対数
                {
                    d_base = 10 / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 1
                    // 0.00053 → 0.001
                    // 0.856 → 1
                }
                else        // リニア座標
                {
                    // 5～10は10とする
                    if (d_max >= 5 && d_max < 10)
                    {
                        d_max = 10;
                    }

                    // 2～5は5とする
                    if (d_max >= 2 && d_max < 5)
                    {
                        d_max = 5;
                    }

                    // 1～2は2とする
                    if (d_max < 2)
                    {
                        d_max = 2;
                    }

                    d_base = System.Math.Ceiling(d_max) / System.Math.Pow(10, nCount);
                    return d_base;  // 0.135   → 0.2
                    // 0.00053 → 0.001
                    // 0.856 → 1

                }
            }
            else if (d_max < 0)     // グラフの上限がマイナス
            {
                d_max = System.Math.Abs(d_max);
                if (d_max >= 10)
                {
                    while (d_max >= 10)
                    {
                        d_max = d_max / 10;
                        nCount++;
                    }

                    d_base = -(System.Math.Floor(d_max) * System.Math.Pow(10, nCount));
                }
                else
                {
                    while (d_max < 1)
                    {
                        d_max = d_max * 10;
                        nCount++;
                    }

                    d_base = -(System.Math.Floor(d_max) / System.Math.Pow(10, nCount));
                }
            }

            return d_base;
        }

        /// <summary>
        /// Returns pixels per data unit on linear axes and pixels per decade on log axes. For
        /// example, a width of 500 over log bounds 100 to 10000 spans log10(100) = 2 decades,
        /// giving 250.
        /// </summary>
        public Mag_Data GetMagnification(Size size, MaxMin_Data mm)
        {
            Mag_Data mag = new Mag_Data();
            double d_tmp_x = 0.0;
            double d_grp_rangex;

            if (mm.m_LogX)
            {
                // The log span needs both bounds positive, which Set_GraphScale only guarantees
                // for the flag it actually set.
                d_tmp_x = System.Math.Log10(mm.m_Xmax / mm.m_Xmin);
            }
            else
            {
                d_tmp_x = mm.m_Xmax - mm.m_Xmin;
            }
            // Size.Width is an int divided by a double, so the result is floating point. An equal
            // min and max makes the divisor zero, which in double arithmetic gives infinity
            // instead of an exception.
            d_grp_rangex = size.Width / d_tmp_x;

            double d_tmp_y = 0;
            double d_grp_rangey;
            if (mm.m_LogY)
            {
                d_tmp_y = System.Math.Log10(mm.m_Ymax / mm.m_Ymin);
            }
            else
            {
                d_tmp_y = mm.m_Ymax - mm.m_Ymin;
            }

            d_grp_rangey = size.Height / d_tmp_y;

            mag.m_MagX = d_grp_rangex;
            mag.m_MagY = d_grp_rangey;

            return mag;
        }

        /// <summary>
        /// Scales the lower-left corner, m_Xmin and m_Ymin, into pixel offsets. It adds no origin
        /// and does not flip Y, unlike GetPoint.
        /// </summary>
        public Point TransferPoint(MaxMin_Data mm, Mag_Data mg)
        {
            Point pt = new Point();

            double x = mm.m_Xmin;

            if(mm.m_LogX)
            {
                // The int cast truncates toward zero.
                pt.X = (int)(System.Math.Log10(x) * mg.m_MagX);
            }
            else
            {
                pt.X = (int)(x * mg.m_MagX);
            }

            double y = mm.m_Ymin;
            if (mm.m_LogY)
            {
                pt.Y = (int)(System.Math.Log10(y) * mg.m_MagY);
            }
            else
            {
                pt.Y = (int)(y * mg.m_MagY);
            }

            return pt;
        }

        /// <summary>
        /// Draws vertical grid lines across the Y range and horizontal ones across the X range,
        /// with value labels. Each axis is drawn in log or linear style according to its flag.
        /// </summary>
        public void GraphPaper(Graphics g, Point zero_pt, MaxMin_Data mm, Mag_Data mg)
        {
            Pen p_thin = new Pen(Color.LightGray);
            Pen p_wide = new Pen(Color.Blue);

            Point pt1, pt2;        // プロット座標

            double dWk_x;
            double dWk_y;

            // X方向のグラフ目盛りを設定する
            if (mm.m_LogX)
            {
                // The number of decades between the bounds; it is a whole number when
                // Set_GraphScale rounded both bounds to powers of ten.
                double d_tmpX = System.Math.Log10(mm.m_Xmax / mm.m_Xmin);

                // Because i is compared with a double, a fractional decade count still gets one
                // extra pass. For example, 2.3 decades gives three passes.
                for (int i = 0; i < d_tmpX; i++)
                {
                    for (int j = 1; j <= 10; j++)
                    {
                        // With m_Xmin 100, pass i = 1 draws lines at 1000, 2000, …, 10000.
                        dWk_x = (System.Math.Pow(10, i) * j) * mm.m_Xmin;

                        pt1 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymin);
                        pt2 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymax);

                        // Decade lines are blue and the 2–9 lines are grey. The j = 10 line of one
                        // pass falls on the j = 1 line of the next pass, so it is drawn twice.
                        if (j == 1 || j == 10)
                        {
                            g.DrawLine(p_wide, pt1.X, pt1.Y, pt2.X, pt2.Y);
                            if (j == 1)
                            {
                                // Only the first line of each decade is labelled, and since count
                                // is 0, the axis title is drawn again with each label.
                                BaseValue_X(g, zero_pt, mg, pt2, dWk_x, 0);
                            }
                        }
                        else
                        {
                            g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                }
            }
            else    // リニア座標
            {
                double d_range = mm.m_Xmax - mm.m_Xmin;
                // Step width for the linear grid, derived from the minimum and the span.
                double graph_scale = Get_GraphScale(mm.m_Xmin, d_range);

                int j = 1;
                double bw_x = graph_scale;
                // Finds the smallest positive multiple of graph_scale that reaches |m_Xmin|. For
                // example, a step of 100 and a minimum of 250 gives 300.
                while (bw_x < System.Math.Abs(mm.m_Xmin))
                {
                    bw_x = graph_scale * j;
                    j++;
                }
                if (mm.m_Xmin < 0)
                {
                    // For a negative minimum the first grid value sits at or below it. For
                    // example, -250 gives -300, and the following steps climb toward zero.
                    bw_x = -bw_x;
                }

                dWk_x = mm.m_Xmin;

                // 左端の座標
                pt1 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymin);
                pt2 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymax);

                // A left edge at zero is drawn as the wide blue axis line at the origin's X.
                if (dWk_x == 0)
                {
                    g.DrawLine(p_wide, zero_pt.X, pt1.Y, zero_pt.X, pt2.Y);
                }
                else
                {
                    g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }

                // 目盛り
                BaseValue_X(g, zero_pt, mg, pt2, dWk_x, 0);

                // Walks grid values up to and including m_Xmax. The starting value m_Xmin was
                // already drawn above, and any value at or below it is skipped by the next test.
                j = 0;
                int m = 1;
                while (dWk_x <= mm.m_Xmax)
                {
                    // Skips the starting value and any multiple below the minimum; only lines
                    // strictly inside are drawn here.
                    if (dWk_x > mm.m_Xmin)
                    {
                        pt1 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymin);
                        pt2 = GetPoint(zero_pt, mm, mg, dWk_x, mm.m_Ymax);

                        if (dWk_x == 0)
                        {
                            g.DrawLine(p_wide, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                        else
                        {
                            g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }

                        // m counts drawn lines from 1. BaseValue_X has cases only up to 2, so with
                        // bounds 0 to 1000 and step 100 only 0, 100 and 200 receive text.
                        BaseValue_X(g, zero_pt, mg, pt2, dWk_x, m);
                        m++;
                    }

                    // Each grid value is recomputed from bw_x plus j steps rather than added to
                    // the last one, so float error does not build up along the row.
                    dWk_x = bw_x + (graph_scale * j);
                    j++;
                }
            }

            // Y軸目盛り
            if (mm.m_LogY)   // Y軸が対数
            {
                // Y grid repeats the X logic with horizontal lines spanning m_Xmin to m_Xmax.
                double d_tmpY = System.Math.Log10(mm.m_Ymax / mm.m_Ymin);

                for (int i = 0; i < d_tmpY; i++)
                {
                    for (int j = 1; j <= 10; j++)
                    {
                        // With m_Ymin 1, pass i = 0 draws lines at 1 through 10.
                        dWk_y = (System.Math.Pow(10, i) * j) * mm.m_Ymin;

                        pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, dWk_y);
                        pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, dWk_y);

                        if (j == 1 || j == 10)
                        {
                            g.DrawLine(p_wide, pt1.X, pt1.Y, pt2.X, pt2.Y);
                            if (j == 1)
                            {
                                BaseValue_Y(g, zero_pt, mg, pt2, dWk_y, 0);
                            }
                        }
                        else
                        {
                            g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                }
            }
            else    // リニア座標
            {
                double d_range = mm.m_Ymax - mm.m_Ymin;
                // The Y step comes from the Y minimum and span, independent of the X step.
                double graph_scale = Get_GraphScale(mm.m_Ymin, d_range);

                int j = 1;
                double bw_y = graph_scale;
                while (bw_y < System.Math.Abs(mm.m_Ymin))
                {
                    bw_y = graph_scale * j;
                    j++;
                }

                if (mm.m_Ymin < 0)
                {
                    bw_y = -bw_y;
                }

                // The bottom edge is drawn first; when it lies at zero it gets the wide axis line.
                dWk_y = mm.m_Ymin;

                // 下端の座標
                pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, dWk_y);
                pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, dWk_y);

                if (dWk_y == 0)
                {
                    g.DrawLine(p_wide, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }
                else
                {
                    g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }

                // 目盛り
                BaseValue_Y(g, zero_pt, mg, pt2, dWk_y, 0);

                j = 0;
                int m = 1;
                // Same walk as for X, so horizontal lines run up to and including m_Ymax.
                while (dWk_y <= mm.m_Ymax)
                {
                    if (dWk_y > mm.m_Ymin)
                    {
                        pt1 = GetPoint(zero_pt, mm, mg, mm.m_Xmin, dWk_y);
                        pt2 = GetPoint(zero_pt, mm, mg, mm.m_Xmax, dWk_y);

                        if (dWk_y == 0)
                        {
                            g.DrawLine(p_wide, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                        else
                        {
                            g.DrawLine(p_thin, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }

                        BaseValue_Y(g, zero_pt, mg, pt2, dWk_y, m);
                        m++;
                    }

                    dWk_y = bw_y + (graph_scale * j);
                    j++;
                }
            }

            // The pens are created per call and released here once both axes are drawn.
            p_thin.Dispose();
            p_wide.Dispose();
        }

        /// <summary>
        /// Draws one X value, and for count 0 also the axis title above it. pt is the top end of
        /// the grid line as GraphPaper passes it.
        /// </summary>
        public void BaseValue_X(Graphics g, Point zero_pt, Mag_Data mg, Point pt, double value, int count)
        {
            string str;
            Font fnt = new Font("MS UI Gothic", 10);

            // Comparing with 0 also catches negative zero, so it prints as "0.0" without a sign.
            // Other values use one decimal; for example, 1234.56 prints as "1234.6".
            if (value == 0)
            {
                str = "0.0";
            }
            else
            {
                str = value.ToString("0.0");
            }

            // Count 1 drops the text 15 pixels lower than count 2. Any count other than 0, 1 or 2
            // matches no case and draws nothing.
            switch (count)
            {
                case 0:
                    g.DrawString("流量 (L/min)", fnt, Brushes.Black, pt.X - 20, pt.Y - 20);
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 20, pt.Y);
                    break;

                case 1:
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 20, pt.Y + 15);
                    break;

                case 2:
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 20, pt.Y);
                    break;
            }

            fnt.Dispose();
        }

        /// <summary>
        /// Y counterpart of BaseValue_X. GraphPaper passes the right-hand end of the horizontal
        /// line as pt, and the text is pulled 40–50 pixels left of it.
        /// </summary>
        public void BaseValue_Y(Graphics g, Point zero_pt, Mag_Data mg, Point pt, double value, int count)
        {
            string str;
            Font fnt = new Font("MS UI Gothic", 10);

            if (value == 0)
            {
                str = "0.0";
            }
            else
            {
                str = value.ToString("0.0");
            }

            switch (count)
            {
                case 0:
                    g.DrawString("水頭 (m)", fnt, Brushes.Black, pt.X - 40, pt.Y + 10);
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 40, pt.Y - 5);
                    break;

                case 1:
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 50, pt.Y - 5);
                    break;

                case 2:
                    g.DrawString(str, fnt, Brushes.Black, pt.X - 40, pt.Y - 5);
                    break;
            }

            fnt.Dispose();
        }

        /// <summary>
        /// Picks a linear grid step. The span is divided into 5 to 10 parts while the part is
        /// larger than min, then rounded up to one significant digit, and finally cut tenfold if
        /// fewer than two steps would fit.
        /// </summary>
        public double Get_GraphScale(double min, double diff)
        {
            int cnt_scale = 0;
            int nLoop = 5;
            double tmp_diff = System.Math.Abs(diff);
            // A zero span would give a zero step that never grows, so it takes a step of 1.
            if (tmp_diff == 0)
            {
                return 1;
            }

            double tmp_scale = tmp_diff / nLoop;
            // With min 0 the loop runs until nLoop passes 10, so the step becomes diff / 10. With
            // min 200 and diff 800, 800/5 = 160 is already at most 200, so the loop is skipped.
            while (tmp_scale > min && nLoop <= 10)
            {
                tmp_scale = tmp_diff / nLoop;
                nLoop++;
            }

            // Shrinks the step below 1 and rounds the leading digit up. For example, 100 becomes 1
            // after two divisions and stays 100, while 160 becomes 0.16 after three divisions, and
            // Ceiling gives 1 × 1000.
            if (tmp_scale > 1)
            {
                while (tmp_scale > 1)
                {
                    tmp_scale /= 10;
                    cnt_scale++;
                }

                tmp_scale = System.Math.Ceiling(tmp_scale) * System.Math.Pow(10, cnt_scale);
            }

            // Any step left at most 1 is scaled up until above 0.1 and rounded up. For example,
            // 0.03 becomes 0.3 and then 0.1. A result from the block above is at least 10, so it
            // never enters here.
            if (tmp_scale <= 1)
            {
                while (tmp_scale <= 0.1)
                {
                    tmp_scale *= 10;
                    cnt_scale++;
                }

                tmp_scale = System.Math.Ceiling(tmp_scale) * System.Math.Pow(10, -cnt_scale);
            }

            // The 160 case produces 1000, and 800 / 1000 is less than 2, so the returned step is
            // 100. A negative diff also passes this test and is cut tenfold.
            if ((diff / tmp_scale) < 2)
                tmp_scale /= 10;

            return tmp_scale;
        }

        /// <summary>
        /// Maps a data value to a pixel relative to zero_pt. zero_pt is the pixel of value 0 on a
        /// linear axis, or of value 1 on a log axis, since log10(1) = 0.
        /// </summary>
        public Point GetPoint(Point zero_pt, MaxMin_Data mm, Mag_Data mg, double x, double y)
        {
            Point pt = new Point();

            pt.X = zero_pt.X;
            pt.Y = zero_pt.Y;

            double d_tmpx;
            if (mm.m_LogX)
            {
                d_tmpx = System.Math.Log10(x) * mg.m_MagX;
            }
            else
            {
                d_tmpx = x * mg.m_MagX;
            }

            double d_tmpy;
            if (mm.m_LogY)
            {
                d_tmpy = System.Math.Log10(y) * mg.m_MagY;
            }
            else
            {
                d_tmpy = y * mg.m_MagY;
            }

            pt.X += (int)d_tmpx;
            // Screen Y grows downward, so the offset is subtracted. For example, origin Y 400,
            // MagY 10 and y 20 give pixel Y 200.
            pt.Y -= (int)d_tmpy;

            return pt;
        }

        /// <summary>
        /// Marks a point with a hollow blue circle 6 pixels across, centred on pt and drawn with a
        /// 2-pixel pen.
        /// </summary>
        public void P_Set(Graphics g, Point pt)
        {
            Pen pen = new Pen(Color.Blue);
            pen.Width = 2;

            // 白丸の書く
            g.DrawArc(pen, pt.X - 3, pt.Y - 3, 6, 6, 0, 360);

            pen.Dispose();
        }

        /// <summary>
        /// Plain one-pixel black segment between two pixels.
        /// </summary>
        public void Line_Set(Graphics g, Point pt1, Point pt2)
        {
            Pen pen = new Pen(Color.Black);
            g.DrawLine(pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
            pen.Dispose();
        }

        /// <summary>
        /// Draws the list's points as connected red segments, starting from the first point whose y
        /// lies strictly between the Y bounds.
        /// </summary>
        public void DrawLoadGraph(Graphics g, Point zero_pt, Mag_Data mg, MaxMin_Data mm, GraphList graph_list)
        {
            int GTotal = 0;
            double x;
            double y;
            Point pt1, pt2; // プロット座標

            Pen pen = new Pen(Color.Red);

            GTotal = graph_list.Count_GraphXY();

            if (GTotal != 0)
            {
                int i = 0;

                x = 0;
                y = 0;
                // Index 0 is never read, because i is incremented before each read. If no point
                // qualifies, the loop ends with i at GTotal - 1 and nothing is drawn.
                while (i < GTotal - 1)
                {
                    i++;
                    x = graph_list.getGraphXY_At(i).My_Gx;
                    y = graph_list.getGraphXY_At(i).My_Gy;

                    if (y < mm.m_Ymax && y > mm.m_Ymin)
                    {
                        break;
                    }
                }

                // Each pass joins the previously read point to the next one.
                while (i < GTotal - 1)
                {
                    i++;

                    // pt1 is the previously read point whether or not it passed the check. A
                    // segment from an out-of-range point to an in-range one is therefore still
                    // drawn.
                    pt1 = GetPoint(zero_pt, mm, mg, x, y);

                    x = graph_list.getGraphXY_At(i).My_Gx;
                    y = graph_list.getGraphXY_At(i).My_Gy;

                    // The end point must lie strictly inside both ranges, so points exactly on a
                    // bound are left out.
                    if (y < mm.m_Ymax && y > mm.m_Ymin && x < mm.m_Xmax && x > mm.m_Xmin)
                    {
                        pt2 = GetPoint(zero_pt, mm, mg, x, y);

                        g.DrawLine(pen, pt1, pt2);
                    }
                }
            }

            pen.Dispose();
        }
    }

    /// <summary>
    /// Process entry point, which runs Form1 on a single-threaded apartment thread as WinForms
    /// requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be applied before the first window is created;
            // SetCompatibleTextRenderingDefault throws if called afterwards.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

    /// <summary>
    /// Seven parallel arrays that tie a nominal size to a flow band (min_qty, max_qty]. Entries 3
    /// and 4 share a minimum of 1801, so the bands overlap.
    /// </summary>
    internal class Range
    {
        int[] p_range = new int[7];
        double[] max_qty = new double[7];
        double[] min_qty = new double[7];

        public Range()
        {
            p_range[0] = 50;
            max_qty[0] = 560.0;
            min_qty[0] = 281.0;

            p_range[1] = 65;
            max_qty[1] = 1120.0;
            min_qty[1] = 561.0;

            p_range[2] = 80;
            max_qty[2] = 2240.0;
            min_qty[2] = 1121.0;

            p_range[3] = 100;
            max_qty[3] = 2800.0;
            min_qty[3] = 1801.0;

            p_range[4] = 125;
            max_qty[4] = 5000.0;
            min_qty[4] = 1801.0;

            p_range[5] = 150;
            max_qty[5] = 9000.0;
            min_qty[5] = 5001.0;

            p_range[6] = 200;
            max_qty[6] = 20000.0;
            min_qty[6] = 9001.0;
        }

        /// <summary>
        /// Returns the size of the first band holding qty; for overlapping bands the lower index
        /// wins. For example, 2500 misses (1121, 2240] and lands in (1801, 2800], giving 100.
        /// </summary>
        public int GetRange(double qty)
        {
            int pcode = 0;
            // Only the first six bands are tested. If none matches, pcode ends at 6 and the result
            // is 200, so a qty of 100 or 30000 also gives 200.
            for (pcode = 0; pcode < 6; pcode++)
            {
                if ((qty > min_qty[pcode]) && (qty <= max_qty[pcode]))
                {
                    break;
                }
            }
            return p_range[pcode];
        }

        /// <summary>
        /// Looks up a size among the first six entries; an unmatched size falls through to index 6
        /// and returns 20000.
        /// </summary>
        public double Get_MaxQty(int range)
        {
            int pcode = 0;
            for (pcode = 0; pcode < 6; pcode++)
            {
                if (range == p_range[pcode])
                {
                    break;
                }
            }

            return max_qty[pcode];
        }

        /// <summary>
        /// Same lookup as Get_MaxQty; an unmatched size returns 9001.
        /// </summary>
        public double Get_MinQty(int range)
        {
            int pcode = 0;
            for (pcode = 0; pcode < 6; pcode++)
            {
                if (range == p_range[pcode])
                {
                    break;
                }
            }

            return min_qty[pcode];
        }
    }

    /// <summary>
    /// Nominal sizes in n_size paired with diameters in p_dia, which are in millimetres going by
    /// the /1000 conversion in Get_DischargeVelo. It also holds the specific-speed formulas and the
    /// pump code table.
    /// </summary>
    internal class P_Calcu
    {
        double[] p_dia = new double[15];
        int[] n_size = new int[15];

        public P_Calcu()
        {
            // 口径情報
            n_size[0] = 12;
            p_dia[0] = 12.7;

            n_size[1] = 15;
            p_dia[1] = 16.1;

            n_size[2] = 20;
            p_dia[2] = 21.6;

            n_size[3] = 25;
            p_dia[3] = 27.6;

            n_size[4] = 32;
            p_dia[4] = 35.7;

            n_size[5] = 40;
            p_dia[5] = 41.6;

            n_size[6] = 50;
            p_dia[6] = 52.9;

            n_size[7] = 65;
            p_dia[7] = 67.9;

            n_size[8] = 80;
            p_dia[8] = 80.7;

            n_size[9] = 100;
            p_dia[9] = 105.3;

            n_size[10] = 125;
            p_dia[10] = 130.8;

            n_size[11] = 150;
            p_dia[11] = 155.2;

            n_size[12] = 200;
            p_dia[12] = 204.7;

            n_size[13] = 250;
            p_dia[13] = 254.2;

            n_size[14] = 300;
            p_dia[14] = 304.7;
        }

        /// <summary>
        /// Returns the smallest listed size whose diameter exceeds the diameter needed to carry
        /// Flowrate at velocity velo.
        /// </summary>
        public int Get_OutletSize(double Flowrate, double velo)
        {
            // Dividing by 60 and 1000 turns litres per minute into cubic metres per second. Then d
            // = sqrt(4Q/(πv)) in metres, times 1000 for mm. For example, 1000 at 5.5 gives about
            // 62.1 mm.
            double d = System.Math.Sqrt(Flowrate * 4.0 / (System.Math.PI * velo * 60.0 * 1000.0)) * 1000.0;

            int i = 0;
            // 62.1 mm first fits under 67.9, so the size is 65. Only indices 0–13 are tested; if
            // none is larger, i ends at 14 and 300 is returned.
            do
            {
                if (p_dia[i] > d)
                {
                    break;
                }
                i++;
            } while (i < 14);

            return n_size[i];
        }

        /// <summary>
        /// Looks up the diameter for size and returns the flow velocity Q/A in metres per second.
        /// An unmatched size falls through to index 14, 304.7 mm.
        /// </summary>
        public double Get_DischargeVelo(double Flowrate, int size)
        {
            int i = 0;
            double dia = 0.0;
            do
            {
                if (size == n_size[i])
                {
                    break;
                }

                i++;
            } while (i < 14);

            dia = p_dia[i] / 1000.0;

            // 1000 L/min through size 65: 0.01667 m³/s × 4 / (π × 0.0679²) ≈ 4.60 m/s.
            return (Flowrate / 1000.0 / 60.0) * 4.0 / (System.Math.Pow(dia, 2.0) * System.Math.PI);
        }

        /// <summary>
        /// Solves the specific-speed relation for flow and scales it by 1000; Get_NS_QPS and
        /// Get_PS_QNNS use the same relation rearranged.
        /// </summary>
        public double Get_Flow_PTNS(double press, double rpm, double ns)
        {
            // press→全揚程、rpm→回転数、ns→比速度
            // Q = (ns x h^0.75/N)^2
            return System.Math.Pow((ns * System.Math.Pow(press, 0.75) / rpm), 2.0) * 1000.0;
        }

        /// <summary>
        /// Head from speed, specific speed and flow: (N·√(Q/1000)/ns)^(4/3). For example, rpm 1450,
        /// ns 153.3 and qty 1000 give about 20.
        /// </summary>
        public double Get_PS_QNNS(double rpm, double ns, double qty)
        {
            return System.Math.Pow((rpm * System.Math.Sqrt(qty / 1000.0) / ns), (4.0 / 3.0));
        }

        /// <summary>
        /// Specific speed N·√(Q/1000)/H^0.75. For example, 1000, 20 and 1450 give 1450 / 9.457 ≈
        /// 153.3, which Get_PS_QNNS turns back into 20.
        /// </summary>
        public double Get_NS_QPS(double qty, double press, double rpm)
        {
            return (rpm * System.Math.Sqrt(qty / 1000.0) / System.Math.Pow(press, 0.75));
        }

        /// <summary>
        /// Builds a pump code from the outlet size at 5.5 and a letter class set by the head tp;
        /// anything outside the table returns "No Available".
        /// </summary>
        public string SelectPumpRange(double qty, double tp)
        {
            string pcode = "";

            // The velocity here is fixed, so the size depends only on qty. For example, 1000 gives
            // 65, and tp 20 then yields "65M".
            int psize = Get_OutletSize(qty, 5.5);

            switch (psize)
            {

                case 50:

                // Each chain tests the lower limit first, so zero or negative tp lands in the L
                // class. Here 50M in effect covers heads above 15.3 up to 22.1, because the first
                // test already takes everything up to 15.3.
                if (tp <= 15.3)
                {
                    pcode = "50L";
                }
                else if (tp > 10.0 && tp <= 22.1)
                {
                    pcode = "50M";
                }
                else if (tp > 22.1 && tp <= 33.0)
                {
                    pcode = "50H";
                }
                else if (tp > 33.0 && tp <= 50.0)
                {
                    pcode = "50HH";
                }else{
                    pcode = "No Available";
                }
                break;

                case 65:
                if(tp <= 12.0)
                {
                    pcode = "65L";
                }
                else if(tp > 12.0 && tp <= 24.5)
                {
                    pcode = "65M";
                }
                else if (tp > 24.5 && tp <= 34)
                {
                    pcode = "65H";
                }
                else if (tp > 34.0 && tp <= 52.5)
                {
                    pcode = "65HH";
                }else{
                    pcode = "No Available";
                }
                break;

                case 80:
                if(tp <= 12.0)
                {
                    pcode = "80L";
                }
                else if(tp > 12 && tp <= 24.5)
                {
                    pcode = "80M";
                }
                else if(tp > 24.5 && tp <= 34.0)
                {
                    pcode = "80H";
                }else if(tp > 34.0 && tp <= 53.0)
                {
                    pcode = "80HH";
                }else{
                    pcode = "No Available";
                }
                break;

                case 100:
                if(tp <= 12)
                {
                    pcode = "100L";
                }
                else if(tp > 12 && tp <= 23.0)
                {
                    pcode = "100M";
                }
                else if(tp > 23.0 && tp <= 36.0)
                {
                    pcode = "100H";
                }
                else if(tp > 36.0 && tp <= 57.5)
                {
                    pcode = "100HH";
                }else{
                    pcode = "No Available";
                }
                break;

                case 125:
                if (tp <= 13.5)
                {
                    pcode = "125L";
                }
                else if(tp > 13.5 && tp <= 17.5)
                {
                    pcode = "125M";
                }
                else if(tp > 17.5 && tp <= 25.5)
                {
                    pcode = "125H";
                }
                else if(tp > 25.5 && tp <= 53.5)
                {
                    pcode = "125HH";
                }else{
                    pcode =  "No Available";
                }
                break;

                case 150:
                if(tp <= 11.5)
                {
                    pcode = "150L";
                }
                else if(tp > 11.5 && tp <= 16.7)
                {
                    pcode = "150M";
                }
                else if(tp > 16.7 && tp <= 26.7)
                {
                    pcode = "150H";
                }
                else if(tp > 26.7 && tp <= 39.3)
                {
                    pcode = "150HH";
                }else{
                    pcode = "No Available";
                }
                break;

                case 200:
                // Size 200 has only three classes; heads above 16.3 return "No Available".
                if(tp <= 7.5)
                {
                    pcode = "200L";
                }
                else if(tp > 7.5 && tp <= 8.4)
                {
                    pcode = "200M";
                }
                else if(tp > 8.4 && tp <= 16.3)
                {
                    pcode = "200H";
                }else{
                    pcode = "No Available";
                }
                break;

                default:
                    // Sizes 12–40, 250 and 300 from Get_OutletSize have no classes and end here.
                    pcode = "No Available";
                    break;
            }


            return pcode;
        }
    } 
}
