/*
 * Tests each PlotImage component function by writing its input table to a temporary file and
 * comparing the double[,] that comes back. They cover every call form: a single output, the
 * numArgsOut array, the ref argsOut array, the native interface with plain .NET values, and the
 * type-safe call that takes argsIn and then varArgsIn. A failing call must reach the caller as an
 * exception carrying the function's message.
 */
using System;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;
using Xunit;

namespace PlotImage.Tests
{
  public class FunctionTests
  {
    /// <summary>
    /// Columns are Node X Y Depth SXX SYY. Nodes 1 to 3 lie at depth 0 and nodes 4 and 5 at depth
    /// 5, on X in {0, 2} and Y in {0, 1}.
    /// </summary>
    private const string Nodes= "Node X Y Depth SXX SYY\n1 0 0 0 10 1\n2 2 0 0 11 2\n3 0 1 0 12 3\n" +
                                "4 0 0 5 20 4\n5 2 1 5 21 5\n";

    private readonly PlotImageFunctions functions= new PlotImageFunctions();

    private static string Write(string text)
    {
      // Each call makes a new file, so no two tests share an input.
      string path= Path.GetTempFileName();
      File.WriteAllText(path, text);
      return path;
    }

    private static double[,] Matrix(MWArray array)
    {
      return (double[,])array.Value;
    }

    [Fact]
    public void SlabsizeReadsAWindowOfLinesAndDefaultsToAllRows()
    {
      // The header line is skipped. The rows mix spaces, tabs, CRLF and commas as separators, and
      // the empty field in the last row is expected as NaN.
      string file= Write("A B C\n1 2 3\n4\t5\t6\r\n7, 8, 9\n10,,12\n");
      Assert.Equal(new double[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 }, { 10, double.NaN, 12 } },
                   Matrix(functions.slabsize(file)));
      Assert.Equal(new double[,] { { 4, 5, 6 } }, Matrix(functions.slabsize(file, 3, 3)));
      Assert.Equal(new double[,] { { 7, 8, 9 }, { 10, double.NaN, 12 } }, Matrix(functions.slabsize(file, 4, 99)));
    }

    [Fact]
    public void NodeImportReturnsTheRowsThroughTheNumArgsOutForm()
    {
      // NA is expected as NaN, and 4e2 as 400.
      MWArray[] outputs= functions.nodeImport(1, Write("Node S1 S2\n7 1.5 -2\n8 3 4e2\n9 NA 1\n"));
      Assert.Equal(new double[,] { { 7, 1.5, -2 }, { 8, 3, 400 }, { 9, double.NaN, 1 } }, Matrix(Assert.Single(outputs)));
    }

    [Fact]
    public void DFRSImportReturnsTheRowsThroughTheRefArgsOutForm()
    {
      MWArray[] outputs= null;
      functions.DFRSImport(1, ref outputs, new MWArray[] { Write("Case DFRS\n1 0.25\n2 0.5\n") });
      Assert.Equal(new double[,] { { 1, 0.25 }, { 2, 0.5 } }, Matrix(Assert.Single(outputs)));
    }

    [Fact]
    public void NodeDepthStressImportReturnsPlainValuesThroughTheNativeInterface()
    {
      // The native interface gives back a bare double[,] instead of an MWArray.
      object rows= new PlotImageNative.PlotImageFunctions().NodeDepthStressImport(Write(Nodes));
      Assert.Equal(new double[,] { { 1, 0, 0, 0, 10, 1 }, { 2, 2, 0, 0, 11, 2 }, { 3, 0, 1, 0, 12, 3 },
                                   { 4, 0, 0, 5, 20, 4 }, { 5, 2, 1, 5, 21, 5 } }, Assert.IsType<double[,]>(rows));
    }

    private class TypeSafe : PlotImageNative.PlotImageFunctions
    {
      /// <summary>
      /// The file goes in argsIn and the two row bounds in varArgsIn, which MWMCR joins in that
      /// order.
      /// </summary>
      public object[] Slab(string file, params object[] rows)
      {
        object[] outputs= null;
        slabsize(1, ref outputs, new object[] { file }, rows);
        return outputs;
      }
    }

    [Fact]
    public void SlabsizeTakesArgsInThenVarArgsInThroughTheTypeSafeCall()
    {
      object[] outputs= new TypeSafe().Slab(Write("A B\n1 2\n3 4\n5 6\n"), 3, 3);
      Assert.Equal(new double[,] { { 3, 4 } }, Assert.IsType<double[,]>(Assert.Single(outputs)));
    }

    [Fact]
    public void PlotImageLaysOneVariableAtOneDepthOnAnXByYGrid()
    {
      string file= Write(Nodes);
      // With no variable or depth given, the expected result is SXX at depth 0, with rows by Y and
      // columns by X. Nodes 1, 2 and 3 fill (0,0), (2,0) and (0,1), and (2,1) has no node, so it
      // is NaN. Asking for SYY at depth 5 places node 4 at (0,0) and node 5 at (2,1).
      Assert.Equal(new double[,] { { 10, 11 }, { 12, double.NaN } }, Matrix(functions.PlotImage(file)));
      Assert.Equal(new double[,] { { 4, double.NaN }, { double.NaN, 5 } }, Matrix(functions.PlotImage(file, "SYY", 5)));
    }

    [Fact]
    public void AnOctaveErrorIsThrownWithItsMessage()
    {
      string missing= Path.Combine(Path.GetTempPath(), "no-such-nodes.txt");
      Assert.Contains("cannot open file", Assert.ThrowsAny<Exception>(() => functions.nodeImport(missing)).Message);
      Assert.Contains("no column SZZ", Assert.ThrowsAny<Exception>(() => functions.PlotImage(Write(Nodes), "SZZ")).Message);
    }
  }
}
