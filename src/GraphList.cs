using System.Collections.Generic;

namespace W_Pump
{
    /// <summary>
    /// The points of one curve, in the order they are drawn.
    /// </summary>
    public class GraphList
    {
        List<GraphXY> m_GraphXY = new List<GraphXY>();

        public void Add_GraphXY(double x, double y)
        {
            m_GraphXY.Add(new GraphXY { My_Gx = x, My_Gy = y });
        }

        public int Count_GraphXY()
        {
            return m_GraphXY.Count;
        }

        public GraphXY getGraphXY_At(int i)
        {
            return m_GraphXY[i];
        }
    }
}
