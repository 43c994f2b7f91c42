/*
 * Checks numerical routines of the Science library against answers known in closed form:
 * integrals, minima, polynomial roots, splines and Padé approximants, random deviates, sample
 * statistics, a spherical harmonic, an initial value problem, Laplace and Fredholm equations,
 * oscillator ground states and a population-genetics model. Most tests build one solver, set its
 * inputs through properties, call Compute, Solve or a similar method, then compare the results to
 * a stated number of decimal places. The tests share no state.
 */
using System;
using System.Linq;
using Science.Biology.PopulationGenetics;
using Science.Mathematics.Calculus;
using Science.Mathematics.IntegralEquation;
using Science.Mathematics.OrdinaryDifferentialEquation;
using Science.Mathematics.PartialDifferentialEquation;
using Science.Mathematics.SpecialFunction;
using Science.Mathematics.Statistics;
using Science.Mathematics.VectorCalculus;
using Science.Physics.QuantumMechanics;
using Xunit;

namespace Science.Tests
{
   public class CalculusTests
   {
      [Fact]
      public void IntegralsIn1DAnd3D()
      {
         // The integral of sin over 0 to pi is -cos(pi) + cos(0) = 2.
         Integration1D i1 = new Integration1D( x => Math.Sin( x ), 0.0, Math.PI );
         i1.Compute();
         Assert.Equal( 2.0, i1.Result, 6 );

         // Volume of the unit tetrahedron: limits of y and z depend on the outer variables.
         Integration3D i3 = new Integration3D();
         i3.Function3D = ( x, y, z ) => 1.0;
         i3.From = 0.0;
         i3.To = 1.0;
         i3.FromFunction1D = x => 0.0;
         i3.ToFunction1D = x => 1.0 - x;
         i3.FromFunction2D = ( x, y ) => 0.0;
         i3.ToFunction2D = ( x, y ) => 1.0 - x - y;
         // Integrating z gives 1 - x - y, then y gives (1 - x)^2 / 2, and x gives 1/6.
         i3.Compute();
         Assert.Equal( 1.0 / 6.0, i3.Result, 10 );
      }

      [Fact]
      public void MinimaOfOneAndSeveralVariables()
      {
         Minimization m = new Minimization();
         m.NumberOfVariables = 2;
         m.CenterOfInitialSimplex = new[] { 0.0, 0.0 };
         m.SizeOfInitialSimplex = 1.0;
         // Both squares vanish at (1, -2), leaving the constant 3 as the minimum value; the
         // simplex starts at the origin.
         m.Function = v => ( v[0] - 1.0 ) * ( v[0] - 1.0 ) + 2.0 * ( v[1] + 2.0 ) * ( v[1] + 2.0 ) + 3.0;
         m.Compute();
         Assert.Equal( 1.0, m.MinimumAT[0], 4 );
         Assert.Equal( -2.0, m.MinimumAT[1], 4 );
         Assert.Equal( 3.0, m.MinimumValue, 8 );

         // The function falls beyond the upper limit: the minimum in the range is at that limit.
         NonlinearSingleVariableFunction f = new NonlinearSingleVariableFunction( x => ( x - 2.0 ) * ( x - 2.0 ) + 1.0 );
         // The slope 2(x - 2) is negative on the whole range 0 to 1, so the answer is x = 1 with
         // value 1 + 1 = 2.
         f.FindMinimum( 0.0, 1.0 );
         Assert.Equal( 1.0, f.MinimumAt, 6 );
         Assert.Equal( 2.0, f.MinimumValue, 10 );
      }

      [Fact]
      public void PolynomialRoots()
      {
         // (x - 1)(x - 2)(x^2 + 1)
         PolynomialFunction p = new PolynomialFunction( new[] { 2.0, -3.0, 3.0, -3.0, 1.0 } );
         p.FindRoot();
         // Rounding to 8 places absorbs numerical noise, so -i and i (real part 0) sort first,
         // then 1 and 2.
         var roots = p.Root.OrderBy( r => Math.Round( r.Real, 8 ) ).ThenBy( r => r.Imaginary ).ToArray();
         Assert.Equal( new[] { 0.0, 0.0, 1.0, 2.0 }, roots.Select( r => Math.Round( r.Real, 8 ) ) );
         Assert.Equal( new[] { -1.0, 1.0, 0.0, 0.0 }, roots.Select( r => Math.Round( r.Imaginary, 8 ) ) );
      }

      [Fact]
      public void SplinesAndPadeApproximant()
      {
         // With the exact end slopes, the cubic spline reproduces x^3.
         Interpolation1D s = new Interpolation1D( new[] { 0.0, 1.0, 2.0, 3.0, 4.0 }, new[] { 0.0, 1.0, 8.0, 27.0, 64.0 } );
         // The derivative 3x^2 is 0 at x = 0 and 48 at x = 4; the spline then gives 2.5^3 =
         // 15.625.
         s.DerivativeOfSplineAtStart = 0.0;
         s.DerivativeOfSplineAtEnd = 48.0;
         s.At = 2.5;
         s.ComputeForSpline();
         Assert.Equal( 15.625, s.Result, 10 );

         double[] g = { 0.0, 1.0, 2.0, 3.0 };
         double[,] z = new double[4, 4];
         // The grid values follow the plane x + 2y, so the 2D spline returns 1.5 + 2 * 2.25 = 6
         // exactly.
         for ( int i = 0; i < 4; i++ )
            for ( int j = 0; j < 4; j++ )
               z[i, j] = g[i] + 2.0 * g[j];
         Interpolation2D s2 = new Interpolation2D( g, g, z );
         s2.At1 = 1.5;
         s2.At2 = 2.25;
         s2.ComputeForSpline();
         Assert.Equal( 6.0, s2.Result, 10 );

         // exp(x) ~ (1 + x/2 + x^2/12) / (1 - x/2 + x^2/12)
         PadeApproximation pade = new PadeApproximation( 4 );
         // The series of exp has coefficients 1/k!; factorial is updated after each
         // SetPowerSeries, so at step k it holds k!.
         double factorial = 1.0;
         for ( int k = 0; k <= 4; k++ )
         {
            pade.SetPowerSeries( k, 1.0 / factorial );
            factorial *= k + 1;
         }
         pade.Compute();
         // The test expects the numerator's coefficients for powers 0 to 2, then the denominator's
         // for powers 1 and 2 (its constant 1 is not stored).
         double[] expected = { 1.0, 0.5, 1.0 / 12.0, -0.5, 1.0 / 12.0 };
         for ( int k = 0; k <= 4; k++ )
            Assert.Equal( expected[k], pade.Result[k], 12 );
      }

      [Fact]
      public void RandomDeviatesHaveTheirMeans()
      {
         // Gamma orders below and from 6 and Poisson means below and from 12 take different methods.
         RandomDistribution r = new RandomDistribution( -7 );
         // Over 20000 draws the standard error of the mean is about 0.007, so the 0.03 bands allow
         // roughly four of them.
         double gauss = 0.0, gauss2 = 0.0;
         for ( int k = 0; k < 20000; k++ )
         {
            double g = r.Gaussian();
            gauss += g / 20000;
            gauss2 += g * g / 20000;
         }
         Assert.InRange( gauss, -0.03, 0.03 );
         Assert.InRange( gauss2, 0.97, 1.03 );
         foreach ( int order in new[] { 3, 8 } )
         {
            // A gamma deviate of integer order n has mean n; 3 and 8 fall on either side of 6.
            r.IntegerOrderForGamma = order;
            Assert.InRange( Enumerable.Range( 0, 20000 ).Average( k => r.Gamma() ), order - 0.1, order + 0.1 );
         }
         foreach ( double mean in new[] { 4.0, 30.0 } )
         {
            // Poisson means 4 and 30 fall on either side of 12; each must land within 2 percent.
            r.MeanForPoisson = mean;
            Assert.InRange( Enumerable.Range( 0, 20000 ).Average( k => r.Poisson() ), mean * 0.98, mean * 1.02 );
         }
      }

      [Fact]
      public void MomentsAndStudentTests()
      {
         // Only the first length values count.
         Moment m = new Moment( new[] { 1.0, 2.0, 3.0, 4.0, 100.0 }, 4 );
         // Squared deviations 2.25, 0.25, 0.25 and 2.25 sum to 5; divided by n - 1 = 3 this gives
         // 5/3.
         Assert.Equal( 2.5, m.Average, 12 );
         Assert.Equal( 5.0 / 3.0, m.Variance, 12 );

         StudentTTest t = new StudentTTest();
         // Means 3 and 4, each sample variance 2.5: the pooled deviation sqrt(2.5 * (1/5 + 1/5)) =
         // 1 gives t = -1 with 8 degrees of freedom.
         t.ForSameVariance( new[] { 1.0, 2.0, 3.0, 4.0, 5.0 }, 5, new[] { 2.0, 3.0, 4.0, 5.0, 6.0 }, 5 );
         Assert.Equal( -1.0, t.T, 12 );
         Assert.Equal( 0.346594, t.Probability, 5 );

         // Paired data: differences -0.1, -0.3, 0.1, -0.4, -0.2 give t = -0.18 / sqrt(0.037 / 5).
         t.ForCorrelatedData( new[] { 1.0, 2.0, 3.0, 4.0, 5.0, 99.0 }, new[] { 1.1, 2.3, 2.9, 4.4, 5.2, 0.0 }, 5 );
         Assert.Equal( -0.18 / Math.Sqrt( 0.037 / 5.0 ), t.T, 10 );
      }

      [Fact]
      public void SphericalHarmonicNormalisation()
      {
         // Y_1^1(pi/2, 0) = -sqrt(3 / (8 pi)); the norm uses (l-m)!/(l+m)!.
         var y = OrthogonalPolynomial.SphericalHarmonicY( 1, 1, Math.PI / 2.0, 0.0 );
         // At theta = pi/2 the factor sin(theta) is 1, and phi = 0 makes the phase 1, so the
         // imaginary part is 0.
         Assert.Equal( -Math.Sqrt( 3.0 / ( 8.0 * Math.PI ) ), y.Real, 12 );
         Assert.Equal( 0.0, y.Imaginary, 12 );
      }

      [Fact]
      public void InitialValueProblemStartsAtItsOwnPoint()
      {
         // y' = 2x, y(1) = 1: y(1.5) = 2.25. Starting from x = 0 would give 1.25.
         EquationWithInitialCondition e = new EquationWithInitialCondition();
         // The exact solution is y = x^2; the test reads ActualStepSize because the step taken may
         // differ from TrialStepSize.
         e.FirstDerivativeFunction = ( x, y ) => new[] { 2.0 * x };
         e.Condition = new InitialCondition() { At = 1.0, Value = new[] { 1.0 } };
         e.TrialStepSize = 0.5;
         e.Solve();
         Assert.Equal( 1.0 + e.ActualStepSize, e.IndependentVariable, 12 );
         Assert.Equal( e.IndependentVariable * e.IndependentVariable, e.Solution[0], 8 );
      }

      [Fact]
      public void LaplaceEquationInACube()
      {
         // One face held at 1, the others at 0: the centre takes the mean, 1/6.
         Domain3D d = new Domain3D();
         d.LowerBoundOfX = d.LowerBoundOfY = d.LowerBoundOfZ = 0.0;
         d.UpperBoundOfX = d.UpperBoundOfY = d.UpperBoundOfZ = 1.0;
         // Each of the six values is negative only strictly inside the cube, each face pulled in
         // by 1e-9.
         d.ConditionFunctionsLessThanZero = ( x, y, z ) => new[] { 1e-9 - x, x - 1.0 + 1e-9, 1e-9 - y, y - 1.0 + 1e-9, 1e-9 - z, z - 1.0 + 1e-9 };
         LaplaceEquation3D l = new LaplaceEquation3D();
         // Mesh size 0.1 gives 10 intervals a side, so index 5 is the centre, and cos(pi/10) is
         // the Jacobi spectral radius for 10 intervals.
         l.MeshSize = 0.1;
         l.JacobiRadius = Math.Cos( Math.PI / 10.0 );
         l.Domain = d;
         l.SetBoundaryValue( -1.0, -1.0, -1.0, 0.05, 2.0, 2.0, 1.0 );
         l.Solve();
         // By symmetry each face contributes equally, and the six one-face solutions sum to the
         // all-ones solution, so each gives 1/6 at the centre.
         Assert.Equal( 1.0 / 6.0, l.Solution[5, 5, 5], 5 );
      }

      [Fact]
      public void FredholmEquationOfTheSecondKind()
      {
         // u(x) = 2x/3 + int_0^1 x t u(t) dt has the solution u(x) = x.
         InhomogeneousFredholmEquationSecondKind f = new InhomogeneousFredholmEquationSecondKind();
         // Check: the integral of x t * t over 0 to 1 is x/3, and 2x/3 + x/3 = x.
         f.Kernel = ( x, t ) => x * t;
         f.KernelFunction = x => 2.0 * x / 3.0;
         f.NumberOfPoints = 8;
         f.From = 0.0;
         f.To = 1.0;
         f.Solve();
         f.At = 0.3;
         Assert.Equal( 0.3, f.Solution, 10 );
      }

      [Fact]
      public void HarmonicOscillatorGroundStates()
      {
         // V = r^2/2 (hbar = m = omega = 1): E0 = 3/2 in three dimensions, 1 in two. The slope
         // guess sets the scale of the outer branch near the size of the inner one.
         SchroedingerEquation3D s3 = new SchroedingerEquation3D();
         s3.PotentialEnergy = r => 0.5 * r * r;
         s3.RadialBoundary = 6.0;
         s3.SlopeGuess = 1e-7;
         // The energy guesses, 1.4 and 0.9, sit just below the answers; SolvedQ must report
         // success before the energies are compared.
         s3.EnergyGuess = 1.4;
         s3.Solve();
         Assert.True( s3.SolvedQ );
         Assert.Equal( 1.5, s3.Energy, 6 );

         SchroedingerEquation2D s2 = new SchroedingerEquation2D();
         s2.PotentialEnergy = r => 0.5 * r * r;
         s2.RadialBoundary = 6.0;
         s2.SlopeGuess = -1e-7;
         s2.EnergyGuess = 0.9;
         s2.Solve();
         Assert.True( s2.SolvedQ );
         Assert.Equal( 1.0, s2.Energy, 6 );
      }

      [Fact]
      public void PopulationStaysNormalisedUnderMutation()
      {
         Gene gene = new Gene();
         gene.NumberOfAllele = 2;
         gene.From = 0;
         gene.To = 1;
         // Allele 0 mutates to 1 at rate 0.01 with no back mutation, so its frequency after n
         // generations is 0.99^n.
         gene.ModifiedValue = 0.01;
         gene.SetMutation();
         gene.From = 1;
         gene.To = 0;
         gene.ModifiedValue = 0.0;
         gene.SetMutation();
         ChromosomePair autosome = new ChromosomePair( new Chromosome( gene ) );
         Mitochondria mito = new Mitochondria();
         GenotypeFemale female = new GenotypeFemale( new[] { autosome }, new ChromosomePair( new Chromosome() ), mito, new SocialGene[0] );
         GenotypeMale male = new GenotypeMale( new[] { autosome }, new Chromosome(), new Chromosome(), mito, new SocialGene[0] );

         PopulationEquation p = new PopulationEquation( new Mating(), new Mutation( female, male ), new Reproduction( female, male ), new Selection( female, male ) );
         // The three entries are the genotypes 00, 01 and 11; both sexes start entirely 00.
         p.InitialAdultFemalePopulation = new[] { 1.0, 0.0, 0.0 };
         p.InitialAdultMalePopulation = new[] { 1.0, 0.0, 0.0 };
         p.SetInitialPopulation();
         p.HowManyTimes = 50;
         p.Compute();

         Assert.Equal( 1.0, p.AdultFemalePopulation.Sum(), 12 );
         Assert.Equal( 1.0, p.AdultMalePopulation.Sum(), 12 );
         // Random mating keeps Hardy-Weinberg proportions for the allele frequency q = 1 - 0.99^50.
         double q = 1.0 - Math.Pow( 0.99, 50 );
         double[] hardyWeinberg = { ( 1 - q ) * ( 1 - q ), 2 * q * ( 1 - q ), q * q };
         for ( int k = 0; k < 3; k++ )
            Assert.Equal( hardyWeinberg[k], p.AdultFemalePopulation[k], 3 );
      }
   }
}
