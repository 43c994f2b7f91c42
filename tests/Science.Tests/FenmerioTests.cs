/*
 * Checks the physics library in two ways. Some tests run worked examples by name through
 * Examples.Program and parse the numbers they print. Others build quantities, flag the unknowns
 * with VariableQ, call a solver, and read the flagged values back. Expected values are written as
 * the formulas they come from.
 */
using System;
using Science.Physics.GeneralPhysics;
using Xunit;

namespace Science.Tests
{
   public class FenmerioTests
   {
      [Fact]
      public void RelativisticVelocityExampleTransformsFromTheMovingFrameBack()
      {
         object example = Examples.Program.Create( "Fenmerio.Chapter39.Example09" );
         Assert.NotNull( example );
         string[] lines = ( (string)Examples.Program.Run( example ) ).Split( new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries );
         // Across the frame velocity only 1/gamma of the y speed is left: -0.9c sqrt(1 - 0.75^2).
         double y = -0.9 * Math.Sqrt( 1 - 0.75 * 0.75 );
         Assert.Equal( 0.75, double.Parse( lines[ 0 ] ), 9 );
         Assert.Equal( y, double.Parse( lines[ 1 ] ), 9 );
         // y squared is 0.81 x 0.4375 = 0.354375, so the magnitude is sqrt(0.5625 + 0.354375),
         // about 0.9575.
         Assert.Equal( Math.Sqrt( 0.75 * 0.75 + y * y ), double.Parse( lines[ 2 ] ), 9 );
      }

      [Fact]
      public void KirchhoffRuleSolvesTwoLoopCurrentsAndTheFreePotential()
      {
         // Junction 1 to 0 through 8 V and 5 ohm, and through 3 ohm; back from 0 to 1 through 4 V and 5 ohm.
         Circuit circuit = new Circuit();
         circuit.NumberOfJunctions = 2;
         ElectricPotential[] V = { new ElectricPotential(), new ElectricPotential() };
         // Only junction 1's potential is flagged. Junction 0 keeps 0 V as the reference, as the
         // last assertion checks.
         V[ 1 ].VariableQ = true;
         circuit.PotentialAtJunction = V;
         circuit.NumberOfSegments = 3;
         ElectricCurrent[] I = { new ElectricCurrent(), new ElectricCurrent(), new ElectricCurrent() };
         // Segments 0 and 1 run from junction 1 to 0 and segment 2 from 0 to 1; 1 - from gives the
         // other of the two junctions.
         int[] from = { 1, 1, 0 };
         for ( int k = 0; k < 3; k++ )
         {
            I[ k ].VariableQ = true;
            I[ k ].FromJunction = from[ k ];
            I[ k ].ToJunction = 1 - from[ k ];
         }
         circuit.Current = I;
         double[] emf = { 8, 0, 4 };
         double[] ohm = { 5, 3, 5 };
         for ( int k = 0; k < 3; k++ )
         {
            // Segment picks the segment that the next Add calls attach their source and resistor
            // to, so it is set before each pair.
            circuit.Segment = k;
            ElectricPotentialDifference e = new ElectricPotentialDifference();
            e.V = emf[ k ];
            Resistance r = new Resistance();
            r.Ohm = ohm[ k ];
            circuit.Add( e );
            circuit.Add( r );
         }

         // The expected values satisfy V_from - V_to + emf = I R on each segment. Segment 1 gives
         // -12/11 = 3 I1, so I1 = -4/11. Segment 0 gives -12/11 + 8 = 5 I0, so I0 = 76/55. Segment
         // 2 gives 12/11 + 4 = 5 I2, so I2 = 56/55, and I0 + I1 = I2 at the junction.
         circuit.KirchhoffRule();

         Assert.Equal( 76.0 / 55, I[ 0 ].A, 9 );
         Assert.Equal( -4.0 / 11, I[ 1 ].A, 9 );
         Assert.Equal( 56.0 / 55, I[ 2 ].A, 9 );
         Assert.Equal( -12.0 / 11, V[ 1 ].V, 9 );
         Assert.Equal( 0.0, V[ 0 ].V );
      }

      [Fact]
      public void MomentumConservationSolvesTheFlaggedComponentOnEitherSide()
      {
         // A bullet of unknown speed sticks in a block: 0.01 kg before, 10.01 kg at 2 m/s after.
         Momentum bullet = new Momentum();
         bullet.XVariableQ = true;
         Momentum joined = new Momentum();
         joined.X = 10.01 * 2.0;
         FundamentalLaw.MomentumConservation( new[] { bullet }, joined );
         Assert.Equal( 20.02, bullet.X, 9 );

         // A 10 kg body at 300 m/s along y breaks into three equal parts; the third one is unknown.
         Mass third = new Mass();
         third.kg = 10.0 / 3;
         Velocity v1 = new Velocity();
         v1.Y = 450;
         Velocity v2 = new Velocity();
         v2.X = 240;
         Velocity v3 = new Velocity();
         v3.XVariableQ = true;
         v3.YVariableQ = true;
         Momentum before = new Momentum();
         before.Y = 3000;
         Momentum[] after = { new Momentum( third, v1 ), new Momentum( third, v2 ), new Momentum( third, v3 ) };
         // The known parts carry 1500 along y and 800 along x, so the third must carry (-800,
         // 1500); divided by 10/3 kg that is (-240, 450) m/s. Z is not flagged and stays 0.
         FundamentalLaw.MomentumConservation( before, after );
         Assert.Equal( -240, after[ 2 ].X / third.kg, 9 );
         Assert.Equal( 450, after[ 2 ].Y / third.kg, 9 );
         Assert.Equal( 0.0, after[ 2 ].Z );
      }

      [Fact]
      public void DopplerEffectSolvesObservedFrequencyAndSourceSpeed()
      {
         Sound sound = new Sound();
         sound.TypicalSpeed = 1533;
         Frequency fSource = new Frequency();
         fSource.Hz = 1400;
         Speed vSource = new Speed();
         vSource.mPERs = 8;
         Speed vObserver = new Speed();
         vObserver.mPERs = 9;
         Frequency fObserver = new Frequency();
         fObserver.VariableQ = true;

         // The expected value is f (c + v_observer) / (c - v_source) with both speeds positive:
         // 1400 (1533 + 9) / (1533 - 8).
         sound.DopplerEffect( fSource, vSource, fObserver, vObserver );
         Assert.Equal( 1400.0 * 1542 / 1525, fObserver.Hz, 9 );

         // Receding source in air (343 m/s): 600 Hz heard as 571.43 Hz gives the source speed back.
         Sound air = new Sound();
         // Unflagging the observer frequency leaves the source speed as the only unknown in the
         // second call.
         fObserver.VariableQ = false;
         fObserver.Hz = 600.0 * 343 / 360;
         fSource.Hz = 600;
         vObserver.mPERs = 0;
         vSource.VariableQ = true;
         // 600 x 343 / (343 - v) = 600 x 343 / 360 gives v = -17 m/s, negative for a receding
         // source.
         air.DopplerEffect( fSource, vSource, fObserver, vObserver );
         Assert.Equal( -17.0, vSource.mPERs, 9 );
      }

      [Fact]
      public void MovingClockRunsSlowAndMovingRodIsShort()
      {
         Velocity v = new Velocity();
         // The velocity lies along y only, so only its magnitude matters; 0.6c gives gamma = 1 /
         // sqrt(1 - 0.36) = 1.25.
         v.Y = 0.6 * Constant.SpeedOfLightInVacuum;
         Time t = new Time();
         t.s = 3;
         Length l = new Length();
         l.m = 120;

         // 3 s x 1.25 = 3.75 s, and 120 m / 1.25 = 96 m.
         Assert.Equal( 3.75, Relativity.TimeDilation( t, v ).s, 9 );
         Assert.Equal( 96.0, Relativity.LengthContraction( l, v ).m, 9 );
      }

      [Theory]
      // Spring stretch mg/k = 2.7 * 9.8 / 225; speed sqrt(gh) where kinetic equals potential energy
      // from 20 m; capacitance with 600 cm^2 = 0.06 m^2 plates 1 mm apart and dielectric 3.7.
      [InlineData( "Fenmerio.Chapter06.Example06", 2.7 * 9.8 / 225.0 )]
      [InlineData( "Fenmerio.Chapter08.Example08", 14.0 )]
      [InlineData( "Fenmerio.Chapter26.Example06", 8.854e-12 * 0.06 / 0.001 * 3.7 )]
      public void ExamplesComputeWithTheirStatedData( string name, double expected )
      {
         string result = (string)Examples.Program.Run( Examples.Program.Create( name ) );
         // Only the first token is parsed, so units or further values printed after it are
         // ignored.
         double first = double.Parse( result.Split( new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries )[ 0 ] );
         // Comparing the ratio with 1 gives a relative tolerance. An absolute three-place check on
         // a capacitance near 1.97e-9 F would pass for almost any small value.
         Assert.Equal( 1.0, first / expected, 3 );
      }
   }
}
