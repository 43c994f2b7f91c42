/*
 * Unit tests that check the vector calculus library against closed-form answers for vector
 * algebra, numerical derivatives, line, path and surface integrals, the Stokes and Gauss theorems,
 * and coordinate conversions. Most tests build an object, set its parameter range or call count,
 * call Compute and then compare the Result properties with hand-derived values. The Monte Carlo
 * style integrals are checked against an absolute tolerance, and the rest against a number of
 * decimal digits. The first test instead runs an example program and parses its printed output.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.VectorCalculus;
using Xunit;
using Derivative = Science.Mathematics.Calculus.Derivative;

namespace Science.Tests
{
   public class VectorCalculusTests
   {
      [Fact]
      public void CurlExampleEvaluatesAtTheArrayItWasGivenAfterItChanges()
      {
         object example = Examples.Program.Create( "VectorCalculus5Ed.Chapter4.Section4.Example08" );
         Assert.NotNull( example );
         string[] lines = ( (string)Examples.Program.Run( example ) ).Split( new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries );
         // curl (xy, -sin z, 1) = (cos z, 0, -x): at (1, 2, 3), then at (2, 4, pi).
         Assert.Equal( Math.Cos( 3 ), double.Parse( lines[ 0 ] ), 8 );
         Assert.Equal( 0.0, double.Parse( lines[ 1 ] ), 8 );
         Assert.Equal( -1.0, double.Parse( lines[ 2 ] ), 8 );
         // At the second point cos(pi) is -1 and -x is -2; the zero middle component, lines[4], is
         // not checked.
         Assert.Equal( -1.0, double.Parse( lines[ 3 ] ), 8 );
         Assert.Equal( -2.0, double.Parse( lines[ 5 ] ), 8 );
      }

      [Fact]
      public void DotCrossAndProjectionFollowTheVectorRules()
      {
         Vector a = new Vector( new double[] { 1, 2, 3 } );
         Vector b = new Vector( new Point( new double[] { 1, 1, 1 } ), new Point( new double[] { 3, 0, 2 } ) ); // (2, -1, 1)
         // The dot product is 1*2 + 2*(-1) + 3*1 = 3.
         Assert.Equal( 3.0, a * b );
         // The % operator is the cross product: (2*1 - 3*(-1), 3*2 - 1*1, 1*(-1) - 2*2) = (5, 5,
         // -5).
         Vector c = a % b;
         Assert.Equal( new[] { 5.0, 5.0, -5.0 }, new[] { c[ 0 ], c[ 1 ], c[ 2 ] } );
         Assert.Equal( 0.0, c * a );
         Assert.Equal( 0.0, c * b );
         // Reversing the operands negates the cross product.
         Vector d = b % a;
         Assert.Equal( -c[ 0 ], d[ 0 ] );
         // The length is sqrt(1 + 4 + 9).
         Assert.Equal( Math.Sqrt( 14 ), a.Length, 12 );
         // Projection of a onto b: (a.b / b.b) b = b / 2, and the rest is orthogonal to b.
         Vector p = a.OrthogonalProjection( b );
         Assert.Equal( new[] { 1.0, -0.5, 0.5 }, new[] { p[ 0 ], p[ 1 ], p[ 2 ] } );
         Assert.Equal( 0.0, ( a - p ) * b, 12 );
      }

      [Fact]
      public void DerivativesOfAFunctionMatchTheirClosedForms()
      {
         Function.ToLastType<double[], double> f = x => x[ 0 ] * x[ 0 ] * x[ 1 ] + Math.Sin( x[ 2 ] );
         double[] at = { 1, 2, 0.5 };
         // The gradient of x^2 y + sin z is (2xy, x^2, cos z), which at (1, 2, 0.5) is (4, 1, cos
         // 0.5).
         Gradient g = new Gradient( f, at );
         g.Compute();
         Assert.Equal( 4.0, g.Result[ 0 ], 8 );
         Assert.Equal( 1.0, g.Result[ 1 ], 8 );
         Assert.Equal( Math.Cos( 0.5 ), g.Result[ 2 ], 8 );
         // Compute must leave the caller's point array unchanged.
         Assert.Equal( new double[] { 1, 2, 0.5 }, at );

         Laplacian l = new Laplacian( f, at );
         l.Compute();
         // The Laplacian is 2y - sin z. Its second derivatives are checked to only 5 digits.
         Assert.Equal( 2 * 2 - Math.Sin( 0.5 ), l.Result, 5 );

         // Polar map (r cos t, r sin t): the Jacobian determinant is r.
         JacobianDeterminant j = new JacobianDeterminant( u => new[] { u[ 0 ] * Math.Cos( u[ 1 ] ), u[ 0 ] * Math.Sin( u[ 1 ] ) }, new double[] { 2, 3 } );
         j.Compute();
         Assert.Equal( 2.0, j.Result, 8 );

         // Where the function does not exist the derivative is NaN, not 0.
         Derivative d = new Derivative( x => Math.Sqrt( x ), -1.0 );
         d.Compute();
         Assert.True( double.IsNaN( d.Result ) );
      }

      [Fact]
      public void LineAndPathIntegralsAlongACircleAndAHelix()
      {
         Path circle = new Path( t => new[] { Math.Cos( t ), Math.Sin( t ), 0 } );
         circle.ParameterFrom = 0;
         circle.ParameterTo = 2 * Math.PI;
         // Work of (-y, x, 0) once around the unit circle counterclockwise is 2 pi.
         LineIntegral work = new LineIntegral( x => new[] { -x[ 1 ], x[ 0 ], 0 }, circle );
         work.Compute();
         Assert.Equal( 2 * Math.PI, work.Result, 5 );

         // The path integral of 1 is the length: one turn of the helix (cos t, sin t, t) is 2 pi sqrt 2.
         Path helix = new Path( t => new[] { Math.Cos( t ), Math.Sin( t ), t } );
         helix.ParameterFrom = 0;
         helix.ParameterTo = 2 * Math.PI;
         PathIntegral length = new PathIntegral( x => 1.0, helix );
         length.Compute();
         Assert.Equal( 2 * Math.PI * Math.Sqrt( 2 ), length.Result, 5 );

         // Sampling the helix over a whole number of steps ends at the endpoint (1, 0, 2 pi).
         Curve samples = new Curve( helix );
         // A step of pi/2 over [0, 2 pi] gives 4 steps and 5 points, t = 0, pi/2, pi, 3pi/2, 2pi.
         // Index 4 is therefore the endpoint, whose z is 2 pi.
         samples.Find( Math.PI / 2 );
         Assert.Equal( 5, samples.CoordinatesOfPoints.Count );
         Assert.Equal( 2 * Math.PI, ( (double[])samples.CoordinatesOfPoints[ 4 ] )[ 2 ], 12 );

         // A gradient field's potential, fixed to 0 at the origin.
         VectorField field = new VectorField( x => new[] { x[ 1 ], x[ 0 ] + 2 * x[ 2 ], 2 * x[ 1 ] } );
         // The potential is xy + 2yz, whose gradient is the field; at (2, 3, 4) it is 6 + 24 = 30.
         Assert.Equal( 2 * 3 + 2 * 3 * 4, field.Potential( new Point( new double[] { 2, 3, 4 } ) ), 8 );
      }

      [Fact]
      public void FluxThroughTheSphereFollowsTheOrientationOfItsParametrization()
      {
         Function.ToLastType<double[], double[]> identity = x => new[] { x[ 0 ], x[ 1 ], x[ 2 ] };
         // On the unit sphere the identity field dotted with the unit normal is 1, so the flux is
         // plus or minus the area, 4 pi.
         Surface outward = new Surface( u => new[] { Math.Sin( u[ 0 ] ) * Math.Cos( u[ 1 ] ), Math.Sin( u[ 0 ] ) * Math.Sin( u[ 1 ] ), Math.Cos( u[ 0 ] ) } );
         outward.Parameter1EndValue = Math.PI;
         outward.Parameter2EndValue = 2 * Math.PI;
         // Swapping the roles of the two parameters reverses the normal, so this sphere's flux is
         // -4 pi.
         Surface inward = new Surface( u => new[] { Math.Sin( u[ 1 ] ) * Math.Cos( u[ 0 ] ), Math.Sin( u[ 1 ] ) * Math.Sin( u[ 0 ] ), Math.Cos( u[ 1 ] ) } );
         inward.Parameter1EndValue = 2 * Math.PI;
         inward.Parameter2EndValue = Math.PI;
         foreach ( var s in new[] { Tuple.Create( outward, 1.0 ), Tuple.Create( inward, -1.0 ) } )
         {
            SurfaceIntegral flux = new SurfaceIntegral( identity, s.Item1 );
            // NumberOfCall sets the sample count, and the result is checked to within 0.05.
            flux.NumberOfCall = 4000;
            flux.Compute();
            Assert.Equal( s.Item2 * 4 * Math.PI, flux.Result, 0.05 );
         }
      }

      [Fact]
      public void StokesAndGaussTheoremsAgreeOnBothSides()
      {
         // F = (-y^3, x^3, 0) on the unit disk: curl F = (0, 0, 3(x^2 + y^2)), both sides 3 pi / 2.
         Path circle = new Path( t => new[] { Math.Cos( t ), Math.Sin( t ), 0 } );
         // ParameterFrom is left at its default here.
         circle.ParameterTo = 2 * Math.PI;
         Surface disk = new Surface( u => new[] { u[ 0 ] * Math.Cos( u[ 1 ] ), u[ 0 ] * Math.Sin( u[ 1 ] ), 0 } );
         disk.Parameter1EndValue = 1;
         disk.Parameter2EndValue = 2 * Math.PI;
         StokesTheorem stokes = new StokesTheorem( circle, x => new[] { -x[ 1 ] * x[ 1 ] * x[ 1 ], x[ 0 ] * x[ 0 ] * x[ 0 ], 0 }, disk );
         stokes.NumberOfCall = 4000;
         stokes.Compute();
         // The line integral side is checked to 4 digits, while the sampled surface side gets a
         // 0.05 tolerance.
         Assert.Equal( 1.5 * Math.PI, stokes.LeftHandSideBestEstimation, 4 );
         Assert.Equal( 1.5 * Math.PI, stokes.RightHandSideBestEstimation, 0.05 );

         // F = (x, y^2, 0) on the unit ball: div F = 1 + 2y, both sides 4 pi / 3.
         Surface sphere = new Surface( u => new[] { Math.Sin( u[ 0 ] ) * Math.Cos( u[ 1 ] ), Math.Sin( u[ 0 ] ) * Math.Sin( u[ 1 ] ), Math.Cos( u[ 0 ] ) } );
         sphere.Parameter1EndValue = Math.PI;
         sphere.Parameter2EndValue = 2 * Math.PI;
         // The ball is given by a bounding box and a function that is zero on the unit sphere.
         Volume ball = new Volume( new double[] { -1, -1, -1 }, new double[] { 1, 1, 1 }, x => x[ 0 ] * x[ 0 ] + x[ 1 ] * x[ 1 ] + x[ 2 ] * x[ 2 ] - 1 );
         GaussDivergenceTheorem gauss = new GaussDivergenceTheorem( ball, x => new[] { x[ 0 ], x[ 1 ] * x[ 1 ], 0 }, sphere );
         gauss.NumberOfCall = 4000;
         gauss.Compute();
         // The 2y term of the divergence integrates to zero by symmetry, which leaves the volume 4
         // pi / 3. The flux side reduces to the integral of x^2 over the sphere, which is also 4
         // pi / 3.
         Assert.Equal( 4 * Math.PI / 3, gauss.LeftHandSideBestEstimation, 0.05 );
         Assert.Equal( 4 * Math.PI / 3, gauss.RightHandSideBestEstimation, 0.05 );
      }

      /// <summary>
      /// The point (-1, 1) lies in the second quadrant, where atan(y/x) alone would give -pi/4
      /// instead of 3pi/4.
      /// </summary>
      [Theory]
      [InlineData( -1, 1, 3 * Math.PI / 4 )]
      public void PolarAngleLiesInTheQuadrantOfThePoint( double x, double y, double angle )
      {
         Coordinates c = new Coordinates();
         c.CartesianX = x;
         c.CartesianY = y;
         c.CartesianZ = 1;
         c.FromCartesianToCylindrical();
         Assert.Equal( angle, c.CylindricalTheta, 12 );
         c.FromCartesianToSpherical();
         Assert.Equal( angle, c.SphericalTheta, 12 );
         // Converting back from cylindrical coordinates must recover the original x and y.
         c.FromCylindricalToCartesian();
         Assert.Equal( x, c.CartesianX, 12 );
         Assert.Equal( y, c.CartesianY, 12 );
      }
   }
}
