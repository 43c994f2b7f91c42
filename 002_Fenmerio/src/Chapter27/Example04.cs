/*
 * Computes nothing: Compute appends a fixed message to Result.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter27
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
      result += "Read the book!";
    }
  }
}
