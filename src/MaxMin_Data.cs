/*
 * Holds maximum and minimum X and Y values, plus a log flag for each, as settable properties.
 */
namespace W_Pump
{
    public class MaxMin_Data
    {
        public double m_Xmax { get; set; }
        public double m_Xmin { get; set; }
        public double m_Ymax { get; set; }
        public double m_Ymin { get; set; }
        public bool m_LogX { get; set; }
        public bool m_LogY { get; set; }

        /// <summary>
        /// Sets every bound to zero and both flags false, so each max equals its min until a caller
        /// assigns values.
        /// </summary>
        public MaxMin_Data()
        {
            m_Xmax = 0;
            m_Xmin = 0;
            m_Ymax = 0;
            m_Ymin = 0;
            m_LogX = false;
            m_LogY = false;
        }

    }
}
