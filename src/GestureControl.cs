/*
 * Handles taps on the 3D map and the two popup menus. A screen position is raycast into the scene,
 * and the hit object's tag and then its name choose the action: show a shop's detail, navigate to
 * it, call Api with its ID, change floor, reset the camera, or shake and route to the nearest
 * facility of a kind. The floor and function panels are toggled so that at most one is shown, with
 * bool flags kept beside them. ClosePopup hides both panels and the shop detail, and other scripts
 * reach this object through the static GetInstance.
 */
using UnityEngine;

public class GestureControl : MonoBehaviour {
    /// <summary>
    /// Cached on the first GetInstance call. While no GestureControl exists, GetInstance logs an
    /// error, returns null and searches again on the next call.
    /// </summary>
    private static GestureControl instance;
    public UIPanel FloorPanel;
    public UIPanel FunctionPanel;
    /// <summary>
    /// These flags mirror the panels' active state only for changes made by the three panel methods
    /// here; activating a panel elsewhere leaves them stale.
    /// </summary>
    bool floorPanelState=false;
    bool functionPanelState=false;
    /// <summary>
    /// Set by the last tap on a Shop object and read by the NavButton and ShopButton taps, so a
    /// shop must be tapped before either of them.
    /// </summary>
    GameObject navShop;

    public static GestureControl GetInstance()
    {
        if (null == instance)
        {
            instance = (GestureControl)FindObjectOfType(typeof(GestureControl));
            if (null == instance)
            {
                Debug.LogError("There needs to be one active MyClass script on a GameObject in your scene.");
            }
        }
        return instance;
    }

	// Use this for initialization
	void Start () {

	}

    /// <summary>
    /// Raycasts with the ScreenRaycaster on this same GameObject. A hit dispatches on tag, then on
    /// name, and returns without closing popups unless its branch closes them itself; a hit whose
    /// tag or name has no branch does nothing. A miss closes every popup.
    /// </summary>
    public void MyTapEventHandler(Vector3 position)
    {
        ScreenRaycaster raycaster = GetComponent<ScreenRaycaster>();
        RaycastHit hit;
        if (raycaster.Raycast(position, out hit))
        {
            GameObject go = hit.collider.gameObject;
            switch (go.tag)
            {
                case "Shop":
                    navShop = go;
                    UnityEvents.GetInstance().ShowShopDetail(go.name);
                    break;
                case "Detail":
                    if (go.name == "NavButton")
                    {
                        // The navigation flag and the target shop name are stored before the
                        // person's floor is reloaded, so both are already set when OnLoadFloor
                        // runs.
                        UnityEvents.GetInstance().isNavgating = true;
                        UnityEvents.GetInstance().navString = navShop.name;
                        UnityEvents.GetInstance().OnLoadFloor(PersonControl.GetInstance().PersonFloor,new Vector3(),"",false);
                        UnityEvents.GetInstance().CloseShopDetail();
                    }
                    else if (go.name == "ShopButton")
                    {
                        if (UnityEvents.GetInstance().ShopList != null )
                        {
                            // Linear search for the first shop whose U3dNames equals the tapped
                            // object's name; its ID is passed to the API call, and no match means
                            // no call.
                            for (int i = 0; i < UnityEvents.GetInstance().ShopList.Count; i++)
                            {
                                if (UnityEvents.GetInstance().ShopList[i].Locations.U3dNames == navShop.name)
                                {
                                    Debug.Log("调api");
                                    Api.GetInstance().CallAPI("unityShopUrl", UnityEvents.GetInstance().ShopList[i].ID.ToString());
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case "Floor":
                    if (go.name == "ChangeFloorButton")
                    {
                        // The floor number comes from the floorText label; int.Parse throws a
                        // FormatException if that text is not an integer.
                        UnityEvents.GetInstance().OnLoadFloor(int.Parse(UnityEvents.GetInstance().floorText.text), new Vector3(), "", false);
                        ClosePopup();
                    }
                    else if (go.name == "FloorButton")
                    {
                    }
                    break;


                case "Buttons":
                    if (go.name == "CurrentPosButton")
                    {
                        // Requires an active object named PersonLogo that carries a LogoControl.
                        Transform person = GameObject.Find("PersonLogo").transform;
                        LogoControl logo = person.GetComponent<LogoControl>();
                        logo.ShakingLogo();
                        ClosePopup();
                    }
                    else if (go.name == "RemoveLineButton")
                    {
                        UnityEvents.GetInstance().isNavgating = false;
                        NavigationControl.GetInstance().StopPersonNavgation();
                        ClosePopup();
                    }
                    else if (go.name == "RestCamera")
                    {
                        MainCameraControl.GetInstance().CameraRestoration();
                        ClosePopup();
                    }
                    else if (go.name == "Toiite")
                    {
                        // The target string is compared exactly and case-sensitively with child
                        // names under NavFlags, so "Lift" must match the capitalised name used
                        // there.
                        ShakeLogo("washroom");
                        ClosePopup();
                    }
                    else if (go.name == "CheckStand")
                    {
                        ShakeLogo("checkstand");
                        ClosePopup();
                    }
                    else if (go.name == "Escalator")
                    {
                        ShakeLogo("escalator");
                        ClosePopup();
                    }
                    else if (go.name == "Lift")
                    {
                        ShakeLogo("Lift");
                        ClosePopup();
                    }
                    else if (go.name == "Service")
                    {
                        ShakeLogo("service");
                        ClosePopup();
                    }
                    else if (go.name == "FunctionButton")
                    {
                    }
                    else if (go.name == "MyPlace")
                    {
                        // Returns the view to the person: reloads their floor, resets the camera,
                        // reactivates the person object and shakes the logo on its first child.
                        UnityEvents.GetInstance().OnLoadFloor(PersonControl.GetInstance().PersonFloor, new Vector3(), "", false);
                        MainCameraControl.GetInstance().CameraRestoration();
                        UnityEvents.GetInstance().PersonObject.gameObject.SetActive(true);
                        LogoControl logo = UnityEvents.GetInstance().PersonObject.transform.GetChild(0).GetComponent<LogoControl>();
                        logo.ShakingLogo();
                        ClosePopup();
                    }
                    else if (go.name == "Reset")
                    {
                        MainCameraControl.GetInstance().CameraRestoration();
                        ClosePopup();
                    }
                    break;

            }
            return;
        }
            ClosePopup();
    }

    /// <summary>
    /// 打开功能按钮界面
    /// </summary>
    public void OpenFunctionMenu()
    {
        // Toggles the function panel and always hides the floor panel, so at most one of the two
        // is shown after this call.
        if (functionPanelState)
        {
            FunctionPanel.gameObject.SetActive(false);
            functionPanelState = false;
        }
        else
        {
            FunctionPanel.gameObject.SetActive(true);
            functionPanelState = true;
        }

        FloorPanel.gameObject.SetActive(false);
        floorPanelState = false;

    }
    /// <summary>
    /// 打开楼层按钮界面
    /// </summary>
    public void OpenFloorMenu()
    {
        // Toggles the floor panel and always hides the function panel.
        if (floorPanelState)
        {
            FloorPanel.gameObject.SetActive(false);
            floorPanelState = false;
        }
        else
        {
            FloorPanel.gameObject.SetActive(true);
            floorPanelState = true;
        }
        FunctionPanel.gameObject.SetActive(false);
        functionPanelState = false;
    }

    public void ClosePopup()
    {
        // Also closes the shop detail, so every branch that calls this dismisses all three popups.
        UnityEvents.GetInstance().CloseShopDetail();
        FunctionPanel.gameObject.SetActive(false);
        functionPanelState = false;
        FloorPanel.gameObject.SetActive(false);
        floorPanelState = false;
    }
    /// <summary>
    /// 设备晃动名称
    /// </summary>
    void ShakeLogo(string target)
    {
        // Shakes every NavFlags child named target whose first child has a LogoControl, keeps the
        // position of the one nearest the person, then replaces any current route with a path to
        // it. Example: matches at 30 and 12 units give the 12-unit position. With no match,
        // nearPos stays at the zero vector and the route is still drawn there.
        Transform navPath = GameObject.Find("NavFlags").transform;
        Vector3 nearPos = new Vector3();
        // Start value for the nearest search; a match 100000 units or farther away is never
        // chosen.
        float distance = 100000;
        foreach (Transform t in navPath)
        {
            if (t.name == target)
            {
                LogoControl logo = t.transform.GetChild(0).GetComponent<LogoControl>();
                if (logo != null)
                {
                    float newDis = Vector3.Distance(PersonControl.GetInstance().GetPersonPosition(), t.position);
                    if (newDis < distance)
                    {
                        distance = newDis;
                        nearPos = t.position;
                    }
                    logo.ShakingLogo();
                    ClosePopup();
                }
            }
        }
        
        NavigationControl.GetInstance().StopPersonNavgation();
        NavMeshPath path = NavigationControl.GetInstance().GetNavData(PersonControl.GetInstance().GetPersonPosition(), nearPos);
        NavigationControl.GetInstance().DrawNavLine(path);
    }

    /// <summary>
    /// Returns the position of the object tagged buildName that is nearest personPos. If every
    /// object is 100000 units or more away, index stays 0 and the first object is returned; with no
    /// tagged object, build[0] throws IndexOutOfRangeException.
    /// </summary>
    public Vector3 GetBuildPosition(Vector3 personPos,string buildName)
    {
        float distance=100000;
        int index=0;
        GameObject[] build=GameObject.FindGameObjectsWithTag(buildName);
        for (int i = 0; i < build.Length; i++)
        {
            float newDis = Vector3.Distance(personPos, build[i].transform.position);
            if (newDis < distance)
            {
                distance = newDis;
                index = i;
            }
        }
        return build[index].transform.position;
    }
	// Update is called once per frame
	void Update () {

	}
}
