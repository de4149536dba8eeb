/*
 * Routes UI clicks in the scene to floor loading and popup control. Ten ButtonOnClick_N handlers
 * each ask UnityEvents to load floor N and then close every popup through GestureControl. OnClick
 * reads the clickType chosen on this component: it does nothing until the application has finished
 * loading, then opens the floor menu, opens the function menu, or closes popups.
 */
using UnityEngine;
public class GUIClickEventReceiver : MonoBehaviour
{
    public ClikType clickType;
    /// <summary>
    /// Shared by every receiver and assigned only here, so any receiver whose clickType equals
    /// CloseMenu returns early from OnClick and closes nothing.
    /// </summary>
    static private ClikType clickTypeSta = ClikType.CloseMenu;
    // Use this for initialization
    void Start()
    {
        // 确保不会删除该资源
        DontDestroyOnLoad(gameObject);
    }
    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// All ten floor handlers pass the same zero vector, empty string and false; only the floor
    /// number differs, and the popups are closed after the load call.
    /// </summary>
    public void ButtonOnClick_1()
    {
        UnityEvents.GetInstance().OnLoadFloor(1, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_2()
    {
        UnityEvents.GetInstance().OnLoadFloor(2, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_3()
    {
        UnityEvents.GetInstance().OnLoadFloor(3, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_4()
    {
        UnityEvents.GetInstance().OnLoadFloor(4, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_5()
    {
        UnityEvents.GetInstance().OnLoadFloor(5, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_6()
    {
        UnityEvents.GetInstance().OnLoadFloor(6, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_7()
    {
        UnityEvents.GetInstance().OnLoadFloor(7, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_8()
    {
        UnityEvents.GetInstance().OnLoadFloor(8, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_9()
    {
        UnityEvents.GetInstance().OnLoadFloor(9, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void ButtonOnClick_10()
    {
        UnityEvents.GetInstance().OnLoadFloor(10, new Vector3(), "", false);
        GestureControl.GetInstance().ClosePopup();
    }
    public void OnClick()
    {
        // Clicks that arrive before loading has finished are dropped, not queued.
        if (!UnityEvents.GetInstance().IsApplicationLoadingEnd())
        {
            return;
        }
        if (clickTypeSta.Equals(clickType))
        {
            return;
        }
        // CloseMenu has already returned above, so the default branch handles every remaining
        // value other than the two menu types.
        switch (clickType)
        {
            case ClikType.OpenMenuFloor:
                GestureControl.GetInstance().OpenFloorMenu();
                break;
            case ClikType.OpenMenuFun:
                GestureControl.GetInstance().OpenFunctionMenu();
                break;
            default:
                GestureControl.GetInstance().ClosePopup();
                break;
        }
    }
}
