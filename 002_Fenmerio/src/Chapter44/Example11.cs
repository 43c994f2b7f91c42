/*
 * Appends the Q-value in MeV of a reaction among four nuclei given by mass in u.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter44
{
  public class Example11
  {
    private string result;

    public Example11()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Nucleus nitrogen = new Nucleus();
      nitrogen.MassINu = 1.007825;
      Nucleus fluorine = new Nucleus();
      fluorine.MassINu = 18.998403;
      Nucleus oxygen = new Nucleus();
      oxygen.MassINu = 15.994915;
      Nucleus hnucleus = new Nucleus();
      hnucleus.MassINu = 4.002603;
      // If the first two are the reactants, the mass difference is 20.006228 − 19.997518 =
      // 0.008710 u, about 8.11 MeV.
      Energy q = Energy.NuclearReaction(nitrogen, fluorine, oxygen, hnucleus);
      result = Convert.ToString(q.MeV);
    }
  }
}
