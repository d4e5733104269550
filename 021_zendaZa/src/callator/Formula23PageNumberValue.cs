/*
 * Holds a page number string, a double named stationName and an lvPosition, each exposed through a
 * plain property; the parameterless constructor keeps the defaults of an empty string, 0 and a new
 * lvPosition.
 */
namespace callator {
    public class Formula23PageNumberValue {

        public Formula23PageNumberValue() {

        }
        public Formula23PageNumberValue(string pageNumber, double stationName,lvPosition currentLVPosition ) {
            this.pageNumber = pageNumber;
            this.stationName = stationName;
            this.currentLVPosition = currentLVPosition;

        }

        lvPosition currentLVPosition = new lvPosition();
        public lvPosition CurrentLVPosition {
            get => currentLVPosition;
            set => currentLVPosition = value;
        }
        double stationName = 0;

        public double StationName {
            get => stationName;
            set => stationName = value;
        }

        string pageNumber = "";

        public string PageNumber {
            get => pageNumber;
            set => pageNumber = value;
        }
    }
}
