using System;

namespace zenneNor.Business
{
    /// <summary>
    /// Internal to this assembly. CreateValtevelException does not test for this type, so it is
    /// logged as an unexpected error.
    /// </summary>
    [Serializable]
    class ValtevelLNSDeviceSpecificConfigPropertyNotReachableException : Exception
    {
        protected ValtevelLNSDeviceSpecificConfigPropertyNotReachableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }


        internal ValtevelLNSDeviceSpecificConfigPropertyNotReachableException()
        { }
        internal ValtevelLNSDeviceSpecificConfigPropertyNotReachableException(string message) : base(message, new Exception())
        { }
        internal ValtevelLNSDeviceSpecificConfigPropertyNotReachableException(string message, Exception inner) : base(message, inner)
        { }


    }
}
