namespace W_Pump
{
    /// <summary>
    /// One point of a curve: flow on X, head on Y.
    /// </summary>
    public class GraphXY
    {
        public double My_Gx { get; set; }
        public double My_Gy { get; set; }
    }
}
