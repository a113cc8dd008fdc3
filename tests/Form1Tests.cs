/*
 * Drives Form1 as a user would: the helpers find controls by name, set their text, click buttons
 * and render the chart panel to a bitmap. Each test then checks the text fields or counts coloured
 * pixels. The assembly-wide attribute makes every test class in this assembly, the rule tests
 * included, run one at a time.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace W_Pump.Tests
{
    // The jobs, through the main window as Program.Main runs it (needs a display: xvfb-run).
    public class Form1Tests
    {
        static Control Find(Form1 fm, string name)
        {
            // Searches nested controls too; a misspelled name throws IndexOutOfRangeException on
            // the empty array.
            return fm.Controls.Find(name, true)[0];
        }

        static void Press(Form1 fm, string button)
        {
            ((Button)Find(fm, button)).PerformClick();
        }

        static Form1 Select(string flow, string head)
        {
            Form1 fm = new Form1();
            // The form is shown because Button.PerformClick does nothing unless the button can be
            // selected, and that requires it to be visible.
            fm.Show();
            Find(fm, "m_txtFlow").Text = flow;
            Find(fm, "m_txtHead").Text = head;
            Press(fm, "m_btnSelect");
            return fm;
        }

        static Bitmap Chart(Form1 fm)
        {
            Control panel = Find(fm, "m_pnlGraph");
            Bitmap bmp = new Bitmap(panel.Width, panel.Height);
            // DrawToBitmap raises the panel's Paint event, so the bitmap holds what
            // m_pnlGraph_Paint drew.
            panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
            return bmp;
        }

        // Pixels of a colour, above the chart's bottom line (drawn blue as the zero line).
        static int Count(Bitmap bmp, Color c)
        {
            // For the 380-pixel panel this scans rows 0 to 344, leaving out row 350, which is the
            // plot's bottom edge.
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height - 35; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void Selection_ShowsSizeVelocityRangeAndModels()
        {
            using (Form1 fm = Select("1000", "20"))
            {
                // 1000 L/min at 20 m; these expected values pin down the P_Calcu and P_Type
                // results that the window shows.
                Assert.Equal("65", Find(fm, "m_txtSize").Text);
                Assert.Equal("4.60", Find(fm, "m_txtVelo").Text);
                Assert.Equal("65M", Find(fm, "m_txtRange").Text);
                Assert.Equal(new[] { "2_F53.7", "2_G55.5", "4_H53.7", "4_J55.5" },
                    ((ListBox)Find(fm, "m_lstPumps")).Items.Cast<string>());
                Assert.Equal("", Find(fm, "m_lblMsg").Text);
            }
        }

        [Fact]
        public void Selection_EmptyOrTextField_ShowsMessageAndClearsResults()
        {
            using (Form1 fm = Select("1000", "20"))
            {
                Find(fm, "m_txtHead").Text = "";
                Press(fm, "m_btnSelect");
                // TryParse fails both on an empty field and on text, and the earlier 65M result
                // must be gone.
                Assert.NotEqual("", Find(fm, "m_lblMsg").Text);
                Assert.Equal("", Find(fm, "m_txtRange").Text);
                Assert.Empty(((ListBox)Find(fm, "m_lstPumps")).Items);

                Find(fm, "m_txtHead").Text = "abc";
                Press(fm, "m_btnSelect");
                Assert.NotEqual("", Find(fm, "m_lblMsg").Text);
            }
        }

        [Fact]
        public void SpecificSpeed_AndBothInverses()
        {
            using (Form1 fm = Select("1000", "16"))
            {
                Find(fm, "m_txtSpeed").Text = "1450";
                Press(fm, "m_btnNs");
                // Each inverse runs with its own target field emptied, so its result must come
                // from the other three fields; the "0.##" format makes the round trip come back as
                // exactly 1000 and 16.
                Assert.Equal("181.25", Find(fm, "m_txtNs").Text);

                Find(fm, "m_txtFlow").Text = "";
                Press(fm, "m_btnFlow");
                Assert.Equal("1000", Find(fm, "m_txtFlow").Text);

                Find(fm, "m_txtHead").Text = "";
                Press(fm, "m_btnHead");
                Assert.Equal("16", Find(fm, "m_txtHead").Text);

                Find(fm, "m_txtSpeed").Text = "";
                Press(fm, "m_btnNs");
                Assert.NotEqual("", Find(fm, "m_lblMsg").Text);
            }
        }

        [Fact]
        public void Chart_DrawsCurvesAndDutyPoint_AndNothingForNoAvailable()
        {
            using (Form1 fm = Select("1000", "20"))
            {
                using (Bitmap bmp = Chart(fm))
                {
                    // Red pixels above the bottom line show that the four models' curves and the
                    // duty point were drawn.
                    Assert.True(Count(bmp, Color.Red) > 100);
                    Assert.True(Count(bmp, Color.Blue) > 0);
                }

                Find(fm, "m_txtFlow").Text = "12000";
                Find(fm, "m_txtHead").Text = "8";
                Press(fm, "m_btnSelect");
                // 12000 L/min gives no range code, so the list stays empty and Paint returns
                // before drawing anything red.
                Assert.Equal("No Available", Find(fm, "m_txtRange").Text);
                using (Bitmap bmp = Chart(fm))
                {
                    Assert.Equal(0, Count(bmp, Color.Red));
                }
            }
        }
    }
}
