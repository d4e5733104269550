/*
 * Lets a control raise an event carrying the value accepted.
 */
namespace gardeZo.Interactive
{
    public interface IUserControlUserAcceptable<T>
    {
        event UserAccept<T> OnUserAccept;
    }

    public delegate void UserAccept<T>(T sender);
}
