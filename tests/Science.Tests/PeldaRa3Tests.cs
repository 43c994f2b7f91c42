/*
 * Checks numerical routines: a binomial deviate's sample statistics, a complex FFT and its
 * inverse, ODE integration whose end values land in the caller's array, and eigenvalues by the
 * symmetric and general paths. The fixed seed makes the random draws repeat on every run.
 */
using System;
using System.Linq;
using Science.Mathematics.PeldaRa3.FastFourierTransform;
using Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations;
using Science.Mathematics.PeldaRa3.RandomNumbers;
using Xunit;
using P3Complex = Science.Mathematics.PeldaRa3.Complex;
using Basic = Science.Mathematics.LinearAlgebraBasic;

namespace Science.Tests
{
   public class PeldaRa3Tests
   {
      [Fact]
      public void BinomialDeviateHasTheBinomialMeanAndVarianceInTheRejectionBranch()
      {
         // n = 200, p = 0.3: n > 64 and np >= 30, so the ratio-of-uniforms branch is used.
         Binomialdev dev = new Binomialdev( 200, 0.3, 12345 );
         const int draws = 40000;
         double[] x = new double[draws];
         for( int i = 0; i < draws; i++ )
         {
            x[i] = dev.dev();
            Assert.InRange( x[i], 0, 200 );
         }
         double mean = x.Average();
         // Sample variance divides by draws - 1.
         double variance = x.Select( v => ( v - mean ) * ( v - mean ) ).Sum() / ( draws - 1 );
         Assert.InRange( mean, 59.8, 60.2 );
         Assert.InRange( variance, 40.5, 43.5 );
      }

      [Fact]
      public void Four1OnComplexArrayTransformsInPlaceAndInvertsBack()
      {
         double[] input = { 1, 2, 3, 4 };
         P3Complex[] data = input.Select( v => new P3Complex( v, 0 ) ).ToArray();
         Four1 fft = new Four1();
         // With sign 1, k = 1 gives 1 + 2i - 3 - 4i = -2 - 2i.
         fft.four1( data, 1 );
         // Sum of x_j exp(2 pi i j k / n).
         double[,] expected = { { 10, 0 }, { -2, -2 }, { -2, 0 }, { -2, 2 } };
         for( int k = 0; k < 4; k++ )
         {
            Assert.Equal( expected[k, 0], data[k].Real, 10 );
            Assert.Equal( expected[k, 1], data[k].Imaginary, 10 );
         }
         // The inverse pass is not scaled, so each value is divided by n = 4 before the
         // comparison.
         fft.four1( data, -1 );
         for( int k = 0; k < 4; k++ )
         {
            Assert.Equal( input[k], data[k].Real / 4, 10 );
            Assert.Equal( 0, data[k].Imaginary / 4, 10 );
         }
      }

      [Fact]
      public void OdeintReturnsTheEndValuesInTheCallersArray()
      {
         // y' = y from 0 to 1 with y(0) = 1, no saves: ystart ends at e.
         double[] y = { 1.0 };
         StepperDopr5 s = new StepperDopr5( 1 );
         // derivs returns a new array of derivatives for the given x and state.
         s.derivs = ( x, v ) => new[] { v[0] };
         Odeint ode = new Odeint( y, 0.0, 1.0, 1e-10, 1e-10, 0.01, 0.0, new Output(), s );
         ode.integrate();
         Assert.Equal( Math.E, y[0], 7 );

         // y' = -y with the Rosenbrock stepper, whose Jacobian -1 sits on the diagonal: y(1) = 1/e.
         double[] z = { 1.0 };
         StepperRoss r = new StepperRoss( 1 );
         r.derivs = ( x, v ) => new[] { -v[0] };
         // The equation has no explicit x dependence, so its partial derivative in x is 0.
         r.partial = ( x, v ) => new[] { 0.0 };
         r.jacobian = ( x, v ) => new double[,] { { -1.0 } };
         new Odeint( z, 0.0, 1.0, 1e-8, 1e-8, 0.01, 0.0, new Output(), r ).integrate();
         Assert.Equal( 1.0 / Math.E, z[0], 6 );
      }

      [Fact]
      public void LinearAlgebraBasicEigenvaluesBySymmetricAndGeneralPaths()
      {
         // Symmetric path (Jacobi, sorted descending): [[2,1],[1,2]] has eigenvalues 3 and 1.
         Basic.RealSymmetricMatrix s = new Basic.RealSymmetricMatrix( new double[,] { { 2, 1 }, { 1, 2 } } );
         s.Diagonalize();
         Assert.Equal( 3, s.Eigenvalues[0], 10 );
         Assert.Equal( 1, s.Eigenvalues[1], 10 );

         // General path (balance, Hessenberg, QR) with equal diagonal entries: eigenvalues 4 and 0.
         Basic.SquareMatrix g = new Basic.SquareMatrix( new double[,] { { 2, 1 }, { 4, 2 } } );
         // Sorting the real parts makes the check independent of the order the eigenvalues come
         // back in.
         double[] re = g.Eigenvalues.ElementComplex.Select( c => c.Real ).OrderBy( v => v ).ToArray();
         Assert.Equal( 0, re[0], 10 );
         // Determinant 0 and trace 4 give the eigenvalues 0 and 4.
         Assert.Equal( 4, re[1], 10 );
         Assert.All( g.Eigenvalues.ElementComplex, c => Assert.Equal( 0, c.Imaginary, 10 ) );
      }
   }
}
