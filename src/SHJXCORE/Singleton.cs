namespace SHJXCORE
{
    /// <summary>
    /// One plain instance per T, built with new T() on first use. Release drops it, so the next
    /// Instance builds fresh state (the logout reset in GameManager.ResetAllData relies on this).
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new T();
                }
                return mInstance;
            }
        }

        public virtual void Release()
        {
            mInstance = null;
        }
    }
}
