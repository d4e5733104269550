/// <summary>
/// Implemented by controls that need work run when their form loads.
/// </summary>
public interface garvotorFormLoadInterface
{
    // Summary:
    //     FormLoad - Control

    void CallOnFormLoad();
}
