/*
 * Defines a line through (1, 0, 0) along UnitVector.j, evaluates it at parameter 10 and appends
 * that point, which in head plus parameter times direction form is (1, 10, 0).
 */
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter1.Section1
{
    public class Example11
    {
        private string result;

        public Example11() { }
        public string Result { get { return result; } }
        public void Compute()
        {
            Vector head = new Vector(3);
            head[0] = 1; head[1] = 0; head[2] = 0;
            Vector direction = UnitVector.j;
            Line line = new Line(head,direction);
            line.Parameter = 10;
            Vector pointOnLine = line.GetVectorOnLine();
            result += pointOnLine[0] + "   " + pointOnLine[1] + "   " + pointOnLine[2] + "\r\n";
        }
    }
}
