/*
 * Computes nothing: Compute sets Result to a fixed message.
 */
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter33
{
  public class Example08
  {
    private string result;

    public Example08()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result = "Read the book!";
    }
  }
}
