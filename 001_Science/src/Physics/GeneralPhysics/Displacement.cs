/*
 * A vector with length dimension whose components are final minus initial position, so (1,2,3) to
 * (4,6,3) gives (3,4,0). m returns Norm, and ToString appends "(m)".
 */
namespace Science.Physics.GeneralPhysics
{
    public class Displacement : Vector
    {
        private void SetDim()
        {
            DimensionMass = 0;
            DimensionLength = 1;
            DimensionTime = 0;
        }

        public Displacement()
        {
            SetDim();
        }

        public Displacement(Position final, Position initial)
        {
            SetDim();
            X = final.X - initial.X;
            Y = final.Y - initial.Y;
            Z = final.Z - initial.Z;
        }

        public double m
        {
            get
            {
                return Norm;
            }
        }

        public override string ToString()
        {
            return base.ToString() + "(m)";
        }
    }
}
