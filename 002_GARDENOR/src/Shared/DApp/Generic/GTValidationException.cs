using System;

namespace Shared.DApp.Generic
{
    /// <summary>
    /// Thrown when validation finds a problem; the problem travels as ErrorObject.
    /// </summary>
    public class GTValidationException : Exception
    {
        public GTValidationException(string code, string message, GTErrorObject.GTSeverity severity)
            : base(message)
        {
            ErrorObject = new GTErrorObject(code, message, severity);
        }

        public GTErrorObject ErrorObject { get; }
    }
}
