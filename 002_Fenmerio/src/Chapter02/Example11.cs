/*
 * Computes nothing: Compute appends a fixed message to Result, so each extra call repeats it.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter02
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
      result += "Read the book!";
    }
  }
}
