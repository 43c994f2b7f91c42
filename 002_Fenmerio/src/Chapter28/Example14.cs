/*
 * Computes nothing: Compute appends a fixed message to Result.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter28
{
  public class Example14
  {
    private string result;

    public Example14()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result += "Read the book!";
    }
  }
}
