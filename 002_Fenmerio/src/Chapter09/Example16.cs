/*
 * Computes nothing: Compute sets Result to a fixed message.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter09
{
  public class Example16
  {
    private string result;

    public Example16()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result = "Read the book!";
    }
  }
}
