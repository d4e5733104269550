/// <summary>
/// Declares one parameterless callback method to be invoked for form-shown handling.
/// </summary>
public interface garvotorFormShownInterface
{
    void CallOnFormShown();
}
