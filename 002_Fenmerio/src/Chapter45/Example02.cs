/*
 * Appends a reaction Q-value in MeV; the two nuclei with zero mass add nothing to either side.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter45
{
  public class Example02
  {
    private string result;

    public Example02()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      Nucleus aluminum = new Nucleus();
      aluminum.MassINu = 4.0313;
      Nucleus neutron = new Nucleus();
      neutron.MassINu = 0;
      Nucleus neutrino = new Nucleus();
      neutrino.MassINu = 0;
      Nucleus helium = new Nucleus();
      helium.MassINu = 4.002603;
      // If the first two are the reactants, the difference is 4.0313 − 4.002603 = 0.028697 u,
      // about 26.7 MeV.
      Energy q = Energy.NuclearReaction(aluminum, neutron, neutrino, helium);
      result = Convert.ToString(q.MeV);
    }
  }
}
