using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MathWorks.MATLAB.NET.Arrays;

namespace Example
{
  /// <summary>
  /// The library's example: Example [--native] FUNCTION [ARGUMENT ...] calls one function of the
  /// PlotImage component, prints its output, and returns once its figures are closed.
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      bool native= args.Length > 0 && args[0] == "--native";
      if (args.Length < (native ? 2 : 1))
      {
        Console.Error.WriteLine("Example [--native] FUNCTION [ARGUMENT ...]");
        Environment.Exit(2);
      }
      string function= args[native ? 1 : 0];
      // A number goes as a double, anything else as text.
      object[] inputs= args.Skip(native ? 2 : 1).Select(arg =>
      {
        double number;
        return double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : arg;
      }).ToArray();

      if (native)
      {
        PlotImageNative.PlotImageFunctions functions= new PlotImageNative.PlotImageFunctions();
        Print(Call(functions, function, typeof(object), inputs));
        functions.WaitForFiguresToDie();
      }
      else
      {
        PlotImage.PlotImageFunctions functions= new PlotImage.PlotImageFunctions();
        MWArray[] arrays= inputs.Select(input => input is string ? (MWArray)(string)input : (MWArray)(double)input).ToArray();
        Print(((MWArray)Call(functions, function, typeof(MWArray), arrays)).Value);
        functions.WaitForFiguresToDie();
      }
    }

    // Calls the overload of the function that takes one parameter of the given type per input. An
    // error, or no such overload, ends the program with its message.
    private static object Call(object functions, string function, Type parameter, object[] inputs)
    {
      MethodInfo method= functions.GetType().GetMethod(function, Enumerable.Repeat(parameter, inputs.Length).ToArray());
      if (method == null)
      {
        Console.Error.WriteLine("PlotImage has no function " + function + " of " + inputs.Length + " inputs");
        Environment.Exit(1);
      }
      try
      {
        return method.Invoke(functions, inputs);
      }
      catch (TargetInvocationException e)
      {
        Console.Error.WriteLine(e.InnerException.Message);
        Environment.Exit(1);
        return null;
      }
    }

    private static void Print(object output)
    {
      double[,] matrix= output as double[,];
      if (matrix == null)
      {
        Console.WriteLine(output);
        return;
      }
      for (int row= 0; row < matrix.GetLength(0); row++)
      {
        Console.WriteLine(string.Join("\t", Enumerable.Range(0, matrix.GetLength(1))
          .Select(column => matrix[row, column].ToString(CultureInfo.InvariantCulture))));
      }
    }
  }
}
