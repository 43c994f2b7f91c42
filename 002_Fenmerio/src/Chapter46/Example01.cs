/*
 * Checks baryon-number conservation for two reactions with two particles on the left, appending OK
 * when the sums match and NO otherwise.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter46
{
  public class Example01
  {
    private string result;

    public Example01()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Particle proton = new Particle();
      proton.BaryonNumber = 1;
      Particle neutron = new Particle();
      neutron.BaryonNumber = 1;
      Particle beta = new Particle();
      beta.BaryonNumber = -1;
      // Both sides sum to 2 (1 + 1 + 1 + 1 − 1), so this appends OK.
      if (proton.BaryonNumber + neutron.BaryonNumber ==
        proton.BaryonNumber + proton.BaryonNumber + neutron.BaryonNumber + beta.BaryonNumber)
        result += "OK\r\n";
      else
        result += "NO\r\n";
      // Here the right side sums to 1 + 1 − 1 = 1 against 2, so this appends NO.
      if (proton.BaryonNumber + neutron.BaryonNumber ==
        proton.BaryonNumber + proton.BaryonNumber + beta.BaryonNumber)
        result += "OK\r\n";
      else
        result += "NO\r\n";
    }
  }
}
