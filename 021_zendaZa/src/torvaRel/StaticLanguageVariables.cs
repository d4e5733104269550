/*
 * German questions and messages of the line checks for orientation, closure and height of
 * polygons, each kept as a compile-time constant.
 */
namespace fennoNor
{
    /// <summary>
    /// Message texts of the line functions.
    /// </summary>
    public static class StaticLanguageVariables
    {
        public const string torvaRelFunctions_askForCounterClockwise = "Die Linie ist nicht gegen den Uhrzeigersinn orientiert. Soll sie umgedreht werden?";
        public const string ClickNoIfYouAreNotSureWhatToDo = "Wählen Sie Nein, wenn Sie nicht sicher sind.";
        /// <summary>
        /// First half of the gap message: the distance between start and end point goes between
        /// this text and torvaRelFunctions_testClosed, e.g. GarvotorGeoPolygon + "0.05 m" +
        /// testClosed.
        /// </summary>
        public const string torvaRelFunctions_GarvotorGeoPolygon = "Polygon: Anfangs- und Endpunkt liegen ";
        public const string torvaRelFunctions_testClosed = " auseinander, das Polygon ist nicht geschlossen.";
        public const string torvaRelFunctions_askToClose = "Soll das Polygon geschlossen werden?";
        public const string IsClosedPolygonAndHasDifferentZHeight = "Das Polygon ist geschlossen, Anfangs- und Endpunkt haben aber verschiedene Höhen.";
        public const string AskToFix = "Soll das korrigiert werden?";
    }
}
