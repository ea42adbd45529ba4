/// <summary>
/// Keeps one shared instance of T for each type. The static constructor creates it when
/// MySingleton&lt;T&gt; is first used. If DestroyInstance has cleared it, Instance and GetInstance
/// create a new one and return it, and CreateInstance creates one without returning it.
/// </summary>
public class MySingleton<T> where T : class, new()  
{  
    private static T _instance;  
    static MySingleton()  
    {  
        _instance = new T();  
    }  
    public static void CreateInstance()  
    {  
        if (_instance == null)  
        {  
            _instance = new T();  
        }  
    }  
    public static void DestroyInstance()  
    {  
        if (_instance != null)  
        {  
            _instance = null;  
        }  
    }  
    public static T GetInstance()  
    {  
        if (_instance == null)  
        {  
            _instance = new T();
        }  
        return _instance;  
    }  
    public static T Instance  
    {  
        get  
        {  
            if (_instance == null)  
            {  
                _instance = new T();
            }  
            return _instance;  
        }  
    }  
} 
