/*
 * Writes an exception's full ToString text, stack trace included, to standard error.
 */
namespace RenriRia.Helper
{
    internal static class ExceptionHelper
    {
        internal static void WriteLogException(Exception e)
        {
            Console.Error.WriteLine(e);
        }
    }
}
