/*
 * An empty class with only a parameterless constructor and no members.
 */
namespace CookieManagerSpace
{
    public class ILogModule
    {
        public ILogModule()
        {

        }
    }
}
