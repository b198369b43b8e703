/*
 * Keeps one persistent instance reachable through _AdController and forwards ad, exit and toast
 * requests to Java methods of the same names on the current Android activity, fetched from
 * UnityPlayer.currentActivity. Each forwarding method checks pingce first: when it is true the
 * Java call is skipped, and exit quits through Application.Quit instead.
 */
using UnityEngine;

public class myAdController : MonoBehaviour
{
    public static myAdController _AdController;
    public bool pingce;

    void Awake()
    {
        // Any later copy is destroyed at once, so _AdController keeps pointing at the first
        // instance.
        if (_AdController)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            // The first instance survives scene loads, so callers in any scene can reach it
            // through _AdController.
            DontDestroyOnLoad(gameObject);
            _AdController = this;
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    //显示广告
    public void ShowAD()
    {
        print("ShowAD");
        if (!pingce)
        {
            // The using blocks dispose of the Java class and activity references after each call.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用ShowAD方法
                currentActivity.Call("ShowAD");
            }
        }
    }

    public void ShowChangeSceneAD()
    {
        print("ShowChangeSceneAD");
        if (!pingce)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用ShowChangeSceneAD方法
                currentActivity.Call("ShowChangeSceneAD");
            }
        }
    }

    public void exit()
    {
        print("exit");
        if (pingce)
        {
            Application.Quit();
        }
        else
        {
            // Otherwise, closing the app is left to the activity's own exit method.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用exit方法
                currentActivity.Call("exit");
            }
        }
    }

    public void showToast()
    {
        print("showToast");
        if (!pingce)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用showToast方法
                currentActivity.Call("showToast");
            }
        }


    }

}
