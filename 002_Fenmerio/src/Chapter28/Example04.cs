/*
 * Combines four resistors as (8 + 4) in series with (6 ∥ 3).
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter28
{
  public class Example04
  {
    private string result;

    public Example04()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Resistance R1 = new Resistance();
      R1.Ohm = 8;
      Resistance R2 = new Resistance();
      R2.Ohm = 4;
      Resistance R3 = new Resistance();
      R3.Ohm = 6;
      Resistance R4 = new Resistance();
      R4.Ohm = 3;
      Resistance Rs1 = Resistance.Series(R1, R2);
      Resistance Rs2 = Resistance.Parallel(R3, R4);
      // Worked: Rs1 = 12 Ω, Rs2 = 6·3/9 = 2 Ω, so the total appended is 14 Ω.
      Resistance R = Resistance.Series(Rs1, Rs2);
      result += Convert.ToString(R.Ohm) + "\r\n";
    }
  }
}
