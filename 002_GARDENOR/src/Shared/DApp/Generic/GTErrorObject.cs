namespace Shared.DApp.Generic
{
    /// <summary>
    /// A problem found while validating an application or a project; NoError and Warning don't
    /// stop it.
    /// </summary>
    public class GTErrorObject
    {
        public GTErrorObject(string code, string message, GTSeverity severity)
        {
            Code = code;
            Message = message;
            Severity = severity;
        }

        public enum GTSeverity
        {
            NoError,
            Warning,
            Error
        }

        public string Code { get; }
        public string Message { get; }
        public GTSeverity Severity { get; }
    }
}
