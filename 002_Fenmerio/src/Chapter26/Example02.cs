/*
 * Computes nothing: Compute appends a fixed message to Result.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter26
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
      result += "Read the book!";
    }
  }
}
