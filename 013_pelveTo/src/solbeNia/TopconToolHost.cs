/*
 * Declares an empty public class in its own namespace.
 */
namespace solbeNia
{
    public class TopconToolHost
    {
    }
}
