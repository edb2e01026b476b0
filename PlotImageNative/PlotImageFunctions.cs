using System;
using System.Reflection;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;

namespace PlotImageNative
{
  
  /// <summary>
  /// The PlotImageFunctions class provides a CLS compliant, Object (native) interface to the MATLAB
  /// functions DFRSImport, NodeDepthStressImport, nodeImport, PlotImage and slabsize.
  /// </summary>
  /// <remarks>
  /// @Version 0.0.0
  /// </remarks>
  public class PlotImageFunctions : IDisposable
  {
    #region Constructors

    /// <summary internal= "true">
    /// The static constructor instantiates and initializes the MATLAB Compiler Runtime
    /// instance.
    /// </summary>
    static PlotImageFunctions()
    {
      // The runtime check comes first. When it fails, nothing is loaded and every later
      // construction throws the stored exception.
      if (MWMCR.MCRAppInitialized)
      {
        try
        {
          // This block runs once per AppDomain, so all instances share the single runtime it
          // creates.
          Assembly assembly= Assembly.GetExecutingAssembly();

          string ctfFilePath= assembly.Location;

          // Strips the file name from the assembly location and keeps its directory, e.g.
          // "dir/sub/PlotImage.dll" becomes "dir/sub". With no directory separator the index is -1,
          // Remove throws, and the catch below records the failure.
          int lastDelimiter= ctfFilePath.LastIndexOf(Path.DirectorySeparatorChar);

          ctfFilePath= ctfFilePath.Remove(lastDelimiter, (ctfFilePath.Length - lastDelimiter));

          string ctfFileName = "PlotImage.ctf";

          // Stays null when no resource name matches, and is passed to MWMCR as null.
          Stream embeddedCtfStream = null;
          String[] resourceStreamNames= assembly.GetManifestResourceNames();
          // A substring match, so the first resource whose name contains "PlotImage.ctf" anywhere
          // is taken and any later matches are ignored.
          foreach (String resourceStreamName in resourceStreamNames)
          {
            if (resourceStreamName.Contains(ctfFileName))
            {
              embeddedCtfStream = assembly.GetManifestResourceStream(resourceStreamName);
              break;
            }
          }
          // This is the only assignment of mcr. If this line or any earlier step throws, mcr stays
          // null and ex_ is set instead.
          mcr = new MWMCR("", ctfFilePath, embeddedCtfStream, true);
        }
        catch(Exception ex)
        {
          // The original failure is kept as InnerException, so callers can see why loading failed.
          ex_ = new System.Exception("MWArray assembly failed to be initialized", ex);
        }
      }
      else
      {
        // This exception has no inner exception because no load was attempted.
        ex_ = new System.ApplicationException("MWArray assembly could not be initialized");
      }
    }
    
    
    /// <summary>
    /// Constructs a new instance of the PlotImageFunctions class.
    /// </summary>
    public PlotImageFunctions()
    {
      // A non-null ex_ means the shared runtime never started. Throwing here keeps any instance
      // from reaching the instance methods with a null mcr.
      if(ex_ != null)
      {
        // Every failed construction throws this same exception object, and each throw resets its
        // stack trace. The underlying cause, if any, is in InnerException.
        throw ex_;
      }
    }
    
    
    /// <summary>
    /// Finalizes an instance of the PlotImageFunctions class.
    /// </summary>
    ~PlotImageFunctions()
    {
      // Runs only if Dispose() was never called, since that call suppresses finalization.
      Dispose(false);
    }
    
    #endregion Constructors
    
    #region Public Methods
    
    /// <summary>
    /// Disposes of this PlotImageFunctions instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Skips the finalizer because the work is already done.
      GC.SuppressFinalize(this);
    }

    /// <summary internal= "true">
    /// Allows an explicit call to the Dispose method of the PlotImageFunctions class.
    /// </summary>
    /// <param name="disposing">
    /// If true, indicates that this method is being called from user code. If false, indicates
    /// that this method is being called by the common language runtime from the finalizer.
    /// </param>
    protected virtual void Dispose(bool disposing)
    {
      // Only the flag changes. The static runtime is shared by all instances and is left running,
      // so disposing one instance does not affect the others.
      if (!this.disposed)
      {
        this.disposed= true;
      }
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the DFRSImport MATLAB function.
    /// </summary>
    /// <returns>An array of length 1 in which the local S is stored.</returns>
    public object DFRSImport()
    {
      return mcr.EvaluateFunction("DFRSImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the DFRSImport MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length 1 in which the local S is stored.</returns>
    public object DFRSImport(object filename)
    {
      return mcr.EvaluateFunction("DFRSImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the DFRSImport MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] DFRSImport(int numArgsOut)
    {
      // A numeric first argument binds to this overload and is read as the output count, not a
      // file name. Cast it to object to pass it as filename.
      return mcr.EvaluateFunction(numArgsOut, "DFRSImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the DFRSImport MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] DFRSImport(int numArgsOut, object filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "DFRSImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the DFRSImport MATLAB function.
    /// </summary>
    [MATLABSignature("DFRSImport", 1, 1, 0)]
    protected void DFRSImport(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn)
    {
      // The attribute's first number matches the single named input of the public overloads.
      // argsOut is passed by ref and may be replaced by the call.
      mcr.EvaluateFunctionForTypeSafeCall("DFRSImport", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    /// <returns>An array of length 1 in which the local S is stored.</returns>
    public object NodeDepthStressImport()
    {
      return mcr.EvaluateFunction("NodeDepthStressImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length 1 in which the local S is stored.</returns>
    public object NodeDepthStressImport(object filename)
    {
      return mcr.EvaluateFunction("NodeDepthStressImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] NodeDepthStressImport(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "NodeDepthStressImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] NodeDepthStressImport(int numArgsOut, object filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "NodeDepthStressImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the NodeDepthStressImport MATLAB
    /// function.
    /// </summary>
    [MATLABSignature("NodeDepthStressImport", 1, 1, 0)]
    protected void NodeDepthStressImport(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn)
    {
      mcr.EvaluateFunctionForTypeSafeCall("NodeDepthStressImport", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the nodeImport MATLAB function.
    /// </summary>
    /// <returns>An array of length 1 in which the local Stress is stored.</returns>
    public object nodeImport()
    {
      // The single-result overloads return one output object, while the int overloads return an
      // array of numArgsOut outputs.
      return mcr.EvaluateFunction("nodeImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the nodeImport MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length 1 in which the local Stress is stored.</returns>
    public object nodeImport(object filename)
    {
      return mcr.EvaluateFunction("nodeImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the nodeImport MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] nodeImport(int numArgsOut)
    {
      return mcr.EvaluateFunction(numArgsOut, "nodeImport");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the nodeImport MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] nodeImport(int numArgsOut, object filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "nodeImport", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the nodeImport MATLAB function.
    /// </summary>
    [MATLABSignature("nodeImport", 1, 1, 0)]
    protected void nodeImport(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn)
    {
      mcr.EvaluateFunctionForTypeSafeCall("nodeImport", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <returns>An array of length 1 in which the local Output is stored.</returns>
    public object PlotImage()
    {
      return mcr.EvaluateFunction("PlotImage");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length 1 in which the local Output is stored.</returns>
    public object PlotImage(object filename)
    {
      return mcr.EvaluateFunction("PlotImage", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <returns>An array of length 1 in which the local Output is stored.</returns>
    public object PlotImage(object filename, object variable)
    {
      // Inputs are passed by position, so supplying variable always requires filename in front of
      // it.
      return mcr.EvaluateFunction("PlotImage", filename, variable);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <param name="depth">Input argument #3</param>
    /// <returns>An array of length 1 in which the local Output is stored.</returns>
    public object PlotImage(object filename, object variable, object depth)
    {
      return mcr.EvaluateFunction("PlotImage", filename, variable, depth);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] PlotImage(int numArgsOut)
    {
      // An int given as the first argument selects this overload, so PlotImage(3) asks for three
      // outputs and passes no inputs.
      return mcr.EvaluateFunction(numArgsOut, "PlotImage");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] PlotImage(int numArgsOut, object filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] PlotImage(int numArgsOut, object filename, object variable)
    {
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename, variable);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="variable">Input argument #2</param>
    /// <param name="depth">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] PlotImage(int numArgsOut, object filename, object variable, object depth)
    {
      return mcr.EvaluateFunction(numArgsOut, "PlotImage", filename, variable, depth);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the PlotImage MATLAB function.
    /// </summary>
    [MATLABSignature("PlotImage", 3, 1, 0)]
    protected void PlotImage(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn)
    {
      // The first attribute number, 3, matches the widest public overloads, which take filename,
      // variable and depth.
      mcr.EvaluateFunctionForTypeSafeCall("PlotImage", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <returns>An array of length 1 in which the local Result is stored.</returns>
    public object slabsize()
    {
      return mcr.EvaluateFunction("slabsize");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length 1 in which the local Result is stored.</returns>
    public object slabsize(object filename)
    {
      return mcr.EvaluateFunction("slabsize", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <returns>An array of length 1 in which the local Result is stored.</returns>
    public object slabsize(object filename, object startRow)
    {
      return mcr.EvaluateFunction("slabsize", filename, startRow);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <param name="endRow">Input argument #3</param>
    /// <returns>An array of length 1 in which the local Result is stored.</returns>
    public object slabsize(object filename, object startRow, object endRow)
    {
      // Inputs are positional, so endRow can only be given together with filename and startRow.
      return mcr.EvaluateFunction("slabsize", filename, startRow, endRow);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] slabsize(int numArgsOut)
    {
      // As with PlotImage, slabsize(2) asks for two outputs with no inputs. Box a numeric file
      // argument as object to choose the single-result overloads.
      return mcr.EvaluateFunction(numArgsOut, "slabsize");
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] slabsize(int numArgsOut, object filename)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] slabsize(int numArgsOut, object filename, object startRow)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename, startRow);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The desired number of return arguments</param>
    /// <param name="filename">Input argument #1</param>
    /// <param name="startRow">Input argument #2</param>
    /// <param name="endRow">Input argument #3</param>
    /// <returns>An array of length "numArgsOut" in which the return arguments are stored.</returns>
    public object[] slabsize(int numArgsOut, object filename, object startRow, object endRow)
    {
      return mcr.EvaluateFunction(numArgsOut, "slabsize", filename, startRow, endRow);
    }
    
    /// <summary>
    /// Provides a CLS Compliant, Object (native) interface to the slabsize MATLAB function.
    /// </summary>
    [MATLABSignature("slabsize", 3, 1, 0)]
    protected void slabsize(int numArgsOut, ref Object[] argsOut, Object[] argsIn, params Object[] varArgsIn)
    {
      // The first attribute number, 3, matches filename, startRow and endRow in the widest public
      // overloads.
      mcr.EvaluateFunctionForTypeSafeCall("slabsize", numArgsOut, ref argsOut, argsIn, varArgsIn);
    }
    
    /// <summary>
    /// This method will cause a MATLAB figure window to behave as a modal dialog box. The
    /// method will not return until all the figure windows associated with this component
    /// have been closed.
    /// </summary>
    /// <remarks>
    /// An application should only call this method when required to keep the figure windows
    /// open before control is returned to the calling routine. Take care to call this method
    /// in situations where it is guaranteed that the figure window(s) will be closed else
    /// one directly or indirectly creates a deadlock in one's application.
    /// </remarks>
    public void WaitForFiguresToDie()
    {
      // All instances share one runtime, so this waits for figures opened through any instance,
      // not only this one. The calling thread stays blocked until every such figure is closed.
      mcr.WaitForFiguresToDie();
    }
    #endregion Public Methods

    #region Class Members
        
    /// <summary>
    /// This field is set only in the static constructor. It is non-null whenever an instance
    /// exists, because construction throws otherwise.
    /// </summary>
    private static MWMCR mcr= null;

    /// <summary>
    /// This field is never cleared, so a failed start is permanent for the AppDomain and every
    /// later construction throws.
    /// </summary>
    private static Exception ex_= null;

    /// <summary>
    /// This flag is per instance, and only Dispose(bool) reads or sets it. Calls made after Dispose
    /// still go to the shared runtime.
    /// </summary>
    private bool disposed= false;
    #endregion Class Members
  }
}
