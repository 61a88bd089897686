/*
 * Exception type for a failed DRM check, with an optional message. It is marked Serializable.
 */
using System;

namespace IxdaTor.Util
{
    #region CustomExceptions

    [Serializable]
    public class DRMCheckFailedException : Exception
    {
        public DRMCheckFailedException(string message)
            : base(message)
        {
        }

        public DRMCheckFailedException()
        {
        }
    }

    #endregion
}
