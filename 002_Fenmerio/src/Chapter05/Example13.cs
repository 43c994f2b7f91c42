/*
 * Appends one number to Result: 200 divided by the library's gravitational acceleration, then by
 * 115.
 */
using System;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter05
{
  public class Example13
  {
    private string result;

    public Example13()
    { }

    public string Result
    { get { return result; } }

    public void Compute()
    {
      result += Convert.ToString(200 / Constant.AccelerationOfGravity / 115);
    }
  }
}
