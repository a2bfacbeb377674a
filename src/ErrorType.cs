/*
 * Two severity levels for reported problems: Warning and Error.
 */
namespace PriveVel
{
    public enum ErrorType
    {
        Warning,
        Error
    }
}
