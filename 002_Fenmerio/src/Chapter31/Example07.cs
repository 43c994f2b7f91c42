/*
 * Computes nothing: Compute sets Result to a fixed message.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter31
{
  public class Example07
  {
    private string result;

    public Example07()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result = "Read the book!";
    }
  }
}
