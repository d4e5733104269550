/*
 * Declares an enum of named integer values: None is zero, and the others run from 1 to 13.
 */
namespace zalvovex
{
    public enum Module
    {
        /// <summary>
        /// Zero is the default for any enum, so an unassigned Module reads as None.
        /// </summary>
        None = 0,

        easyBC = 1,
        Basis = 2,
        easyGM = 3,
        easyDGM = 4,
        easyKM = 5,
        easyAM = 6,
        easyBG = 7,
        easyCAD = 8,
        easyOD = 9,
        easyVL = 10,
        easyRB = 11,
        easyBAP = 12,
        easyBM = 13,
    }
}
