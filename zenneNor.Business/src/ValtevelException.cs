/*
 * Turns any exception into the one a caller should rethrow: a ValtevelFachException found on the
 * chain comes back unchanged, and anything else is logged and replaced by a generic German user
 * message that ends in the log's error id.
 */
using System;

namespace zenneNor.Business
{
    [Serializable]
    public class ValtevelException : Exception
    {
        private const string ERRMSG_USER = "Es ist leider ein Fehler aufgetreten. Fehlernummer: ";

        protected ValtevelException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }


        public ValtevelException()
        { }
        public ValtevelException(string message) : base(message, new Exception())
        { }
        public ValtevelException(string message, Exception inner) : base(message, inner)
        { }

        public static Exception CreateValtevelException(Exception ex, string methodName)
        {

            // Exact type match, so a subclass of ValtevelFachException is not treated as a
            // business error.
            if (ex.GetType() == typeof(ValtevelFachException))
                return ProcessFachException(ex, methodName);

            Exception rootInner = ex;
            // Searches the inner chain for the first exact ValtevelFachException at any depth, and
            // the outer wrappers are then dropped without being logged.
            while (rootInner.InnerException != null)
            {
                rootInner = rootInner.InnerException;
                if (rootInner.GetType() == typeof(ValtevelFachException))
                    return ProcessFachException(rootInner, methodName);
            }

            string welcheVon;
            // Only the outer exception's exact type decides the label, so a wrapped
            // ValtevelTechException counts as unexpected.
            if (ex.GetType() == typeof(ValtevelTechException))
                welcheVon = "Technischer Fehler in Methode " + methodName;
            else
                welcheVon = "Unerwarteter Fehler in Methode " + methodName;

            string errId = ValtevelLogger.LogError(welcheVon, ex);


            // The original exception is not attached, so its details reach only the log under
            // errId.
            return new ValtevelException(ERRMSG_USER + errId);
        }

        private static Exception ProcessFachException(Exception ex, string methodName)
        {

            if (ex.InnerException != null)
                ValtevelLogger.LogError("Inner Exception zum fachlichen Fehler in Methode " + methodName, ex.InnerException);

            return ex;
        }
    }
}
