using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PlotImage.Tests
{
  public class ExampleTests
  {
    // Runs the example, reading its error output to the end before waiting, so a full pipe cannot
    // stall it, and returns that output once the exit code is checked.
    private static string Run(string arguments, int exitCode)
    {
      Process example= Process.Start(new ProcessStartInfo("mono",
        "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\" " + arguments)
      {
        UseShellExecute= false, RedirectStandardError= true
      });
      string error= example.StandardError.ReadToEnd();
      example.WaitForExit();
      Assert.Equal(exitCode, example.ExitCode);
      return error;
    }

    [Fact]
    public void AMissingOrMisspeltFunctionEndsTheExampleWithItsMessage()
    {
      Assert.Contains("Example [--native] FUNCTION", Run("", 2));
      Assert.Contains("PlotImage has no function plotimage of 1 inputs", Run("--native plotimage nodes.txt", 1));
    }
  }
}
