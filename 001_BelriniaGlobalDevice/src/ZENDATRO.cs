using System;

namespace Belrinia.Global.Device
{
    #region Exceptions

    /// <summary>
    /// Exception class used for controlled exceptions, determined during the validation of parametres within a constructor or method.
    /// </summary>
    public class ZENDATROException : Exception
    {
        public ZENDATROException()
            : base()
        {
        }
    }

    #endregion Exceptions

    /// <summary>
    /// Marks the version of a class, as an assembly attribute naming the class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ClassVersionAttribute : Attribute
    {
        public ClassVersionAttribute(string className)
        {
            ClassName = className;
        }
        public string ClassName { get; private set; }
        public double Version { get; set; }
    }

    #region TraceWeight

    /// <summary>
    /// Indicates the level of tracing that is required.
    /// </summary>
    public enum TraceWeight
    {
        /// <summary>
        /// Indicates that tracing is off.
        /// </summary>
        Zero,
        /// <summary>
        /// Level one tracing.
        /// </summary>
        One,
        /// <summary>
        /// Level two tracing.
        /// </summary>
        Two,
        /// <summary>
        /// Level three tracing.
        /// </summary>
        Three,
        /// <summary>
        /// Level four tracing.
        /// </summary>
        Four,
        /// <summary>
        /// Level five tracing.
        /// </summary>
        Five,
        Normal,
        Medium,
        High,
        Verbose,
        DebugClass,
        Exception
    }

    #endregion TraceWeight

    #region ZENDATROTrace

    /// <summary>
    /// ZENDATROTrace class is used to trace all your applications
    /// </summary>
    public class ZENDATROTrace
    {
        /// <summary>
        /// Not read by any method here; every call is logged whether or not this is set.
        /// </summary>
        public bool IsDebugEnabled;

        public string LogBaseFolder = "";

        /// <summary>
        /// Instances hold no state that affects logging; all writes go through the static Logger.
        /// </summary>
        public ZENDATROTrace()
        {

        }
        /// <summary>
        /// Used to write debug statement in log file
        /// </summary>
        /// <param name="sInfo">Debug statement</param>
        public void Debug(string sInfo)
        {
            Logger.Log(sInfo);
        }

        /// <summary>
        /// Used to write error (Exception) statement in log file
        /// </summary>
        /// <param name="e">Exception information</param>
        public void Error(Exception e)
        {
            Logger.Log(e.ToString());
        }


        /// <summary>
        /// Used to write error (Exception) statement in log file
        /// </summary>
        /// <param name="e">Exception information</param>
        public void Error(string sInfo, Exception e)
        {
            // Message and exception are joined with " ~ " so both parts stay on one log line.
            Logger.Log(sInfo + " ~ " + e.ToString());
        }

        /// <summary>
        /// Used to write error (Exception) statement in log file
        /// </summary>
        /// <param name="e">Exception information</param>
        public void Fatal(string sInfo, Exception e)
        {
            // Fatal writes exactly the same output as Error, with no separate level or marker.
            Logger.Log(sInfo + " ~ " + e.ToString());
        }

        /// <summary>
        /// Used to write debug statement in log file
        /// </summary>
        /// <param name="tw">Trace weight</param>
        /// <param name="sInfo">Debug statement</param>
        public static void Debug(TraceWeight tw, string sInfo)
        {
            // The trace weight is ignored, so Zero does not turn tracing off; every call is
            // logged.
            Logger.Log(sInfo);
        }
        /// <summary>
        /// Used to write error (Exception) statement in log file
        /// </summary>
        /// <param name="tw">Trace weight</param>
        /// <param name="e">Exception information</param>
        public static void Error(TraceWeight tw, Exception e)
        {
            // The trace weight is ignored here as well; the exception text is always logged.
            Logger.Log(e.ToString());
        }

        /// <summary>
        /// Used to write debug statement in log file with stack trace info
        /// </summary>
        /// <param name="sInfo">Debug statement</param>
        public void Debug(string sInfo, string LogDesc)
        {
            Logger.Log(sInfo + " ~ " + LogDesc);
        }
        /// <summary>
        /// Used to write error (Exception) statement in log file with stack trace info
        /// </summary>
        /// <param name="e">Exception information</param>
        public void Debug(string sInfo, Exception e)
        {
            Logger.Log(sInfo + " ~ " + e.ToString());
        }

    }
    #endregion ZENDATROTrace

    #region State
    /// <summary>
    /// Provides some handy properties that are required for generic purposes.
    /// </summary>
    public class State
    {
        public State()
        {
        }

        /// <summary>
        /// Provides tracing util functions.
        /// </summary>
        public static ZENDATROTrace ZENDATROLog = new ZENDATROTrace();
    }
    #endregion
}
