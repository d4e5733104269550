namespace AchsManager
{
    public sealed partial class Data
    {
        public class AMGUIFunctions
        {
            private static AMGUIFunctions _instance = null;
            public static AMGUIFunctions _Instance { get => _instance; set => _instance = value; }
            /// <summary>
            /// Makes this object the shared instance; a later call by another object replaces it,
            /// and until a call it stays null.
            /// </summary>
            public virtual void EstablishConnection()
            {
                _instance = this;
            }
            public virtual void CallRefreshAxisTree() { }
        }
    }
}
