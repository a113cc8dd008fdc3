/*
 * Calls P_Calcu, P_Type and Graph_Func directly at the edge values the window depends on: range
 * codes on either side of each head limit, the bore choice, blank model slots, axis rounding, a
 * zero-height axis and the pixel scale on a log axis.
 */
using System.Drawing;
using System.Threading.Tasks;
using Xunit;

namespace W_Pump.Tests
{
    // The rules that the jobs rest on.
    public class RuleTests
    {
        /// <summary>
        /// At 500 L/min each code changes between the two heads shown; for example 15.3 m is still
        /// 50L while 15.4 m is 50M, and 100 L/min has no band at all.
        /// </summary>
        [Theory]
        [InlineData(500, 15.3, "50L")]
        [InlineData(500, 15.4, "50M")]
        [InlineData(500, 22.2, "50H")]
        [InlineData(500, 50.0, "50HH")]
        [InlineData(500, 50.1, "No Available")]
        [InlineData(1000, 24.6, "65H")]
        [InlineData(8000, 16.3, "200H")]
        [InlineData(8000, 16.4, "No Available")]
        [InlineData(100, 10, "No Available")]
        public void SelectPumpRange_BandEdges(double qty, double head, string code)
        {
            Assert.Equal(code, new P_Calcu().SelectPumpRange(qty, head));
        }

        [Theory]
        [InlineData(1000, 65)]
        [InlineData(100000, 300)]
        public void Get_OutletSize_TakesFirstLargerBore(double qty, int size)
        {
            Assert.Equal(size, new P_Calcu().Get_OutletSize(qty, 5.5));
        }

        [Fact]
        public void Get_Pumps_UnknownKey_EmptiesEverySlot()
        {
            P_Type pt = new P_Type();
            // Filling the slots with 65M first shows that an unknown code clears them rather than
            // leaving the earlier models in place.
            pt.Get_Pumps("65M");
            Assert.Equal(new[] { "", "", "", "" }, pt.Get_Pumps("200HH"));
        }

        [Fact]
        public void Get_Pumps_150H_EveryModelHasACurve()
        {
            P_Type pt = new P_Type();
            foreach (string pump in pt.Get_Pumps("150H"))
            {
                // Substring(2) drops a one-digit prefix such as "2_", which yields the same
                // pattern Form1 gets with IndexOf('_').
                Assert.True(pt.Get_y(3.0, pump.Substring(2)) > 0, pump);
            }
        }

        [Fact]
        public void Set_GraphScale_NegativeMaximum_RoundsTowardZero()
        {
            MaxMin_Data mm = new Graph_Func().Set_GraphScale(
                new MaxMin_Data { m_Xmin = -500, m_Xmax = -182, m_Ymin = -50, m_Ymax = -18.2 });
            // −182 becomes −100 and −18.2 becomes −10, so the maximum moves toward zero.
            Assert.Equal(new double[] { -100, -10 }, new[] { mm.m_Xmax, mm.m_Ymax });
        }

        [Fact]
        public async Task GraphPaper_ZeroSpanAxis_Ends()
        {
            Graph_Func gf = new Graph_Func();
            MaxMin_Data mm = new MaxMin_Data { m_Xmin = 500, m_Xmax = 1200, m_Ymin = 5, m_Ymax = 5 };
            Mag_Data mg = gf.GetMagnification(new Size(480, 320), mm);
            using (Bitmap bmp = new Bitmap(540, 380))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Runs on a worker with a 5-second limit, so an endless loop fails the test
                // instead of hanging the run; the task itself is not stopped.
                Task paper = Task.Run(() => gf.GraphPaper(g, new Point(30, 350), mm, mg));
                Assert.Same(paper, await Task.WhenAny(paper, Task.Delay(5000)));
            }
        }

        [Fact]
        public void Set_GraphScale_ChoosesLogForWideBandAndRoundsLimits()
        {
            Graph_Func gf = new Graph_Func();
            // A band from 1801 to 5000 is widened to whole decades on a log axis, while 561 to
            // 1120 stays linear and is rounded outward to 500 and 1200.
            MaxMin_Data mm = gf.Set_GraphScale(new MaxMin_Data { m_Xmin = 1801, m_Xmax = 5000, m_Ymax = 25 });
            Assert.True(mm.m_LogX);
            Assert.False(mm.m_LogY);
            Assert.Equal(new double[] { 1000, 10000, 0, 25 }, new[] { mm.m_Xmin, mm.m_Xmax, mm.m_Ymin, mm.m_Ymax });

            mm = gf.Set_GraphScale(new MaxMin_Data { m_Xmin = 561, m_Xmax = 1120, m_Ymax = 25 });
            Assert.False(mm.m_LogX);
            Assert.Equal(new double[] { 500, 1200 }, new[] { mm.m_Xmin, mm.m_Xmax });
        }

        [Fact]
        public void GetMagnification_LogAxis_PixelsPerDecade()
        {
            MaxMin_Data mm = new MaxMin_Data { m_Xmin = 1000, m_Xmax = 10000, m_Ymax = 25, m_LogX = true };
            Mag_Data mg = new Graph_Func().GetMagnification(new Size(480, 320), mm);
            // The single decade from 1000 to 10000 spans all 480 pixels, while Y stays linear at
            // 320 / 25 = 12.8 pixels per metre.
            Assert.Equal(480, mg.m_MagX, 6);
            Assert.Equal(12.8, mg.m_MagY, 6);
        }
    }
}
