// Stand-in for the MATLAB Runtime (MWArray.dll): the attribute that marks the type-safe entry point
// of a component function. It carries no behaviour here.
using System;

namespace MathWorks.MATLAB.NET.Utility
{
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class MATLABSignatureAttribute : Attribute
  {
    /// <param name="name">The MATLAB function's name</param>
    /// <param name="numArgsIn">Its named inputs</param>
    /// <param name="numArgsOut">Its outputs</param>
    /// <param name="numVarArgsIn">Its variable inputs</param>
    public MATLABSignatureAttribute(string name, int numArgsIn, int numArgsOut, int numVarArgsIn)
    {
    }
  }
}
