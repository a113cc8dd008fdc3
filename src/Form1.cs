/*
 * Reads the flow and head typed into the window and asks P_Calcu for an outlet bore, a discharge
 * velocity and a range code. It then lists the models P_Type gives for that code and charts their
 * curves with the duty point. The select handler stores flow, head and the model list in fields
 * and invalidates the panel; the Paint handler reads only those fields, so the chart follows the
 * last press of the select button. Each of the three calculation buttons solves one field from the
 * other three, and all input passes through Get_Value, which writes the shared message label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace W_Pump
{
    /// <summary>
    /// Main window: pump selection, specific speed and the Q-H chart of the candidate models.
    /// The constructor only builds the controls, since Graph_Func.Set_GraphScale makes one of its
    /// own to read the chart size.
    /// </summary>
    public partial class Form1 : Form
    {
        // グラフ周囲の余白 (目盛り文字用)
        const int m_Margin = 30;

        // グラフ1本あたりの区間数
        const int m_Steps = 40;

        // 選定結果 (グラフ描画用)
        double m_Flow;
        double m_Head;
        /// <summary>
        /// Filled only by the select handler and emptied at its start; while it is empty, Paint
        /// returns before drawing anything.
        /// </summary>
        List<string> m_Pumps = new List<string>();

        public Form1()
        {
            InitializeComponent();
        }

        // グラフ領域の高さ
        public int Get_Vsize()
        {
            // With the designer's 380-pixel panel this gives 380 − 60 = 320, since the margin is
            // taken at both top and bottom; the width works the same way, giving 540 − 60 = 480.
            return m_pnlGraph.Height - m_Margin * 2;
        }

        // グラフ領域の幅
        public int Get_Hsize()
        {
            return m_pnlGraph.Width - m_Margin * 2;
        }

        // 入力欄を数値に変換する。空欄や数値以外はメッセージを出して false を返す
        bool Get_Value(TextBox box, out double value)
        {
            // Parses with the current culture's number format; success writes no message, so an
            // earlier message stays until a handler clears the label.
            if (double.TryParse(box.Text, out value))
            {
                return true;
            }

            m_lblMsg.Text = "数値を入力してください";
            return false;
        }

        private void m_btnSelect_Click(object sender, EventArgs e)
        {
            m_lblMsg.Text = "";
            m_txtSize.Text = "";
            m_txtVelo.Text = "";
            m_txtRange.Text = "";
            // Results are cleared before validation, so a failed input never leaves an earlier
            // selection on screen.
            m_lstPumps.Items.Clear();
            m_Pumps.Clear();

            // TryParse sets its out value to 0 on failure, so a bad flow leaves m_Flow at 0 and,
            // because && stops early, leaves m_Head at its previous value; nothing is drawn in
            // that case because m_Pumps is empty.
            if (Get_Value(m_txtFlow, out m_Flow) && Get_Value(m_txtHead, out m_Head))
            {
                P_Calcu pc = new P_Calcu();
                int size = pc.Get_OutletSize(m_Flow, 5.5);
                string range = pc.SelectPumpRange(m_Flow, m_Head);

                m_txtSize.Text = size.ToString();
                m_txtVelo.Text = pc.Get_DischargeVelo(m_Flow, size).ToString("0.00");
                m_txtRange.Text = range;

                // 空欄までを候補とする
                foreach (string pump in new P_Type().Get_Pumps(range))
                {
                    // Get_Pumps returns fixed slots padded with empty strings (four blanks for an
                    // unknown code in the rule tests), so the first blank ends the list.
                    if (pump == "")
                    {
                        break;
                    }
                    m_Pumps.Add(pump);
                    m_lstPumps.Items.Add(pump);
                }
            }

            // Invalidated even when input fails, so the panel repaints with the empty list and the
            // old chart disappears.
            m_pnlGraph.Invalidate();
        }

        // 比速度 (Q, H, N から)
        private void m_btnNs_Click(object sender, EventArgs e)
        {
            double q, h, n;
            m_lblMsg.Text = "";
            if (Get_Value(m_txtFlow, out q) && Get_Value(m_txtHead, out h) && Get_Value(m_txtSpeed, out n))
            {
                m_txtNs.Text = new P_Calcu().Get_NS_QPS(q, h, n).ToString("0.00");
            }
        }

        // 流量 (H, N, Ns から)
        private void m_btnFlow_Click(object sender, EventArgs e)
        {
            double h, n, ns;
            m_lblMsg.Text = "";
            if (Get_Value(m_txtHead, out h) && Get_Value(m_txtSpeed, out n) && Get_Value(m_txtNs, out ns))
            {
                m_txtFlow.Text = new P_Calcu().Get_Flow_PTNS(h, n, ns).ToString("0.##");
            }
        }

        // 水頭 (Q, N, Ns から)
        private void m_btnHead_Click(object sender, EventArgs e)
        {
            double q, n, ns;
            m_lblMsg.Text = "";
            if (Get_Value(m_txtFlow, out q) && Get_Value(m_txtSpeed, out n) && Get_Value(m_txtNs, out ns))
            {
                m_txtHead.Text = new P_Calcu().Get_PS_QNNS(n, ns, q).ToString("0.##");
            }
        }

        // Q-H グラフ: 候補機種の曲線と運転点
        private void m_pnlGraph_Paint(object sender, PaintEventArgs e)
        {
            if (m_Pumps.Count == 0)
            {
                return;
            }

            Graph_Func gf = new Graph_Func();
            P_Type pt = new P_Type();
            Range range = new Range();
            MaxMin_Data mm = new MaxMin_Data();

            // The X limits come from the flow band, not from the curves; Y starts at the duty head
            // and is raised in the loop below to the tallest sampled point, so no curve runs off
            // the top.
            int band = range.GetRange(m_Flow);
            mm.m_Xmin = range.Get_MinQty(band);
            mm.m_Xmax = range.Get_MaxQty(band);
            mm.m_Ymin = 0;
            mm.m_Ymax = m_Head;

            List<GraphList> graphs = new List<GraphList>();
            foreach (string pump in m_Pumps)
            {
                // 極数 ("2_", "4_") を外し、流量は m3/min で渡す
                string pattern = pump.Substring(pump.IndexOf('_') + 1);
                // When a name has no '_', IndexOf returns −1 and the whole name becomes the
                // pattern.
                GraphList gl = new GraphList();
                for (int i = 0; i <= m_Steps; i++)
                {
                    // m_Steps = 40 gives 41 points including both ends; for limits 500 and 1200, i
                    // = 20 gives x = 850.
                    double x = mm.m_Xmin + (mm.m_Xmax - mm.m_Xmin) * i / m_Steps;
                    double y = pt.Get_y(x / 1000.0, pattern);
                    gl.Add_GraphXY(x, y);
                    mm.m_Ymax = Math.Max(mm.m_Ymax, y);
                }
                graphs.Add(gl);
            }

            // Scaling happens after sampling, so the points keep the band's flows while the axes
            // may be rounded outward or switched to log (see the rule tests).
            mm = gf.Set_GraphScale(mm);
            Mag_Data mg = gf.GetMagnification(new Size(Get_Hsize(), Get_Vsize()), mm);

            // グラフ左下が (Xmin, Ymin)
            Point tp = gf.TransferPoint(mm, mg);
            // Before the offset is applied, the plot's bottom-left is (30, 30 + 320) = (30, 350),
            // the same point the rule tests pass to GraphPaper.
            Point zero_pt = new Point(m_Margin - tp.X, m_Margin + Get_Vsize() + tp.Y);

            gf.GraphPaper(e.Graphics, zero_pt, mm, mg);
            foreach (GraphList gl in graphs)
            {
                gf.DrawLoadGraph(e.Graphics, zero_pt, mg, mm, gl);
            }

            // 運転点と軸への線
            Point duty = gf.GetPoint(zero_pt, mm, mg, m_Flow, m_Head);
            gf.Line_Set(e.Graphics, duty, gf.GetPoint(zero_pt, mm, mg, m_Flow, mm.m_Ymin));
            gf.Line_Set(e.Graphics, duty, gf.GetPoint(zero_pt, mm, mg, mm.m_Xmin, m_Head));
            gf.P_Set(e.Graphics, duty);
        }
    }
}
