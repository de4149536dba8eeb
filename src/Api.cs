/*
 * Connects the Unity scene to the native app around it. Outgoing calls go through the extern
 * functions and through CallAPI, which invokes static methods of an Android Java class. Each
 * public terminal method takes one string, decodes it into a position, floor number or node name,
 * and forwards the result to the UnityEvents and PersonControl singletons. Api itself is reached
 * through GetInstance, and Start keeps its GameObject alive across scene loads.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections;

public class Api : MonoBehaviour
{
	/// <summary>
	/// Each "__Internal" import binds to a function linked into the player build itself rather than
	/// to a separate library.
	/// </summary>
	[DllImport("__Internal")]
	public static extern void unityGetMyPlace();
	[DllImport("__Internal")]
	public static extern void unityGetShopInfo(string shopid);
	[DllImport("__Internal")]
	public static extern void unityGetMapFloor(string floorId);
	[DllImport("__Internal")]
	public static extern void unityShopUrl(string shopid);
	[DllImport("__Internal")]
	public static extern void unityRefreshLogo();
	[DllImport("__Internal")]
	public static extern void MobileGetPersonCurrentPosition(string position);


    private static Api instance;
	
	/// <summary>
	/// Looks the component up only on the first call and caches it; if no active Api exists it logs
	/// an error and returns null, so callers must be ready for null.
	/// </summary>
	public static Api GetInstance()
	{
		if(null == instance)
		{
		    instance = (Api)FindObjectOfType(typeof(Api));
		    if (null == instance)
		        Debug.LogError("There needs to be one active MyClass script on a GameObject in your scene.");
		}
		return instance;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Keeps this object, and with it the cached instance, from being destroyed when a new
		// scene loads.
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public delegate void XMALMethodDelegate(string MethodName, string JsonParam);
	public XMALMethodDelegate XMALMethodEvent=null;
	
//***************************客户端API*************************************************

    public void CallAPI(string MethodName, string JsonParam="")
    {
        Debug.LogError("CallAPI Android  MethodName = "
                        + MethodName);

        // The using block disposes the Java class handle once the call returns.
        using (AndroidJavaClass jc =
               new AndroidJavaClass("net.taldavo.smartmallmobile.ui.unity.UnityInterface"))
        {
            Debug.Log("Method:" + MethodName + "||||JsonParam:" + JsonParam);
            // An empty or null JsonParam selects the no-argument Java call; anything else is
            // passed as the single argument.
            if (string.IsNullOrEmpty(JsonParam))
            {
                jc.CallStatic(MethodName);
            }
            else
            {
                jc.CallStatic(MethodName, JsonParam);
            }
        }
    }
    
//***************************接口定义 API*************************************************


	/// <summary>
	/// 设置本地缓存路径 android接口
	/// </summary>
	/// <param name="cachePath"></param>
	public void terminalSetCacheLocalPath(string cachePath){
		UnityEvents.GetInstance().CacheLocalPath=cachePath;
	}
	
	
	/// <summary>
	/// 实现店铺详情功能
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalSetShopInfo(string Parameter){
		if(string.IsNullOrEmpty(Parameter)){
			// An empty parameter falls back to a fixed welcome text instead of blanking the label.
			UnityEvents.GetInstance().ShopDetailText.text = "欢迎光临本店铺";
		}
		else{
			UnityEvents.GetInstance().ShopDetailText.text = Parameter;
		}
	}
	
	/// <summary>
	/// 刷新本人位置，android接口
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalSetMyPlace(string Parameter){
		Debug.Log(Parameter);
		// Parameter must be a JSON object with x, y, z and floor entries; a missing entry or a
		// value that does not parse as a number throws.
		Hashtable node_hs =  JSON.JsonDecode(Parameter) as Hashtable;
		string x=node_hs["x"].ToString();
		string y=node_hs["y"].ToString();
		string z=node_hs["z"].ToString();
		string floor=node_hs["floor"].ToString();
		
		Vector3 targetVec = new Vector3 ( float.Parse(x), float.Parse (y), float.Parse(z) );
		Debug.Log("TargetVec:   "+targetVec);
		
		int targetFloor = int.Parse ( floor);
		// Floor numbers above 7 are folded down by 7, so 9 becomes 2 and 8 becomes 1, while 7 and
		// below pass through unchanged.
		if(targetFloor>7){
			targetFloor-=7;
		}
		
		UnityEvents.GetInstance().OnLoadFloor(targetFloor, targetVec,string.Empty,false);
		
	}

	/// <summary>
	/// 刷新本人位置 android接口
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalUpdateMyPlace(string Parameter){
		Debug.Log(Parameter);
		Hashtable node_hs =  JSON.JsonDecode(Parameter) as Hashtable;
		string x=node_hs["x"].ToString();
		string y=node_hs["y"].ToString();
		string z=node_hs["z"].ToString();
		string floor=node_hs["floor"].ToString();
		
		Vector3 targetVec = new Vector3 ( float.Parse(x), float.Parse (y), float.Parse(z) );
		Debug.Log("TargetVec:   "+targetVec);
		
		int targetFloor = int.Parse ( floor);
		if(targetFloor>7){
			targetFloor-=7;
		}
		
		// Unlike terminalSetMyPlace, no floor is loaded here; only the person's position changes.
		PersonControl.GetInstance().UpdatePersonPositon(targetVec);
		
	}
	
	/// <summary>
	/// refresh MyPlace By NodeId(aka:Name) in FloorMap
	/// </summary>
	/// <param name="Parameter">NodeId</param>
	public void terminalSetMyPlaceNew(string Parameter){
		if(string.IsNullOrEmpty(Parameter)){
			return;
		}
		// The floor is the node name's first character, so "3B07" loads floor 3; a leading
		// non-digit makes int.Parse throw.
		string floor = Parameter.Substring(0,1);
		int targetFloor = int.Parse ( floor);
		if(targetFloor>7){
			targetFloor-=7;
		}
		UnityEvents.GetInstance().OnLoadFloor(targetFloor, default(Vector3),Parameter,true);
	}
	
	/// <summary>
	/// UpdateMyPlace By NodeId(aka:Name) in FloorMap,Note:Same Floor
	/// </summary>
	/// <param name="Parameter">NodeId</param>
	public void terminalUpdateMyPlaceNew(string Parameter){
		// The node is found by GameObject name in the loaded scene, so it must be on the current
		// floor; an unknown name is ignored.
		GameObject personNode = GameObject.Find(Parameter);
		if(null!=personNode){
			PersonControl.GetInstance().UpdatePersonPositon(personNode.transform.position);
		}
	}
	
	/// <summary>
	///  获取本人当前的位置 android接口
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalGetPersonCurrentPosition(string Parameter){
		Vector3 pos = PersonControl.GetInstance().GetPersonPosition();
		// The reply has the form floor|x|y|z, for example "2|1.5|0|3.25".
		string address=PersonControl.GetInstance().PersonFloor.ToString()+"|"+pos.x+"|"+pos.y+"|"+pos.z;
		Debug.LogError("terminalGetPersonCurrentPosition");
		Debug.LogError("CallAPI Android  MethodName = MobileGetPersonCurrentPosition");
	    using (AndroidJavaClass jc =
	           new AndroidJavaClass("net.taldavo.smartmallmobile.ui.unity.UnityInterface"))
	    {
	        Debug.Log("Method:MobileGetPersonCurrentPosition||||");
	        jc.CallStatic("MobileGetPersonCurrentPosition",address);
	    }	
	}
	/// <summary>
	/// 传入地图楼层信息 android接口
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalSetMapFloor(string Parameter){
		// After the floor data is read, the no-argument unityRefreshLogo method is called through
		// CallAPI.
		UnityEvents.GetInstance().ReadJson(Parameter);
		//实现logo合成处理
		CallAPI("unityRefreshLogo");
	}

	
	/// <summary>
	/// 生成店铺logo
	/// </summary>
	/// <param name="shopid"></param>
	public void terminalRefreshLogo(string shopid){	
		// CreateShopLogo is a coroutine, so it is started on this component and runs over later
		// frames.
		StartCoroutine(UnityEvents.GetInstance().CreateShopLogo(shopid));
	}
	
	/// <summary>
	/// 切换楼层
	/// </summary>
	/// <param name="Parameter"></param>
	public void terminalShowFloor(string Parameter){
		// Floors above 7 are not folded down here, and a non-numeric Parameter throws.
		int floor=int.Parse(Parameter);
		UnityEvents.GetInstance().OnLoadFloor(floor,new Vector3(),string.Empty,false);
	}
	
	/// <summary>
	/// 开始导航
	/// </summary>
	public IEnumerator terminalDoNavigation(string u3dName){
		// Polls once per frame until loading has finished, then sets the navigation target,
		// reloads the person's current floor and closes the shop detail.
		do{
			if(UnityEvents.GetInstance().IsApplicationLoadingEnd()){
				UnityEvents.GetInstance().isNavgating = true;
				UnityEvents.GetInstance().navString=u3dName;
				UnityEvents.GetInstance().OnLoadFloor(PersonControl.GetInstance().PersonFloor,default(Vector3) ,string.Empty,false);
				UnityEvents.GetInstance().CloseShopDetail();
				yield break;
			}
			// The message runs as a coroutine, so it waits a frame for the load to end.
			yield return null;
		}while(true);
	}
}
