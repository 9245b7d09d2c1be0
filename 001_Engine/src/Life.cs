/*
 * Keeps one shared lifecycle state in a single instance made by the static initializer, starting
 * at Startup. Code anywhere reads or sets State through Instance with no checks, so states can be
 * set in any order. The enum values rise in the listed order.
 */
namespace Engine
{
    public class Life
    {
        #region instance
        private static volatile Life instance = new Life();
        public static Life Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
        // Privát konstruktor létrehozása.
        private Life()
        { }

        #region public enums
        public enum StateEnum : uint
        {
            Startup = 0,
            Initialize = 10,
            PluginInitialize = 20,
            UIInitialize = 30,
            MainFormInitialize = 50,
            Running = 100,
            Shutdown = 110
        } 
        #endregion

        #region public properties
        private StateEnum state = StateEnum.Startup;
        public StateEnum State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        #endregion
    }
}
