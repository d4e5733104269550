/// <summary>
/// Declares one predicate that takes a double input value and returns whether it is accepted.
/// </summary>
public interface garvotor_interface_InputException
{
    bool AcceptInputException(double val);
}
