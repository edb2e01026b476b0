using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PlotImage.Tests
{
  public class ExampleTests
  {
    private static Process Run(string arguments)
    {
      Process example= Process.Start(new ProcessStartInfo("mono",
        "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\" " + arguments)
      {
        UseShellExecute= false, RedirectStandardError= true
      });
      example.WaitForExit();
      return example;
    }

    [Fact]
    public void AMissingOrMisspeltFunctionEndsTheExampleWithItsMessage()
    {
      Process example= Run("");
      Assert.Equal(2, example.ExitCode);
      Assert.Contains("Example [--native] FUNCTION", example.StandardError.ReadToEnd());
      example= Run("--native plotimage nodes.txt");
      Assert.Equal(1, example.ExitCode);
      Assert.Contains("PlotImage has no function plotimage of 1 inputs", example.StandardError.ReadToEnd());
    }
  }
}
