#pragma warning disable 1591

namespace PlotImage
{
  using System;
  using System.Reflection;
  using System.IO;
  using System.Runtime.InteropServices;
  using MathWorks.MATLAB.NET.Arrays;
  using MathWorks.MATLAB.NET.Utility;

  /// <summary>
  /// The PlotImageFunctions class provides a CLS compliant, Object (native) interface to the MATLAB
  /// functions contained in assembly PlotImage.dll.
  /// </summary>
  /// <remarks>
  /// <para>MATLAB functions compiled into a .NET assembly are static and do not require a
  /// constructor. Simply call the methods directly. For example,</para>
  /// <para><c>MyClass.Method1(...);</c></para>
  /// </remarks>
  public class PlotImageFunctions : IDisposable
  {
    #region Constructors

    /// <summary>
    /// Runs once, before the first use of the type, and never throws. Any startup failure is kept
    /// in ex_, so the type stays loadable and the error is raised from the instance constructor
    /// rather than as a TypeInitializationException.
    /// </summary>
    static PlotImageFunctions()
    {
      // When the runtime reports that it is not set up, no MWMCR is created and mcr stays null.
      // The stored exception then blocks every instance.
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          Assembly assembly= Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          // Splits the assembly path at its last directory separator to get the folder. For a
          // Location of /app/bin/PlotImage.dll, lastDelimiter is 8. If there is no separator, the -1
          // makes Remove throw, and the catch below turns that into ex_.
          int lastDelimiter= ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          // Removes everything from the last separator to the end, so the folder has no trailing
          // separator: /app/bin in the example above.
          ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

          string ctfFileName = "PlotImage.ctf";

          Stream embeddedCtfStream = null;

          String[] resourceStreamNames= assembly.GetManifestResourceNames();

          foreach (String resourceStreamName in resourceStreamNames)
          {
            // Uses Contains rather than equality because manifest resource names carry a namespace
            // prefix before the file name. Only the first matching name is used. If none matches,
            // embeddedCtfStream stays null and is passed on as null.
            if (resourceStreamName.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(resourceStreamName);
              break;
            }
          }
          // mcr is assigned only here, after the path and resource lookup have not thrown. So ex_
          // is null exactly when mcr is set.
          mcr= new MWMCR("",
                         ctfFilePath, embeddedCtfStream, true);
        }
        catch (Exception ex)
        {
          // The original failure is kept as the inner exception. Callers see only the outer
          // message unless they inspect InnerException.
          ex_ = new Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        ex_ = new ApplicationException("MWArray assembly could not be initialized");
      }
    }


    /// <summary>
    /// Constructs a new instance of the PlotImage.PlotImageFunctions class.
    /// </summary>
    public PlotImageFunctions()
    {
      // Every construction rethrows the same stored exception. The static constructor does not run
      // again, so a failed startup cannot be retried within this application domain.
      if(ex_ != null)
      {
        throw ex_;
      }
    }


    /// <summary>
    /// Finalize. Called by the .NET framework.
    /// </summary>
    ~PlotImageFunctions()
    {
      // Also runs for an object whose constructor threw, because the object is allocated before
      // the constructor body runs. Dispose(false) only sets the flag here.
      Dispose(false);
    }
    #endregion Constructors

    #region Methods

    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box.
    /// The method will not return until all the figure windows associated with this
    /// component have been closed.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An application should only call this method when required to keep the
    /// MATLAB figure window from disappearing.  Other techniques, such as calling
    /// Console.ReadLine() from the application should be considered where
    /// possible.</para>
    ///
    /// </remarks>
    /// <example>
    /// <code>
    /// [VB.NET]
    /// <para>
    ///
    /// MyClass.Method1()
    /// MyClass.WaitForFiguresToDie()
    /// </para>
    ///
    /// </code>
    /// </example>
    public void WaitForFiguresToDie()
    {
      // An instance exists only when ex_ is null, which means mcr was set. So this call and every
      // wrapper below can rely on mcr being non-null. This call blocks the calling thread until
      // all figures of this component are closed.
      mcr.WaitForFiguresToDie();
    }



    #endregion Methods

    #region Class Members

    /// <summary>
    /// Shared by every instance. Disposing an instance never releases it, and nothing here sets it
    /// back to null.
    /// </summary>
    private static MWMCR mcr= null;

    private static Exception ex_= null;

    private bool disposed= false;



    /// <summary>
    /// Disposes of this class instance and all constituent object instances.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Once the object is disposed explicitly, the finalizer is skipped.
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Disposes of this object instance and all constituent object instances.
    /// The parameter controls whether or not the Dispose method was called.
    /// </summary>
    /// <param name="disposing">True if the Dispose method was called.</param>
    protected virtual void Dispose(Boolean disposing)
    {
      // The flag makes repeated Dispose calls do nothing after the first. No wrapper method checks
      // it, so calls still reach the shared runtime after Dispose.
      if (!this.disposed)
      {
        this.disposed= true;

      }
    }

    #endregion Class Members

    /// <summary>
    /// Provides a single output, 0-input interface to the DFRSImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray DFRSImport()
    {
      // An empty input array calls the function with no arguments, and only the first output comes
      // back.
      return mcr.EvaluateFunction("DFRSImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the DFRSImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    ///
    public MWArray DFRSImport(MWArray filename)
    {
      // The name string selects the function inside the archive. It must keep its exact spelling
      // and case, as with nodeImport and slabsize below.
      return mcr.EvaluateFunction("DFRSImport", filename);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the DFRSImport MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the DFRSImport function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] DFRSImport(int numArgsOut)
    {
      // A plain int argument selects this overload, not the one-input form, because an exact int
      // match wins over any conversion to MWArray. Wrap the value in an MWArray to pass it as an
      // input. numArgsOut sets the length of the returned array; for example, 2 returns the first
      // two outputs.
      return mcr.EvaluateFunction(numArgsOut, "DFRSImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the DFRSImport MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the DFRSImport function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] DFRSImport(int numArgsOut, MWArray filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "DFRSImport", filename);
    }



    /// <summary>
    /// Provides an interface for the DFRSImport function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void DFRSImport(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The elements of argsIn become the function's inputs in array order. numArgsOut states how
      // many outputs are written into argsOut.
      mcr.EvaluateFunction("DFRSImport", numArgsOut, ref argsOut, argsIn);
    }





    /// <summary>
    /// Provides a single output, 0-input interface to the
    /// NodeDepthStressImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray NodeDepthStressImport()
    {
      return mcr.EvaluateFunction("NodeDepthStressImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the
    /// NodeDepthStressImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    ///
    public MWArray NodeDepthStressImport(MWArray filename)
    {
      return mcr.EvaluateFunction("NodeDepthStressImport", filename);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the NodeDepthStressImport function in which the input and
    /// output arguments are specified as an array of MWArrays. In this interface, the
    /// number of outputs to return is determined by the size of the <c>argsOut</c> array.
    /// (That is, <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] NodeDepthStressImport(int numArgsOut)
    {
      // Zero inputs. The returned array holds numArgsOut outputs of NodeDepthStressImport.
      return mcr.EvaluateFunction(numArgsOut, "NodeDepthStressImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the NodeDepthStressImport function in which the input and
    /// output arguments are specified as an array of MWArrays. In this interface, the
    /// number of outputs to return is determined by the size of the <c>argsOut</c> array.
    /// (That is, <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] NodeDepthStressImport(int numArgsOut, MWArray filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "NodeDepthStressImport", filename);
    }



    /// <summary>
    /// Provides an interface for the NodeDepthStressImport function in which the input and
    /// output arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void NodeDepthStressImport(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("NodeDepthStressImport", numArgsOut, ref argsOut, argsIn);
    }





    /// <summary>
    /// Provides a single output, 0-input interface to the nodeImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray nodeImport()
    {
      return mcr.EvaluateFunction("nodeImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the nodeImport MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    ///
    public MWArray nodeImport(MWArray filename)
    {
      return mcr.EvaluateFunction("nodeImport", filename);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the nodeImport MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the nodeImport function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] nodeImport(int numArgsOut)
    {
      // Zero inputs. nodeImport(1) returns a one-element array, while nodeImport() returns the
      // bare first output.
      return mcr.EvaluateFunction(numArgsOut, "nodeImport", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the nodeImport MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the nodeImport function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] nodeImport(int numArgsOut, MWArray filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "nodeImport", filename);
    }



    /// <summary>
    /// Provides an interface for the nodeImport function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    ///</remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void nodeImport(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("nodeImport", numArgsOut, ref argsOut, argsIn);
    }





    /// <summary>
    /// Provides a single output, 0-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray PlotImage()
    {
      return mcr.EvaluateFunction("PlotImage", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    ///
    public MWArray PlotImage(MWArray filename)
    {
      return mcr.EvaluateFunction("PlotImage", filename);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    ///
    public MWArray PlotImage(MWArray filename, MWArray variable)
    {
      // Inputs are positional: filename is first and variable is second. Swapping them changes
      // which parameter the function receives.
      return mcr.EvaluateFunction("PlotImage", filename, variable);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <param name="depth">Input argument #3</param>
    ///
    public MWArray PlotImage(MWArray filename, MWArray variable, MWArray depth)
    {
      // Same positional order. depth can only be passed together with filename and variable, never
      // on its own.
      return mcr.EvaluateFunction("PlotImage", filename, variable, depth);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the PlotImage function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] PlotImage(int numArgsOut)
    {
      // As with DFRSImport(int), PlotImage(3) asks for three outputs and passes no input.
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the PlotImage function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] PlotImage(int numArgsOut, MWArray filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the PlotImage function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] PlotImage(int numArgsOut, MWArray filename, MWArray variable)
    {
      // Two inputs plus numArgsOut. The int comes first, so it is never taken as filename.
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename, variable);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the PlotImage MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the PlotImage function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <param name="depth">Input argument #3</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] PlotImage(int numArgsOut, MWArray filename, MWArray variable, MWArray 
                  depth)
    {
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename, variable, depth);
    }



    /// <summary>
    /// Provides an interface for the PlotImage function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void PlotImage(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // Same contract as the other array forms. The number of elements in argsIn decides which
      // input count the function sees.
      mcr.EvaluateFunction("PlotImage", numArgsOut, ref argsOut, argsIn);
    }





    /// <summary>
    /// Provides a single output, 0-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    public MWArray slabsize()
    {
      return mcr.EvaluateFunction("slabsize", new MWArray[]{});
    }


    /// <summary>
    /// Provides a single output, 1-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    ///
    public MWArray slabsize(MWArray filename)
    {
      return mcr.EvaluateFunction("slabsize", filename);
    }


    /// <summary>
    /// Provides a single output, 2-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    ///
    public MWArray slabsize(MWArray filename, MWArray startRow)
    {
      // startRow cannot be given without filename. The function receives them as its first and
      // second inputs.
      return mcr.EvaluateFunction("slabsize", filename, startRow);
    }


    /// <summary>
    /// Provides a single output, 3-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <returns>An MWArray containing the first output argument.</returns>
    ///
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <param name="endRow">Input argument #3</param>
    ///
    public MWArray slabsize(MWArray filename, MWArray startRow, MWArray endRow)
    {
      // endRow is the third input and can only be passed with filename and startRow also set.
      return mcr.EvaluateFunction("slabsize", filename, startRow, endRow);
    }


    /// <summary>
    /// Provides the standard 0-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the slabsize function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] slabsize(int numArgsOut)
    {
      // slabsize(2) requests two outputs with no inputs. To pass a number as filename, wrap it in
      // an MWArray first.
      return mcr.EvaluateFunction(numArgsOut, "slabsize", new MWArray[]{});
    }


    /// <summary>
    /// Provides the standard 1-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the slabsize function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] slabsize(int numArgsOut, MWArray filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename);
    }


    /// <summary>
    /// Provides the standard 2-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the slabsize function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] slabsize(int numArgsOut, MWArray filename, MWArray startRow)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename, startRow);
    }


    /// <summary>
    /// Provides the standard 3-input interface to the slabsize MATLAB function.
    /// </summary>
    ///
    /// <remarks>
    /// Provides an interface for the slabsize function in which the input and output
    /// arguments are specified as an array of MWArrays. In this interface, the number of
    /// outputs to return is determined by the size of the <c>argsOut</c> array. (That is,
    /// <c>numArgsOut = argsOut.Length</c>)
    /// </remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <param name="endRow">Input argument #3</param>
    ///
    /// <returns>An Array of length "numArgsOut" containing the output
    /// arguments.</returns>
    ///
    public MWArray[] slabsize(int numArgsOut, MWArray filename, MWArray startRow, MWArray 
                 endRow)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename, startRow, endRow);
    }



    /// <summary>
    /// Provides an interface for the slabsize function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    ///
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.
    ///</remarks>
    ///
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="argsOut">Array of MWArray output arguments</param>
    /// <param name="argsIn">Array of MWArray input arguments</param>
    ///
    public void slabsize(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      mcr.EvaluateFunction("slabsize", numArgsOut, ref argsOut, argsIn);
    }



  }
}
