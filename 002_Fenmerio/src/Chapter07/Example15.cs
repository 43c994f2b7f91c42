/*
 * Computes nothing: Compute sets Result to a fixed message.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter07
{
  public class Example15
  {
    private string result;

    public Example15()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result = "Read the book!";
    }
  }
}
