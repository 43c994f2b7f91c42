/*
 * Checks the physics types against hand-worked cases: unit conversion, charge quantization,
 * Newton's second law and force sums, temperature scales, moments of inertia with the parallel
 * axis theorem and a thin disc, and the Biot–Savart field of a finite wire. Inputs are set on
 * fields first, and derived values are read after the constructor or method that fills them.
 */
using System;
using Science.Physics.GeneralPhysics;
using Xunit;

namespace Science.Tests
{
   public class PhysicsTests
   {
      [Fact]
      public void UnitsAndDimensions()
      {
         Length l = new Length();
         l.m = 250.0;
         // The expected 2.5 from 250 means cgsTOmks divides the stored value by 100.
         Assert.Equal( 2.5, Unit.cgsTOmks( l ), 12 );
         ElectricCharge q = new ElectricCharge();
         q.C = 1e-6;
         // QuantumNumber is expected to be the charge counted in elementary charges, rounded to a
         // whole number.
         Assert.Equal( (long)Math.Round( 1e-6 / Constant.ElementaryCharge ), q.QuantumNumber );
      }

      [Fact]
      public void NewtonsSecondLaw()
      {
         Mass m = new Mass();
         m.kg = 2.0;
         Acceleration a = new Acceleration();
         a.X = 1.0;
         a.Y = -3.0;
         a.Z = 0.5;
         Force f = new Force( m, a );
         // F = m a gives 2 × (1, -3, 0.5) = (2, -6, 1), whose magnitude is √(4 + 36 + 1) = √41.
         Assert.Equal( new[] { 2.0, -6.0, 1.0 }, new[] { f.X, f.Y, f.Z } );
         Assert.Equal( Math.Sqrt( 41.0 ), f.N, 12 );

         TotalForce total = new TotalForce( new[] { f, f } );
         // Two copies of f add to (4, -12, 2), of length 2√41, so the unit vector's X is 4 /
         // (2√41) = 2/√41.
         Assert.Equal( 2.0 / Math.Sqrt( 41.0 ), new UnitVector( total ).X, 12 );
         Acceleration back = new Acceleration( m, total );
         // Dividing the doubled total by the 2 kg mass gives (2, -6, 1), which equals f, not a.
         Assert.Equal( new[] { 2.0, -6.0, 1.0 }, new[] { back.X, back.Y, back.Z } );
      }

      [Theory]
      [InlineData( 50.0, 10.0, 283.15 )]
      public void TemperatureConversion( double fahrenheit, double celsius, double kelvin )
      {
         Temperature t = new Temperature();
         t.F = fahrenheit;
         // Kelvin is derived from Celsius, so this call comes first: (50 - 32) × 5/9 = 10 °C, then
         // 10 + 273.15 = 283.15 K.
         t.FindCelsiusFromFahrenheit();
         t.FindAbsoluteFromCelsius();
         Assert.Equal( celsius, t.C, 9 );
         Assert.Equal( kelvin, t.K, 9 );

         Temperature back = new Temperature();
         back.C = celsius;
         back.FindFahrenheitFromCelsius();
         Assert.Equal( fahrenheit, back.F, 9 );
      }

      [Fact]
      public void MomentOfInertiaWithParallelAxisTheorem()
      {
         double[] kg = { 10.0, 3.0, 10.0, 3.0 };
         double[,] xy = { { 2.0, 0.0 }, { 0.0, 7.0 }, { -2.0, 0.0 }, { 0.0, -7.0 } };
         Mass[] m = new Mass[ 4 ];
         Position[] r = new Position[ 4 ];
         for ( int i = 0; i < 4; i++ )
         {
            m[ i ] = new Mass();
            m[ i ].kg = kg[ i ];
            r[ i ] = new Position();
            r[ i ].X = xy[ i, 0 ];
            r[ i ].Y = xy[ i, 1 ];
         }
         MomentOfInertia I = new MomentOfInertia( m, r );
         // YY sums m x² to give 2 × 10 × 2² = 80. XX sums m y² to give 2 × 3 × 7² = 294. ZZ is
         // both sums together, 374.
         Assert.Equal( 80.0, I.YY, 12 );
         Assert.Equal( 294.0, I.XX, 12 );
         Assert.Equal( 374.0, I.ZZ, 12 );

         Mass total = new Mass();
         total.kg = 26.0;
         Length h = new Length();
         h.m = 2.0;
         MomentOfInertia.ParallelAxisTheorem( I, UnitVector.j, total, h );
         Assert.Equal( 80.0 + 26.0 * 4.0, I.YY, 12 );
         Assert.Equal( 294.0, I.XX, 12 );
         Assert.Equal( 374.0, I.ZZ, 12 );

         // A thin disc (elliptical slab with a = b = 1 m, height 0) of 1 kg: XX = YY = MR^2/4, ZZ = XX + YY.
         Mass one = new Mass();
         one.kg = 1.0;
         Length radius = new Length();
         radius.m = 1.0;
         RigidBody disc = new RigidBody( one );
         disc.SetEllipticalSlab( radius, radius, new Length() );
         Assert.Equal( 0.25, disc.RigidBodyMomentOfInertia.XX, 12 );
         Assert.Equal( 0.25, disc.RigidBodyMomentOfInertia.YY, 12 );
         Assert.Equal( 0.5, disc.RigidBodyMomentOfInertia.ZZ, 12 );
      }

      [Fact]
      public void BiotSavartMatchesFiniteWire()
      {
         // A 10 A current along x from x = -1 to x = 2; the field point (0, 1, 0) is 1 m away.
         Line wire = new Line( t =>
         {
            Position p = new Position();
            p.X = t;
            return p;
         } );
         wire.ParameterStartValue = -1.0;
         wire.ParameterEndValue = 2.0;
         ElectricCurrent I = new ElectricCurrent();
         I.A = 10.0;
         Position r = new Position();
         r.Y = 1.0;

         MagneticField B = new MagneticField();
         B.BiotSavartLaw( I, wire, r );

         // For a straight segment at distance 1 m, B is μ0 I / 4π times the sum of sines to the
         // two ends: 1/√2 for x = -1 and 2/√5 for x = 2.
         double expected = Constant.PermeabilityOfFreeSpace * I.A / ( 4.0 * Math.PI ) * ( 1.0 / Math.Sqrt( 2.0 ) + 2.0 / Math.Sqrt( 5.0 ) );
         // A current along x seen from a point on y gives a field along z. The tolerance is
         // relative, 1e-5 of the expected value.
         Assert.Equal( expected, B.Z, expected * 1e-5 );
         Assert.True( Math.Abs( B.X ) < 1e-15 && Math.Abs( B.Y ) < 1e-15 );
      }
   }
}
