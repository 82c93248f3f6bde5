/*
 * Lists three length options: short, long and indefinite.
 */
namespace DroidApp.Helpers
{
    public enum CustomSnackbarLenght
    {
        LengthShort,
        LengthLong,
        LengthIndefinite
    }
}
