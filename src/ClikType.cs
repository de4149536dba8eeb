/// <summary>
/// What a GUIClickEventReceiver button does when clicked.
/// </summary>
public enum ClikType
{
    CloseMenu,
    OpenMenuFloor,
    OpenMenuFun
}
