using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter46
{
    /// <summary>
    /// Apply the conservation of strangeness to the reaction
    /// K- + p -> n + pi0 + pi0
    /// 
    /// K- has a strangeness of +1, p and n are both nonstrange, so S = 0 for these, and pi0 is a
    /// strange particle with S = 0.
    /// </summary>
    public class Example04
	{
        /// <summary>
        /// Result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example04()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            Particle left1 = new Particle();
            left1.Strangeness = 1; // K- is the first left side particle
            Particle left2 = new Particle();
            left2.Strangeness = 0; // P is the second left side particle
            Particle right1 = new Particle();
            right1.Strangeness = 0; // n is right side particle
            Particle right2 = new Particle();
            right2.Strangeness = 0; // pi0 is right side particle
            // The left side sums to 1 + 0 and the right to 0 + 0, so this branch appends
            // "NO".
            if (left1.Strangeness + left2.Strangeness == right1.Strangeness + right2.Strangeness)
                result += "OK\r\n";
            else
                result += "NO\r\n";
            Particle left, right;
            left = new Particle();
            left.Strangeness = 0;
            right = new Particle();
            right.Strangeness = 0;
            // left.Strangeness appears on both sides and cancels, so this compares right (0) with
            // right1 (0) and appends "OK".
            if (left.Strangeness + right.Strangeness == left.Strangeness + right1.Strangeness)
                result += "OK\r\n";
            else
                result += "NO\r\n";
        }
	}
}
