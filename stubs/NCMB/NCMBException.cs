/*
 * Stand-in for the mobile-backend SDK's error type: the SDK hands it to a callback when a call
 * fails.
 */
using System;

namespace NCMB
{
    public class NCMBException : Exception
    {
        public NCMBException(Exception cause) : base(cause.Message, cause)
        {
        }
    }
}
