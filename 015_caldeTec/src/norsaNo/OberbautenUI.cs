/*
 * Holds a static reference to the UI object. EstablishConnection stores this instance and asks
 * GARVOTOR_Oberbauten to create its module connection, so _Instance stays null until that call.
 */
namespace norsaNo
{
    public class OberbautenUI
    {
        private static OberbautenUI _instance;
        public OberbautenUI()
        {
        }
        public static OberbautenUI _Instance
        {
            get { return _instance; }
        }
        public void EstablishConnection()
        {
            _instance = this;
            torviVik.GARVOTOR_Oberbauten._Instance.CreateModuleConnection();
        }
        
        public void ShowDialog()
        {
            torviVik.GARVOTOR_Oberbauten._Instance.ShowDialog();
        }       
    }
}
