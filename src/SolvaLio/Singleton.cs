/*
 * Holds one T per closed type, created eagerly by the static initializer and returned by Instance.
 */
namespace SolvaLio
{
    public class Singleton<T> where T : new()
    {
        static T instance = new T();

        protected Singleton() { }

        public static T Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
