// Stand-in for the MATLAB Runtime (MWArray.dll): MWMCR runs a component's MATLAB functions in one GNU
// Octave process, started with the runtime and kept for its life, so that figures stay open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
  /// <summary>
  /// The runtime of one component: its functions, unpacked from the component's archive, called in
  /// Octave one at a time.
  /// </summary>
  public class MWMCR
  {
    private const string Begin= "__MWMCR_BEGIN__";

    private const string End= "__MWMCR_END__";

    // Octave's half of the exchange: the outputs, or an error message, between the two markers, one
    // line a value. Text goes as its character codes and a matrix column by column, so no value
    // breaks a line.
    private const string Reply= @"function mwmcr_reply(outputs, message)
fprintf('\n" + Begin + @"\n');
if nargin > 1
  fprintf('E%s\n', sprintf(' %d', double(message)));
end
for k = 1:numel(outputs)
  if ischar(outputs{k})
    fprintf('S%s\n', sprintf(' %d', double(outputs{k})));
  else
    fprintf('M %d %d%s\n', size(outputs{k}, 1), size(outputs{k}, 2), sprintf(' %.17g', double(outputs{k})));
  end
end
fprintf('" + End + @"\n');
fflush(stdout);
end
";

    private readonly Process octave;

    /// <summary>
    /// True when the runtime can start: an octave program is on PATH.
    /// </summary>
    public static bool MCRAppInitialized
    {
      get
      {
        return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
          .Any(folder => folder.Length > 0 && File.Exists(Path.Combine(folder, "octave")));
      }
    }

    /// <summary>
    /// Unpacks the component's archive (a zip of its .m files) into a temporary folder and starts
    /// Octave with that folder and componentPath on its path.
    /// </summary>
    public MWMCR(string componentId, string componentPath, Stream embeddedCtfStream, bool isLibrary)
    {
      string ctfFolder= Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(ctfFolder);
      if (embeddedCtfStream != null)
      {
        using (ZipArchive ctf= new ZipArchive(embeddedCtfStream))
        {
          ctf.ExtractToDirectory(ctfFolder);
        }
      }
      File.WriteAllText(Path.Combine(ctfFolder, "mwmcr_reply.m"), Reply);
      AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(ctfFolder, true);

      octave= Process.Start(new ProcessStartInfo("octave", "--no-gui --quiet --norc")
      {
        UseShellExecute= false, RedirectStandardInput= true, RedirectStandardOutput= true
      });
      Run("addpath(" + ToOctave(componentPath) + "); addpath(" + ToOctave(ctfFolder) + ");", 0);
    }

    /// <summary>
    /// Calls a function with no inputs and returns its first output.
    /// </summary>
    public object EvaluateFunction(string functionName)
    {
      return EvaluateFunction(functionName, new object[0]);
    }

    /// <summary>
    /// Calls a function with plain .NET inputs and returns its first output.
    /// </summary>
    public object EvaluateFunction(string functionName, params object[] argsIn)
    {
      return EvaluateFunction(1, functionName, argsIn)[0];
    }

    /// <summary>
    /// Calls a function with no inputs and returns its first numArgsOut outputs.
    /// </summary>
    public object[] EvaluateFunction(int numArgsOut, string functionName)
    {
      return EvaluateFunction(numArgsOut, functionName, new object[0]);
    }

    /// <summary>
    /// Calls a function with plain .NET inputs and returns its first numArgsOut outputs.
    /// </summary>
    public object[] EvaluateFunction(int numArgsOut, string functionName, params object[] argsIn)
    {
      return Run(functionName + "(" + string.Join(", ", argsIn.Select(ToOctave)) + ");", numArgsOut);
    }

    /// <summary>
    /// Calls a function with the inputs argsIn, then varArgsIn, and stores its first numArgsOut
    /// outputs in argsOut.
    /// </summary>
    public void EvaluateFunctionForTypeSafeCall(string functionName, int numArgsOut, ref object[] argsOut,
                                                object[] argsIn, params object[] varArgsIn)
    {
      argsOut= EvaluateFunction(numArgsOut, functionName, argsIn.Concat(varArgsIn).ToArray());
    }

    /// <summary>
    /// Calls a function with MWArray inputs and returns its first output.
    /// </summary>
    public MWArray EvaluateFunction(string functionName, params MWArray[] argsIn)
    {
      return EvaluateFunction(1, functionName, argsIn)[0];
    }

    /// <summary>
    /// Calls a function with MWArray inputs and returns its first numArgsOut outputs.
    /// </summary>
    public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] argsIn)
    {
      return EvaluateFunction(numArgsOut, functionName, (object[])argsIn).Select(value => new MWArray(value)).ToArray();
    }

    /// <summary>
    /// Calls a function with MWArray inputs and stores its first numArgsOut outputs in argsOut.
    /// </summary>
    public void EvaluateFunction(string functionName, int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      argsOut= EvaluateFunction(numArgsOut, functionName, argsIn);
    }

    /// <summary>
    /// Returns once no figure of this runtime is open.
    /// </summary>
    public void WaitForFiguresToDie()
    {
      Run("while ~isempty(get(0, 'children')), pause(0.2); end", 0);
    }

    // Runs the statement, keeping its first numArgsOut outputs, and reads them back. An error in
    // Octave is thrown with Octave's message.
    private object[] Run(string statement, int numArgsOut)
    {
      string outputs= string.Join(", ", Enumerable.Range(1, numArgsOut).Select(k => "mwmcr_" + k));
      lock (octave)
      {
        octave.StandardInput.Write("try\n" + (numArgsOut > 0 ? "[" + outputs + "] = " : "") + statement +
                                   "\nmwmcr_reply({" + outputs + "});\n" +
                                   "catch mwmcr_error\nmwmcr_reply({}, mwmcr_error.message);\nend\n");
        octave.StandardInput.Flush();

        List<object> values= null;
        string error= null;
        string line;
        while ((line= octave.StandardOutput.ReadLine()) != End)
        {
          if (line == null)
          {
            throw new Exception("Octave has stopped");
          }
          if (line == Begin)
          {
            // A reply that failed part way is followed by one that carries the error.
            values= new List<object>();
          }
          else if (values != null && line.StartsWith("E"))
          {
            error= Text(line);
          }
          else if (values != null && line.StartsWith("S"))
          {
            values.Add(Text(line));
          }
          else if (values != null && line.StartsWith("M "))
          {
            string[] parts= line.Split(' ');
            double[,] matrix= new double[int.Parse(parts[1]), int.Parse(parts[2])];
            for (int k= 0; k < matrix.Length; k++)
            {
              matrix[k % matrix.GetLength(0), k / matrix.GetLength(0)]= Number(parts[3 + k]);
            }
            values.Add(matrix);
          }
        }
        if (error != null)
        {
          throw new Exception(error);
        }
        return values.ToArray();
      }
    }

    private static string Text(string line)
    {
      byte[] codes= line.Substring(1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(byte.Parse).ToArray();
      return Encoding.UTF8.GetString(codes);
    }

    private static double Number(string text)
    {
      // Octave's NA, a missing value that reads from a file as "NA", is a NaN here.
      if (text == "NA")
      {
        return double.NaN;
      }
      if (text.EndsWith("Inf"))
      {
        return text.StartsWith("-") ? double.NegativeInfinity : double.PositiveInfinity;
      }
      return double.Parse(text, CultureInfo.InvariantCulture);
    }

    // A string goes as its UTF-8 codes, so any character reaches Octave intact; any other value as a
    // matrix of doubles.
    private static string ToOctave(object value)
    {
      if (value is MWArray)
      {
        value= ((MWArray)value).Value;
      }
      if (value is string)
      {
        return "char([" + string.Join(" ", Encoding.UTF8.GetBytes((string)value)) + "])";
      }
      double[,] matrix= value as double[,] ?? new double[,] { { Convert.ToDouble(value, CultureInfo.InvariantCulture) } };
      IEnumerable<string> rows= Enumerable.Range(0, matrix.GetLength(0)).Select(r => string.Join(" ",
        Enumerable.Range(0, matrix.GetLength(1)).Select(c => Literal(matrix[r, c]))));
      return "[" + string.Join("; ", rows) + "]";
    }

    private static string Literal(double number)
    {
      return double.IsInfinity(number) ? (number > 0 ? "Inf" : "-Inf") : number.ToString("R", CultureInfo.InvariantCulture);
    }
  }
}
