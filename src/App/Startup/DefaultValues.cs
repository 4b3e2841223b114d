/*
 * Holds one shared constant, Unset, equal to zero.
 */
namespace App.Startup
{
    public class DefaultValues
    {
        public const int Unset = 0;
    }
}
