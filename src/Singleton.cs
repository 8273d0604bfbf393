/// <summary>
/// 공유 인스턴스 하나를 처음 읽을 때 만든다.
/// </summary>
public class Singleton<T> where T : new()
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
