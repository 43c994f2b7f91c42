/*
 * A scalar with length dimension, set in the constructor through SetDim; m gets or sets the
 * magnitude, and ToString appends "(m)".
 */
namespace Science.Physics.GeneralPhysics
{
    public class Length : Scalar
    {
        private void SetDim()
        {
            DimensionMass = 0;
            DimensionLength = 1;
            DimensionTime = 0;
        }

        public Length()
        {
            SetDim();
        }

        public double m
        {
            get
            {
                return Magnitude;
            }
            set
            {
                Magnitude = value;
            }
        }

        public override string ToString()
        {
            return base.ToString() + "(m)";
        }
    }
}
