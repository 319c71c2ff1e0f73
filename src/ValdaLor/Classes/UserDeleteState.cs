/*
 * Two states a user deletion can report: OK or IDError.
 */
namespace ValdaLor.Classes
{
    public enum UserDeleteState
    {
        OK,
        IDError
    }
}
