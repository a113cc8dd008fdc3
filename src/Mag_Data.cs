namespace W_Pump
{
    /// <summary>
    /// Chart scale: pixels per unit on each axis, or per decade on a log axis.
    /// </summary>
    public class Mag_Data
    {
        public double m_MagX { get; set; }
        public double m_MagY { get; set; }
    }
}
