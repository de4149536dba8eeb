/*
 * Keeps one persistent MonoBehaviour that drives floor switching, places facility and shop logos
 * in the loaded floor scene, shows shop details and starts navigation. Start keeps the camera,
 * light, person and UI objects alive across scene loads and asks the native side for the user's
 * place through Api. OnLoadFloor loads a floor scene and only records what to do afterwards
 * (isInited, isNav, isBlueToothNavi, floorid). Update polls every frame until loading ends, then
 * builds logos once per load, places the person on a named target and starts navigation. ReadJson
 * fills shopList, which the logo coroutines and ShowShopDetail then search by scene object name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Assets.Script;

/// <summary>
/// 联接与U3D交互
/// </summary>
public class UnityEvents : MonoBehaviour
{
    #region 全局变量
    /// <summary>
    /// 实例话UnityEvents
    /// </summary>
    private static UnityEvents instance;
    public enum UnityState
    {
        Super
    }

    // 判断3D模型是否加载成功，成功以后再执行其他资源
    private bool isInited;

    // 只是判断导航是否需要开启
    private bool isNav;
    #region camera图层
    /// <summary>
    /// 主摄像头
    /// </summary>
    public Camera MainCamera;

    /// <summary>
    /// 小地图摄像头现实区间
    /// </summary>
    public GameObject cameraRange;
    #endregion

    #region UGUI中的控件
    /// <summary>
    /// 角色模型对象
    /// </summary>
    public GameObject PersonObject;

    /// <summary>
    /// 灯光对象
    /// </summary>
    public GameObject Light;

    /// <summary>
    /// 切换楼层按钮
    /// </summary>
    public GameObject ChangeFloorButton;

    /// <summary>
    /// 部楼层模型上的楼层文本
    /// </summary>
    public TextMesh floorText;

    /// <summary>
    /// 简介窗口
    /// </summary>
    public UIPanel DetailWindow;

    /// <summary>
    /// 进度条窗口
    /// </summary>
    public UIPanel LoadingBarSliderPanle;

    /// <summary>
    /// 商铺详细文本
    /// </summary>
    public UILabel ShopDetailText;

    /// <summary>
    /// 进度条值
    /// </summary>
    public float PercentValue;

    /// <summary>
    /// 进度条控件
    /// </summary>
    public UIProgressBar LoadingBarSlider;

    public AsyncOperation asyncLoadingFloor;
    #endregion

    /// <summary>
    /// 全局当前楼层
    /// </summary>
    public int CurrentFloor = 0;

    /// <summary>
    /// 判断是否正在导航，如果正在导航则在楼层加载以后加载导航
    /// </summary>
    public bool isNavgating = false;

    /// <summary>
    /// 路径串值
    /// </summary>
    public string navString = string.Empty;

    #region 部楼 商铺对象列表
    /// <summary>
    /// 广告，标记图，商铺logo
    /// </summary>
    public List<ShopData> shopList;
    /// <summary>
    /// Exposes the same list that ReadJson replaces; the setter swaps the reference, and
    /// CreateShopLogo and ShowShopDetail read whichever list is current.
    /// </summary>
    public List<ShopData> ShopList
    {
        get { return shopList; }
        set { shopList = value; }
    }
    #endregion
    
    /// <summary>
    /// 商户图标
    /// </summary>
    public UITexture LogoPic;

    /// <summary>
    /// 图片路径
    /// </summary>
    public string CacheLocalPath;

    /// <summary>
    /// Ugui返回按钮上显示的文本
    /// </summary>
    public UILabel floorBtnText;
    #endregion

    /// <summary>
    /// 获取实例化
    /// </summary>
    /// <returns></returns>
    public static UnityEvents GetInstance()
    {
        // The first call searches the scene for an active UnityEvents and caches it. If none
        // exists, it logs and returns null, and the search runs again on the next call.
        if (null == instance)
        {
            instance = (UnityEvents)FindObjectOfType(typeof(UnityEvents));
            if (null == instance)
            {
                Debug.LogError("There needs to be one active MyClass script on a GameObject in your scene.");
            }
        }
        return instance;
    }


    /// <summary>
    /// Kept alive across scene loads by DontdestroyComponent together with the other scene objects.
    /// </summary>
    public GameObject cube;

    /// <summary>
    /// 启动unity
    /// 主要加载 广告，标记图，商铺logo
    /// </summary>
    void Start()
    {
        // Must run before any floor load, so that the camera, light, person and buttons survive
        // Application.LoadLevel in OnLoadFloor.
        DontdestroyComponent();
        asyncLoadingFloor = new AsyncOperation();
        // Sends the native request for the current place with an empty argument.
        Api.GetInstance().CallAPI("unityGetMyPlace", string.Empty);
        UnityEvents.GetInstance().PersonObject.SetActive(true);
    }

    /// <summary>
    /// Set by OnLoadFloor when a target name is given, and consumed by Update once that object
    /// exists in the loaded scene.
    /// </summary>
    private bool isBlueToothNavi = false;
    private string blueToothStr = string.Empty;

    /// <summary>
    /// 让本类保持活动状态 
    /// 死循环检测是否需要开启导航
    /// </summary>
    void Update()
    {
        // isInited starts false and OnLoadFloor clears it on every floor change, so logos are
        // built once for each finished load, including the first scene.
        if (!Application.isLoadingLevel && !isInited)
        {
            InitLogos();
            isInited = true;
        }
        // Retries every frame until GameObject.Find locates the target in the new scene. The flag
        // is cleared only on success, so a name that never appears keeps being searched.
        if (!Application.isLoadingLevel && isBlueToothNavi && !string.IsNullOrEmpty(blueToothStr))
        {
            var target = GameObject.Find(blueToothStr);
            if (null != target)
            {
                isBlueToothNavi = false;
                PersonControl.GetInstance().SetPersonPositon(target.transform.position, CurrentFloor);
            }
        }
        // Navigation is deferred until loading ends so that NavigationControl runs against the new
        // floor's objects; isNav is a one-shot flag set by OnLoadFloor.
        if (isNav && !Application.isLoadingLevel)
        {
            Debug.LogError("StartPersonNavgation");
            NavigationControl.GetInstance().StartPersonNavgation(navString);
            isNav = false;
        }
    }

    /// <summary>
    /// 让对象实例 成为常驻函数
    /// </summary>
    void DontdestroyComponent()
    {
        gameObject.SetActive(false);
        DontDestroyOnLoad(MainCamera);
        DontDestroyOnLoad(Light);
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(ChangeFloorButton);
        DontDestroyOnLoad(PersonObject);
        DontDestroyOnLoad(ChangeFloorButton);
        DontDestroyOnLoad(cameraRange);
        DontDestroyOnLoad(cube);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 加载楼层方法，Native交互
    /// </summary>
    /// <param name="floor">层数号</param>
    private string floorid = string.Empty;
    /// <summary>
    /// Does nothing while a level is still loading. A default personPlace (Vector3.zero) means
    /// "don't move the person", and isTarget sends placement through the target name instead.
    /// </summary>
    public void OnLoadFloor(int floor, Vector3 personPlace, string target = "", bool isTarget = false)
    {
        if (!IsApplicationLoadingEnd())
        {
            return;
        }

        // Hidden during the switch; PersonObject's visibility is decided again below from the
        // floor comparison.
        PersonControl.GetInstance().gameObject.SetActive(false);
        // Asking for the current floor skips the scene load and keeps the old floorid, but still
        // updates person visibility, position and the navigation flags.
        if (CurrentFloor != floor)
        {
            isInited = false;
            CurrentFloor = floor;
            // The floor number is used directly as the build scene index, so the scene order in
            // the build settings must match the floor numbers.
            Application.LoadLevel(floor);
            // Only floors 1 to 10 have a label; any other number leaves the button text unchanged.
            switch (floor)
            {
                case 1:
                    floorBtnText.text = "一楼";
                    break;
                case 2:
                    floorBtnText.text = "二楼";
                    break;
                case 3:
                    floorBtnText.text = "三楼";
                    break;
                case 4:
                    floorBtnText.text = "四楼";
                    break;
                case 5:
                    floorBtnText.text = "五楼";
                    break;
                case 6:
                    floorBtnText.text = "六楼";
                    break;
                case 7:
                    floorBtnText.text = "七楼";
                    break;
                case 8:
                    floorBtnText.text = "八楼";
                    break;
                case 9:
                    floorBtnText.text = "九楼";
                    break;
                case 10:
                    floorBtnText.text = "十楼";
                    break;
                default:
                    break;
            }
            // Builds the floor list sent by InitLogos: floor 3 gives "3,10", and floor 8 gives
            // only "15".
            if (floor > 7)
            {
                floorid = (floor + 7).ToString();
            }
            else
            {
                floorid = floor + "," + (floor + 7);
            }
        }

        // The person is shown only when the viewed floor is the floor PersonControl reports the
        // person to be on.
        if (CurrentFloor == PersonControl.GetInstance().PersonFloor)
        {
            UnityEvents.GetInstance().PersonObject.SetActive(true);
        }
        else
        {
            UnityEvents.GetInstance().PersonObject.SetActive(false);
        }

        // Because Vector3.zero means "no position", a real position at the world origin cannot be
        // set through this parameter.
        if (personPlace != default(Vector3) && !isTarget)
        {
            PersonControl.GetInstance().SetPersonPositon(personPlace, floor);
        }

        // The target object exists only after the new scene loads, so placement is left to
        // Update's polling.
        if (isTarget)
        {
            isBlueToothNavi = true;
            blueToothStr = target;
        }

        Debug.Log("isNavgating    :" + isNavgating);
        Debug.Log("isLoadingLevel    :" + Application.isLoadingLevel);

        // Navigation resumes after the load only if it was already active.
        if (isNavgating)
        {
            isNav = true;
        }
    }

    /// <summary>
    /// 检测楼层是否加载完成
    /// </summary>
    /// <returns></returns>
    public bool IsApplicationLoadingEnd()
    {

        // Simply the inverse of Application.isLoadingLevel, which gates both OnLoadFloor and
        // Update.
        if (Application.isLoadingLevel)
        {
            return false;
        }
        else
        {
            return true;
        }

    }

    /// <summary>
    /// While isNavgating stays true, this redraws the route every 10 seconds; it exits at the first
    /// check after the flag turns false.
    /// </summary>
    private IEnumerator DrawNav()
    {
        while (isNavgating)
        {
            NavigationControl.GetInstance().StartPersonNavgation(navString);
            yield return new WaitForSeconds(10f);
        }
    }

    /// <summary>
    /// 初始化所有商铺Logo
    /// </summary>
    public void InitLogos()
    {
        // floorid comes from the last floor change and stays empty until OnLoadFloor has changed
        // floors once.
        CreateNavLogo();
        Api.GetInstance().CallAPI("unityGetMapFloor", floorid);
    }

    /// <summary>
    /// 标记点（洗手间，两部扶梯，步行梯，咨询肯）
    /// </summary>
    public void CreateNavLogo()
    {
        try
        {
            // If no NavFlags object exists, .transform throws, and the catch below ends the method
            // silently. A null error inside the loop also stops it, leaving any logos already
            // created.
            Transform NavFlagslogo = GameObject.Find("NavFlags").transform;
            foreach (Transform logos in NavFlagslogo)
            {

                // Each child of NavFlags gets its own copy of the Logo prefab. The "(Clone)"
                // suffix is stripped so that the copy keeps the prefab's plain name.
                Transform Logo = (Instantiate(Resources.Load("Logo")) as GameObject).transform;
                Logo.name = Logo.name.Replace("(Clone)", string.Empty);
                // The child's name picks the icon texture; any other name keeps the prefab's own
                // texture.
                switch (logos.name)
                {
                    case "checkstand":
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("CheckStand") as Texture;
                        break;
                    case "escalator":
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("Escalator") as Texture;
                        break;
                    case "Lift":
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("Lift") as Texture;
                        break;
                    case "service":
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("InformationDesk") as Texture;
                        break;
                    case "washroom":
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("Toilet") as Texture;
                        break;
                    default:
                        break;
                }
                // After parenting, a local position of zero puts the logo on the flag's origin,
                // and it is then raised 3 world units. The 0.3 scale is relative to the parent's
                // scale.
                Logo.parent = logos;
                Logo.localPosition = Vector3.zero;
                Logo.position += (Vector3.up * 3f);
                Logo.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                Logo.gameObject.AddComponent<LogoControl>();
            }
        }
        catch (System.NullReferenceException)
        { }
    }


  
    /// <summary>
    /// 创建商铺Logo
    /// </summary>
    public IEnumerator CreateShopLogo()
    {

        // A null shopList (before ReadJson) creates nothing.
        if (null != shopList)
        {
            foreach (var shop in shopList)
            {
                Transform LogoParent = null;
                // Tagged objects are fetched again for each shop, and the first one whose name
                // equals the shop's U3dNames becomes the parent.
                GameObject[] LogoParents = GameObject.FindGameObjectsWithTag("Shop");
                foreach (var go in LogoParents)
                {
                    if (go.name == shop.Locations.U3dNames)
                    {
                        LogoParent = go.transform;
                        break;
                    }
                }
                if (null != LogoParent)
                {
                    Transform Logo = (Instantiate(Resources.Load("Logo")) as GameObject).transform;
                    Logo.parent = LogoParent;
                    Logo.name = shop.ShortName;
                    Logo.localPosition = Vector3.zero;
                    Logo.position += (Vector3.up * 3f);
                    Logo.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                    Logo.gameObject.AddComponent<LogoControl>();
                    string Url = "file://" + CacheLocalPath + shop.U3dLogo.Replace("/", "\\");
                    string indexStr = Path.GetFileName(Path.GetDirectoryName(Url));
                    Url = Url.Replace("\\logo\\" + indexStr, "\\logo\\9");
                    WWW www = new WWW(Url);
                    // Waiting here makes logos load one shop after another; the next shop is not
                    // handled until this file request finishes.
                    yield return www;
                    // The null checks use Unity's equality, so a logo destroyed during the wait
                    // (for example by a scene change) is skipped. On a load error, the built-in
                    // "Shop" texture is used.
                    if (null != Logo && www.error != null)
                    {
                        //商铺logo独立出来加载，本地文件夹没有采用默认
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("Shop") as Texture;
                    }
                    else if (null != Logo && Logo.gameObject.GetComponent<MeshRenderer>() == null)
                    {
                        // Adds a MeshRenderer when the prefab copy has none, so the downloaded
                        // texture has a material to go on.
                        Logo.gameObject.AddComponent<MeshRenderer>();
                        Logo.gameObject.GetComponent<MeshRenderer>().material.mainTexture = www.texture;
                    }
                    else if (null != Logo)
                    {
                        Logo.gameObject.GetComponent<MeshRenderer>().material.mainTexture = www.texture;
                    }
                    www.Dispose();

                }
                else
                {
                    Debug.Log("Can't Find Object on CreateShopLogo()");
                }
            }
        }
    }

    /// <summary>
    /// Builds the logo for one shop ID. int.Parse throws on a non-numeric id, and a null shopList
    /// throws when the loop starts.
    /// </summary>
    public IEnumerator CreateShopLogo(string shopid)
    {
        foreach (var shop in shopList)
        {
            if (shop.ID == int.Parse(shopid))
            {
                Transform LogoParent = null;
                GameObject[] LogoParents = GameObject.FindGameObjectsWithTag("Shop");
                foreach (var go in LogoParents)
                {
                    // There is no break here, so if several tagged objects share the name, the
                    // last one found becomes the parent.
                    if (go.name == shop.Locations.U3dNames)
                    {
                        LogoParent = go.transform;
                    }
                }
                if (null != LogoParent)
                {
                    Transform Logo = (Instantiate(Resources.Load("Logo")) as GameObject).transform;
                    Logo.parent = LogoParent;
                    Logo.name = shop.ShortName;
                    Logo.localPosition = Vector3.zero;
                    Logo.position += (Vector3.up * 3f);
                    Logo.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                    Logo.gameObject.AddComponent<LogoControl>();
                    // Only the file name is kept, so this overload reads the logo directly under
                    // CacheLocalPath instead of under its logo folder.
                    string[] picFileName = shop.U3dLogo.Split('/');
                    string Url = "file://" + CacheLocalPath + picFileName[picFileName.Length - 1];
                    WWW www = new WWW(Url);
                    yield return www;
                    if (null != Logo && www.error != null)
                    {
                        //商铺logo独立出来加载，本地文件夹没有采用默认
                        Logo.GetComponent<Renderer>().material.mainTexture = Resources.Load("Shop") as Texture;
                    }
                    else if (null != Logo && Logo.gameObject.GetComponent<MeshRenderer>() == null)
                    {
                        Logo.gameObject.AddComponent<MeshRenderer>();
                        Logo.gameObject.GetComponent<MeshRenderer>().material.mainTexture = www.texture;
                    }
                    else if (null != Logo)
                    {
                        Logo.gameObject.GetComponent<MeshRenderer>().material.mainTexture = www.texture;
                    }
                    www.Dispose();

                    // Stops after the first shop that got a logo. The error below is logged only
                    // when a matching shop has no tagged object, and the loop then goes on to the
                    // remaining shops.
                    break;
                }
                Debug.LogError("Can't Find Object on CreateShopLogo()");
            }
        }
    }


    private static Dictionary<string, int> bb;
    /// <summary>
    /// 智能解析商铺详细信息
    /// </summary>
    /// <param name="json">json字符</param>
    public void ReadJson(string json)
    {
        // The old list is replaced before parsing, so JSON that cannot be decoded leaves an empty
        // list rather than the previous shops.
        shopList = new List<ShopData>();
        var list = JSON.JsonDecode(json) as Hashtable;
        if (null == list)
            return;
        // Expects an object with a "Shops" array. A missing key or a value that cannot be parsed
        // throws out of the loop, leaving only the shops added so far.
        ArrayList shops = list["Shops"] as ArrayList;
        for (int i = 0; i < shops.Count; i++)
        {
            ShopData shopData = new ShopData();
            Hashtable shop = (shops[i] as Hashtable);
            shopData.ID = int.Parse(shop["ID"].ToString());
            shopData.ShopType = int.Parse(shop["ShopType"].ToString());
            shopData.Name = shop["Name"].ToString();
            shopData.ShortName = shop["ShortName"].ToString();
            shopData.U3dLogo = shop["U3dLogo"].ToString();
            shopData.HasOffers = bool.Parse(shop["HasOffers"].ToString());
            shopData.InEvents = bool.Parse(shop["InEvents"].ToString());
            shopData.PicUrlBase = shop["PicUrlBase"].ToString();
            // Only the first entry of each shop's Locations array is used.
            Hashtable postion = ((ArrayList)shop["Locations"])[0] as Hashtable;
            Postion postions = new Postion();
            postions.MobileNavigation = bool.Parse(postion["MobileNavigation"].ToString());
            postions.LocationX = double.Parse(postion["LocationX"].ToString());
            postions.LocationY = double.Parse(postion["LocationY"].ToString());
            postions.LocationZ = double.Parse(postion["LocationZ"].ToString());
            postions.Address = postion["Address"].ToString();
            // These two shop IDs are skipped and never added to the list.
            if (shopData.ID == 1043 || shopData.ID == 1052)
            {
                continue;
            }
            // Only the first U3dNames entry is kept; it must equal a scene object's name for logo
            // placement and for ShowShopDetail to find the shop.
            postions.U3dNames = ((ArrayList)postion["U3dNames"])[0].ToString();
            shopData.Locations = postions;
            shopList.Add(shopData);
        }

    }

    /// <summary>
    /// 显示商铺详细
    /// </summary>
    /// <param name="shopName">商铺名称</param>
    public void ShowShopDetail(string shopName)
    {
        //商铺详细文本
        ShopDetailText.text = "欢迎光临本店铺";
        //显示详细窗口
        DetailWindow.gameObject.SetActive(true);
        // The window and its default text appear even when no shop matches. For the first shop
        // whose U3dNames equals shopName, details are requested from the native side and its logo
        // is loaded.
        if (null != shopList)
        {
            for (int i = 0; i < shopList.Count; i++)
            {
                if (shopList[i].Locations.U3dNames == shopName)
                {
                    Api.GetInstance().CallAPI("unityGetShopInfo", shopList[i].ID.ToString());
                    StartCoroutine(ReadLogo(shopList[i].U3dLogo));
                    break;
                }
            }
        }
    }

    private IEnumerator ReadLogo(string u3dLogoPath)
    {
        string[] picFileName = u3dLogoPath.Split('/');
        string Url = "file://" + CacheLocalPath + picFileName[picFileName.Length - 1];
        WWW www = new WWW(Url);
        yield return www;
        Debug.Log(Url);
        LogoPic.mainTexture = www.texture;
        www.Dispose();
    }

    /// <summary>
    /// 关闭商铺详细窗口
    /// </summary>
    public void CloseShopDetail()
    {
        // Only hides the window; the text and logo stay as they were until the next
        // ShowShopDetail.
        DetailWindow.gameObject.SetActive(false);
    }


    public TextAsset F1;
    public TextAsset F2;
    public TextAsset F3;
    public TextAsset F4;
    public TextAsset F5;
    public TextAsset F6;
    public TextAsset F7;
    public TextAsset F8;
    public TextAsset F9;
    public TextAsset F10;
}
