using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace daltebex.CommonX.ExceptionHandler
{
    /// <summary>
    /// Looks up how to handle an exception in a resource table that lives in the throwing method's
    /// own assembly and namespace.
    /// </summary>
    public class Handler
    {
        #region methods
        ///<summary>
        ///</summary>
        ///<param name="ex"></param>
        public static void HandleException(Exception ex)
        {
            // Frame 0 is the frame where the exception was thrown; an exception that was never
            // thrown has no frames, and the next line then fails.
            StackFrame exceptionFrame = new StackTrace(ex).GetFrame(0);
            MethodBase myMethod = exceptionFrame.GetMethod();

            //Assuming Namespace == AssemblyName,
            //otherwise you'd have to adjust the way
            //the location of the resource file is determined.
            Type moduleType = myMethod.ReflectedType;
            Assembly myAssembly = moduleType.Assembly;
            ResourceManager myManager = 
                new ResourceManager(
                    moduleType.Namespace + ExceptionMessageDecoder.DecodeString(1194457917, -890672972, 1547395883),
                        myAssembly);

            //The actual exception types and their handling values are stored in the resource file
            int numberOfExceptions = int.Parse(myManager.GetString(ExceptionMessageDecoder.DecodeString(1285910208, -890672958, 1547395841)));

            bool exceptionFound = false;

            // Entries are checked in index order and the first match wins, so a base exception
            // type listed early hides more specific ones listed later.
            for (int i = 0; i < numberOfExceptions; i++)
            {
                // exit method as soon as matching exception was found.
                if (exceptionFound)
                    break;

                string exceptionName = myManager.GetString(i.ToString());

                // Type.GetType returns null for an unknown name, and IsInstanceOfType then throws.
                Type exceptionType = Type.GetType(myManager.GetString(exceptionName + ExceptionMessageDecoder.DecodeString(1246555930, -890672930, 1547395863)));

                //let's get the exception's TraceEvent
                TraceEventType result = (TraceEventType)Enum.Parse(typeof(TraceEventType), myManager.GetString(exceptionName + ExceptionMessageDecoder.DecodeString(1140280104, -890672916, 1547395865)), true);

                // and its throw property
                bool rethrowExceptionValue = bool.Parse(myManager.GetString(exceptionName + ExceptionMessageDecoder.DecodeString(1078394441, -890672900, 1547395867)));

                if (exceptionType.IsInstanceOfType(ex))
                {
                    exceptionFound = true;
                    // Matched exceptions are always written to the log file, whatever target the
                    // resources would suggest.
                    Logger.LogException(ex, LogTarget.CommonStorage, result);
                    // Rethrown with its original stack trace.
                    if (rethrowExceptionValue)
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();
                }
            }
        }
        #endregion
    }
}
