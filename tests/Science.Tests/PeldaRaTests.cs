/*
 * Checks the numerical routines against closed forms, hand sums and invariants: incomplete gamma
 * and error function, Brent minimization with and without a derivative, 1D and 2D discrete Fourier
 * transforms, two uniform generators, a CRC and a decimal check digit. Several routines report
 * through a property filled by the call before it (Minimum, Result, Result2D, CheckDigit), so each
 * read follows its call.
 */
using System;
using System.Linq;
using Science.Mathematics;
using Science.Mathematics.PeldaRa.LessNumericalAlgorithms;
using Science.Mathematics.PeldaRa.MinimizationOrMaximizationOfFunctions;
using Science.Mathematics.PeldaRa.SpecialFunctions;
using Xunit;

namespace Science.Tests
{
   public class PeldaRaTests
   {
      [Fact]
      public void IncompleteGammaAndErfMatchClosedForms()
      {
         Gammp gammp = new Gammp();
         // P(1,x) = 1 - exp(-x): x = 0.5 takes the series, x = 3 the continued fraction.
         Assert.Equal( 1 - Math.Exp( -0.5 ), gammp.gammp( 1.0, 0.5 ), 6 );
         Assert.Equal( 1 - Math.Exp( -3.0 ), gammp.gammp( 1.0, 3.0 ), 6 );
         Gammq gammq = new Gammq();
         // Q(2,x) = (1 + x) exp(-x).
         Assert.Equal( 4 * Math.Exp( -3.0 ), gammq.gammq( 2.0, 3.0 ), 6 );
         Assert.Equal( 1.5 * Math.Exp( -0.5 ), gammq.gammq( 2.0, 0.5 ), 6 );
         Erff erf = new Erff();
         Assert.Equal( 0.5204998778, erf.erff( 0.5 ), 6 );
         Assert.Equal( -0.9953222650, erf.erff( -2.0 ), 6 );
      }

      [Fact]
      public void BrentAndDbrentFindTheMinimumWhenAStepMeetsAZeroDerivative()
      {
         Function.DoubleToDouble f = x => ( x - 1.3 ) * ( x - 1.3 ) + 0.5;
         Function.DoubleToDouble df = x => 2 * ( x - 1.3 );
         // The middle point of the bracket is the minimum itself, where the derivative is 0.
         Dbrent dbrent = new Dbrent();
         // dbrent returns the minimum value, f(1.3) = 0.5. The triple 0 < 1.3 < 3 is a valid
         // bracket because f(1.3) lies below f(0) = 2.19 and f(3) = 3.39.
         Assert.Equal( 0.5, dbrent.dbrent( 0.0, 1.3, 3.0, f, df, 1e-8 ), 10 );
         // Minimum holds the abscissa of the minimum, so it is read only after the call.
         Assert.Equal( 1.3, dbrent.Minimum, 6 );
         Brent brent = new Brent();
         Assert.Equal( 0.5, brent.brent( 0.0, 1.3, 3.0, f, 1e-8 ), 10 );
         Assert.Equal( 1.3, brent.Minimum, 6 );
      }

      [Fact]
      public void FourierTransformRoundTripsIn1DAnd2D()
      {
         Complex[] d = { new Complex( 1, 0 ), new Complex( 2, -1 ), new Complex( 0, 3 ), new Complex( -4, 0.5 ) };
         FourierTransform ft = new FourierTransform();
         ft.Discrete1D( d );
         Complex[] f = ft.Result;
         // The zero-frequency term is the plain sum.
         Assert.Equal( -1, f[0].Real, 10 );
         // As a sum check, the real parts give 1 + 2 + 0 - 4 = -1 and the imaginary parts give 0 -
         // 1 + 3 + 0.5 = 2.5.
         Assert.Equal( 2.5, f[0].Imaginary, 10 );
         ft.DiscreteInverse1D( f );
         for( int i = 0; i < d.Length; i++ )
         {
            Assert.Equal( d[i].Real, ft.Result[i].Real, 10 );
            Assert.Equal( d[i].Imaginary, ft.Result[i].Imaginary, 10 );
         }

         Complex[,] m = new Complex[2, 4];
         // Entry (i, j) has real part i + 2j. Over the 2 by 4 grid the i terms add to 4 and the 2j
         // terms to 24.
         for( int i = 0; i < 2; i++ )
            for( int j = 0; j < 4; j++ )
               m[i, j] = new Complex( i + 2 * j, i - j );
         ft.DiscreteMultiD( m );
         // The (0, 0) term of the 2D transform is the plain sum of the real parts, 4 + 24 = 28.
         Assert.Equal( 28, ft.Result2D[0, 0].Real, 10 );
         ft.DiscreteInverseMultiD( ft.Result2D );
         for( int i = 0; i < 2; i++ )
            for( int j = 0; j < 4; j++ )
            {
               Assert.Equal( m[i, j].Real, ft.Result2D[i, j].Real, 10 );
               Assert.Equal( m[i, j].Imaginary, ft.Result2D[i, j].Imaginary, 10 );
            }
      }

      [Fact]
      public void Ran1AndRan4AreUniformOnZeroOne()
      {
         Science.Mathematics.Calculus.RandomNumberGenerator g = new Science.Mathematics.Calculus.RandomNumberGenerator( -7 );
         // Both generators come from the one instance g, seeded with -7, so every run draws the
         // same numbers.
         foreach( Func<double> next in new Func<double>[] { g.Random1, g.Random4 } )
         {
            double[] x = Enumerable.Range( 0, 20000 ).Select( i => next() ).ToArray();
            Assert.All( x, v => Assert.InRange( v, 0.0, 1.0 ) );
            double mean = x.Average();
            Assert.InRange( mean, 0.49, 0.51 );
            // A uniform variable on [0, 1] has variance 1/12, about 0.0833, and the allowed band
            // is ±0.003.
            Assert.InRange( x.Select( v => ( v - mean ) * ( v - mean ) ).Average(), 1.0 / 12 - 0.003, 1.0 / 12 + 0.003 );
            // About a tenth of the 20000 draws, 2000, should fall below 0.1, give or take 200.
            Assert.InRange( x.Count( v => v < 0.1 ), 1800, 2200 );
         }
      }

      [Fact]
      public void IcrcGivesTheCcittCrcAndTakesACharAsItsLowByte()
      {
         Icrc icrc = new Icrc();
         char[] s = "123456789".ToCharArray();
         Assert.Equal( 0x31C3, icrc.icrc( 0, s, (ulong)s.Length, 0, 1 ) );
         // U+0141 has the low byte 0x41, 'A'.
         Assert.Equal( icrc.icrc( 0, new[] { 'A' }, 1, 0, -1 ), icrc.icrc( 0, new[] { '\u0141' }, 1, 0, -1 ) );
      }

      [Fact]
      public void DecchkCheckDigitCatchesSingleErrorsAndAdjacentSwaps()
      {
         Decchk decchk = new Decchk();
         Random r = new Random( 3 );
         for( int t = 0; t < 300; t++ )
         {
            // Random(3) makes the 300 cases repeatable. Each case is a digit string of length 2 +
            // Next(8), so 2 to 9 digits.
            char[] s = Enumerable.Range( 0, 2 + r.Next( 8 ) ).Select( i => (char)( '0' + r.Next( 10 ) ) ).ToArray();
            decchk.decchk( s, s.Length );
            // The check digit is read right after decchk runs on the bare string, before the later
            // calls on other strings.
            char check = decchk.CheckDigit;
            Assert.InRange( check, '0', '9' );
            char[] full = s.Concat( new[] { check } ).ToArray();
            Assert.True( decchk.decchk( full, full.Length ) );
            for( int i = 0; i + 1 < full.Length; i++ )
            {
               // Swapping two equal neighbours leaves the string unchanged, so those pairs are
               // skipped.
               if( full[i] == full[i + 1] ) continue;
               char[] swapped = (char[])full.Clone();
               swapped[i] = full[i + 1];
               swapped[i + 1] = full[i];
               Assert.False( decchk.decchk( swapped, swapped.Length ) );
            }
            char[] changed = (char[])full.Clone();
            // This adds 1 modulo 10 to the first digit, so '9' becomes '0' and the digit always
            // changes.
            changed[0] = (char)( '0' + ( changed[0] - '0' + 1 ) % 10 );
            Assert.False( decchk.decchk( changed, changed.Length ) );
         }
      }
   }
}
