/*
 * Checks the divergence theorem on the solid cylinder x² + y² ≤ 1, −1 ≤ z ≤ 1. Compute builds the
 * cylinder's boundary as one surface with u[0] in [0,3] and builds a Volume over the box [−1,1]³
 * driven by volume. It passes these and a vector field to GaussDivergenceTheorem, then appends
 * both side estimates, both standard deviations and π.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;

namespace VectorCalculus5Ed.Chapter8.Section4
{
    public class Example05
    {
        private string result;
        public Example05()
        {
        }
        public string Result { get { return result; } }
        public void Compute()
        {
            var surfaceFunction = new Function.ToLastType<double[], double[]>(surface);
            Surface cylinderSurface = new Surface(surfaceFunction);
            cylinderSurface.Parameter1StartValue = 0;
            cylinderSurface.Parameter1EndValue = 3;
            cylinderSurface.Parameter2StartValue = 0;
            cylinderSurface.Parameter2EndValue = 2 * Math.PI;

            var volumeFunction = new Function.ToLastType<double[],double>(volume);
            double[] lowerBounds = { -1, -1, -1 };
            double[] upperBounds = { 1, 1, 1 };
            Volume cylinderVolume = new Volume(lowerBounds, upperBounds, volumeFunction);

            var vectorFieldFunction = new Function.ToLastType<double[], double[]>(vectorField);
            GaussDivergenceTheorem gaussDivergence = new GaussDivergenceTheorem(cylinderVolume, vectorFieldFunction, cylinderSurface);
            gaussDivergence.Compute();
            this.result += gaussDivergence.LeftHandSideBestEstimation.ToString() + "\r\n";
            this.result += gaussDivergence.LeftHandSideStandardDeviation.ToString() + "\r\n";
            this.result += gaussDivergence.RightHandSideBestEstimation.ToString() + "\r\n";
            this.result += gaussDivergence.RightHandSideStandardDeviation.ToString() + "\r\n";
            this.result += Math.PI.ToString() + "\r\n";
        }
        /// <summary>
        /// u[0] in (0,1) gives the top disk z = 1 of radius u[0], and (1,2) gives the side wall
        /// with z falling from 1 to −1. Every other value, including exactly 0, 1 and 2, gives the
        /// bottom disk z = −1 with radius u[0] − 2.
        /// </summary>
        private double[] surface(double[] u)
        {
            double[] v = new double[3];
            if (u[0] > 0 && u[0] < 1)
            {
                v[0] = u[0] * Math.Cos(u[1]);
                v[1] = u[0] * Math.Sin(u[1]);
                v[2] = 1;
            }
            else if (u[0] > 1 && u[0] < 2)
            {
                v[0] = Math.Cos(u[1]);
                v[1] = Math.Sin(u[1]);
                v[2] = 1 - 2 * (u[0] - 1);
            }
            else
            {
                v[0] = (u[0] - 2) * Math.Cos(u[1]);
                v[1] = (u[0] - 2) * Math.Sin(u[1]);
                v[2] = -1;
            }
            return v;
        }
        /// <summary>
        /// Returns −1 inside the cylinder and 1 outside. Within the box the z test never fires, so
        /// only the radial test decides.
        /// </summary>
        private double volume(double[] x)
        {
            if (x[2] > 1 || x[2] < -1) return 1;
            else if (x[0] * x[0] + x[1] * x[1] > 1) return 1;
            else return -1;
        }
        /// <summary>
        /// The divergence is y² + x² + 0, and its integral over the cylinder is 2π · 2 · ∫₀¹ r³ dr
        /// = π, the last value appended.
        /// </summary>
        private double[] vectorField(double[] x)
        {
            double[] v = new double[3];
            v[0] = x[0] * x[1] * x[1];
            v[1] = x[0] * x[0] * x[1];
            v[2] = x[1];
            return v;
        }
    }
}
