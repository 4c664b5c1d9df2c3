/*
 * Shows a confirm-to-quit window once Click is called: OnGUI draws window 88 every frame while
 * showing is true, and its quit callback lays out two text-less buttons styled by the assigned
 * skins. Cancel clears showing so the window is no longer drawn, while quit calls finishGame on
 * the current Android Unity player activity.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuitClick : MonoBehaviour
{
    public GUISkin _Quit;
    public GUISkin _Cancel;
    private bool showing = false;
    /// <summary>
    /// Sizes are read from the screen once, when the component is created; the window covers the
    /// middle 40% of each axis, starting 30% in.
    /// </summary>
    private float windowX = Screen.width * 0.3f;
    private float windowY = Screen.height * 0.3f;
    private float windowWidth = Screen.width * 0.4f;
    private float windowHeight = Screen.height * 0.4f;

    /// <summary>
    /// Button rects are relative to the window, so on a 1000-wide screen the window is 400 wide and
    /// each button sits at x 100 with width 200, centred.
    /// </summary>
    private float cancelPosX = Screen.width * 0.4f * 0.25f;
    private float cancelPosY = Screen.height * 0.3f * 0.15f;
    private float cancelPosW = Screen.width * 0.4f * 0.5f;
    private float cancelPosH = Screen.height * 0.4f * 0.4f;

    private float quitPosX = Screen.width * 0.4f * 0.25f;
    private float quitPosY = Screen.height * 0.3f * 0.65f;
    private float quitPosW = Screen.width * 0.4f * 0.5f;
    private float quitPosH = Screen.height * 0.4f * 0.4f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void quit(int id)
    {
        GUI.skin = _Cancel;
        if (GUI.Button(new Rect(cancelPosX, cancelPosY, cancelPosW, cancelPosH),string.Empty))
        {
            showing = false;
        }
        GUI.skin = _Quit;
        if(GUI.Button(new Rect(quitPosX,quitPosY,quitPosW,quitPosH),string.Empty))
        {
            //退出游戏和退出应用
            Debug.Log("调用quit");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("finishGame");
        }
    }
    private void OnGUI()
    {
        if(showing)
        {
            GUI.Window(88, new Rect(windowX, windowY, windowWidth, windowHeight), quit, string.Empty);
        }
    }
    public void Click()
    {
        showing = true;
    }
}
