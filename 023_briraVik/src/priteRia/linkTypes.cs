/*
 * Declares linkTypes with four members and positionStatus with three members.
 */
namespace priteRia
{
    public enum linkTypes { newObject, deletedObject, updatedObject, undefined }
    public enum positionStatus { start, end, unknown }
}
