/*
 * Checks that building PlotImageFunctions with no octave on PATH fails with an
 * ApplicationException carrying a fixed message. The construction runs through a separate
 * AppDomain.
 */
using System;
using Xunit;

// The runtime test empties PATH for the whole process, so no test may start Octave beside it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlotImage.Tests
{
  public class StartTests
  {
    [Fact]
    public void ConstructingWithoutOctaveThrowsTheStoredException()
    {
      string path= Environment.GetEnvironmentVariable("PATH");
      AppDomain domain= AppDomain.CreateDomain("NoOctave", null, AppDomain.CurrentDomain.SetupInformation);
      try
      {
        // With PATH empty, MCRAppInitialized finds no octave program.
        Environment.SetEnvironmentVariable("PATH", "");
        ApplicationException ex= Assert.Throws<ApplicationException>(() => domain.DoCallBack(Construct));
        Assert.Equal("MWArray assembly could not be initialized", ex.Message);
      }
      finally
      {
        // PATH is restored even on failure, so later tests can start Octave again.
        Environment.SetEnvironmentVariable("PATH", path);
        AppDomain.Unload(domain);
      }
    }

    private static void Construct()
    {
      new PlotImageFunctions();
    }
  }
}
