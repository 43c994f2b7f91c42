/*
 * Computes nothing: Compute sets Result to a fixed message.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter30
{
  public class Example06
  {
    private string result;

    public Example06()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result = "Read the book!";
    }
  }
}
