/*
 * Direction of data handling: import, export, load or save.
 */
namespace solsaBex
{
    public enum garvotor_definition_DataProcessingMode
    {
        Import = 0,
        Export = 1,
        Laden = 2,
        Speichern = 3,
    }
}
