/*
 * Keeps one shared static PKLoversPartResult reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class PKLoversPartResultHolder
    {
        internal static PKLoversPartResult Instance;
    }
}
