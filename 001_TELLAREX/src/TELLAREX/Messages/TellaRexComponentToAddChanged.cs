/*
 * Two message types: one that carries no data and one that carries a settable validity flag.
 */
namespace TELLAREX.Messages;

internal class TellaRexComponentToAddChanged
{ }

public class TELLAREXComponentToAddInvalid(bool isValid)
{
    public bool IsValid { get; set; } = isValid;
}
