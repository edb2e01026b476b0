// Stand-in for the MATLAB Runtime (MWArray.dll): MWArray holds one value that goes to or comes from
// GNU Octave, a string (an Octave char row) or a double[,] (an Octave numeric array).
namespace MathWorks.MATLAB.NET.Arrays
{
  /// <summary>
  /// One value passed to or returned by a component function.
  /// </summary>
  public class MWArray
  {
    internal MWArray(object value)
    {
      Value= value;
    }

    /// <summary>
    /// The value held: a string, or a double[,] (a scalar is 1x1).
    /// </summary>
    public object Value { get; }

    public static implicit operator MWArray(string value)
    {
      return new MWArray(value);
    }

    public static implicit operator MWArray(double value)
    {
      return new MWArray(new double[,] { { value } });
    }
  }
}
