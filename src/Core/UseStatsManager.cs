using Core.Utils;

namespace Core
{
    /// <summary>
    /// Counts the boots of the game and its sessions (a boot, or the game back from the
    /// background), kept in the save data.
    /// </summary>
    public class UseStatsManager : MonoSingleton<UseStatsManager>
    {
        private const string NUMBER_OF_BOOTS = "number_of_boots";

        private const string NUMBER_OF_SESSIONS = "number_of_sessions";

        void Awake()
        {
            SaveDataManager.SetInt(NUMBER_OF_BOOTS, GetNumberOfBoots() + 1);
            SaveDataManager.SetInt(NUMBER_OF_SESSIONS, GetNumberOfSessions() + 1);
        }

        void OnApplicationPause(bool paused)
        {
            if (!paused)
            {
                SaveDataManager.SetInt(NUMBER_OF_SESSIONS, GetNumberOfSessions() + 1);
            }
        }

        public int GetNumberOfBoots()
        {
            return SaveDataManager.GetInt(NUMBER_OF_BOOTS);
        }

        public int GetNumberOfSessions()
        {
            return SaveDataManager.GetInt(NUMBER_OF_SESSIONS);
        }
    }
}
