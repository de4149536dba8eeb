/*
 * Draws an on-screen walking route for a person figure across two buildings joined by lifts.
 * StartPersonNavgation turns a target object's name into a building and floor, has CreateNavList
 * fill floorDic with the route's steps, then picks the step whose floor matches the floor
 * UnityEvents currently shows and builds a NavMesh path for that leg only: to a lift, between
 * lifts, or to the target. DrawNavLine turns the path corners into a spline object with arrows
 * moving along it, and StopPersonNavgation removes it; each new route stops the old one first.
 * PersonControl keeps the figure's floor and drives its NavMeshAgent toward a point set from
 * outside.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NavigationControl : MonoBehaviour
{
    private static NavigationControl instance;
    public GameObject NavigationCurve;
    public GameObject NavigationCurveSon;
    public GameObject NavgationButton;
    public AsyncOperation asyncLoadingFloor;

    /// <summary>
    /// Lift point raised 2 units, kept between calls; a later call reads it to start the next leg
    /// from the lift nearest the one used before (step 1 with more than two steps, step 2 with more
    /// than one).
    /// </summary>
    public Vector3 tempLiftPosition;

    /// <summary>
    /// Route steps for the current trip: key 0 is a floor change, 1 a building change, 2 the final
    /// leg to the target, 3 a lift-to-lift leg; each value is the floor on which that step happens.
    /// </summary>
    private Dictionary<int, int> floorDic = new Dictionary<int, int>();

    /// <summary>
    /// Lazy lookup: the first call searches the scene with FindObjectOfType and caches the result;
    /// if none is found it logs an error and returns null, so callers then fail on use.
    /// </summary>
    public static NavigationControl GetInstance()
    {
       if (null == instance)
       {
			instance = (NavigationControl)FindObjectOfType(typeof(NavigationControl));
           if (null == instance)
           {
               Debug.LogError("There needs to be one active NavigationControl script on a GameObject in your scene.");
           }
       }
       return instance;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 开始导航
    /// </summary>
    public void StartPersonNavgation(string U3dName)
    {
        // Clears the previous line, floorDic and the floor button before the new route is built.
        StopPersonNavgation();

        UnityEvents.GetInstance().isNavgating = true;

        // The name's text before the first underscore is the floor number; int.Parse throws if it
        // is not an integer.
        string[] temps = U3dName.Split('_');
        Debug.Log(temps[0]);
        int targetFloorNo = int.Parse(temps[0]);
        int targetBuildNo = 1;
        // Floors above 7 belong to building 0 and are renumbered from 1: a name starting "10_"
        // gives floor 3 of building 0, while "4_" stays floor 4 of building 1.
        if (targetFloorNo > 7)
        {
            targetFloorNo = targetFloorNo - 7;
            targetBuildNo = 0;
        }

        NavgationNote nn1 = new NavgationNote();
        // The figure's building comes from its position and floor through GetNote, its floor from
        // PersonControl.
        nn1.BuildNumber = GetNote(PersonControl.GetInstance().GetPersonPosition(),PersonControl.GetInstance().PersonFloor);
        nn1.FloorNumeber = PersonControl.GetInstance().PersonFloor;

        NavgationNote nn2 = new NavgationNote();
        nn2.BuildNumber = targetBuildNo;
        nn2.FloorNumeber = targetFloorNo;

        NavMeshPath path = null;

        // Worked case: from building 1 floor 4 to "10_x" gives floors 4 and 3 in different
        // buildings, so floorDic becomes {1:4, 2:3}.
        CreateNavList(nn1, nn2);

        int currentKey = UnityEvents.GetInstance().CurrentFloor;
        int currentFloor = PersonControl.GetInstance().PersonFloor;

        // Only the first step whose floor equals the shown floor is used; when two steps share a
        // floor, as keys 0 and 2 on a same-floor trip between buildings, the other is skipped. If
        // none matches, path stays null and DrawNavLine draws nothing.
        foreach (KeyValuePair<int, int> kv in floorDic)
        {
            if (kv.Value == currentKey)
            {
                switch (kv.Key)
                {
                    case 0:
                        Debug.Log("changeFloor");
                        // GetLiftPosition with -1 applies no building filter, so the leg ends at
                        // whichever lift is nearest the figure.
                        path = GetNavData(PersonControl.GetInstance().GetPersonPosition(), GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), -1));
                        UnityEvents.GetInstance().ChangeFloorButton.SetActive(true);
                        SetFloorButton(0);
                        UnityEvents.GetInstance().ChangeFloorButton.transform.position = GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), -1) + new Vector3(0, 2, 0);
                        tempLiftPosition = GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), -1) + new Vector3(0, 2, 0);
                        break;
                    case 1:
                        Debug.Log("changeBuild");
                        // With more than two steps this leg follows an earlier one, so it starts
                        // at the lift nearest the remembered lift point instead of at the figure.
                        if (floorDic.Count > 2)
                        {
                            path = GetNavData(GetLiftPosition(tempLiftPosition, -1), GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), -1));
                        }
                        else
                        {
                            // For the worked case above (key 1, two steps) this leads from the
                            // figure to the nearest lift allowed for building 1, and
                            // SetFloorButton(1) then shows "3".
                            path = GetNavData(PersonControl.GetInstance().GetPersonPosition(), GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), nn1.BuildNumber));
                        }
                        UnityEvents.GetInstance().ChangeFloorButton.SetActive(true);
                        SetFloorButton(1);
                        UnityEvents.GetInstance().ChangeFloorButton.transform.position = GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), nn1.BuildNumber) + new Vector3(0, 2, 0);
                        tempLiftPosition = GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), nn1.BuildNumber) + new Vector3(0, 2, 0);
                        break;
                    case 2:
                        // GameObject.Find looks up the target by its full name; TargetGo is then
                        // used without a null check.
                        GameObject TargetGo = GameObject.Find(U3dName);

                        
                        // More than one step means the figure arrived by lift, so the last leg
                        // starts at the lift nearest the remembered point; a single step walks
                        // straight from the figure.
                        if (floorDic.Count > 1)
                        {
                            Vector3 liftPos = GetLiftPosition(tempLiftPosition, -1);
                            Debug.Log("cacacaca"+liftPos);
                            path = GetNavData(liftPos, TargetGo.transform.position);
                        }
                        else
                        {
                            Debug.Log(PersonControl.GetInstance().GetPersonPosition());
                            Debug.Log(TargetGo.transform.position);
                            path = GetNavData(PersonControl.GetInstance().GetPersonPosition(), TargetGo.transform.position);
                        }

                        UnityEvents.GetInstance().ChangeFloorButton.SetActive(false);
                        break;
                    case 3:
                        Debug.Log("superNav");
                        // Leg between the lift nearest the figure, in any building, and the
                        // nearest lift passing the building filter for the figure's building.
                        path = GetNavData(GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), -1), GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), nn1.BuildNumber));
                        tempLiftPosition = GetLiftPosition(PersonControl.GetInstance().GetPersonPosition(), nn1.BuildNumber) + new Vector3(0, 2, 0);
                        UnityEvents.GetInstance().ChangeFloorButton.SetActive(true);
                        UnityEvents.GetInstance().ChangeFloorButton.transform.position = tempLiftPosition;
                        SetFloorButton(1);
                        break;
                    default:
                        break;
                }

                break;
            }
        }

        DrawNavLine(path);
        
    }

    /// <summary>
    /// Writes the floor of the next step onto the floor button: from a floor change (0) it prefers
    /// step 3, then 1, then 2; from a building change (1) it shows step 2's floor in both branches.
    /// Any other key leaves the text as it was.
    /// </summary>
    private void SetFloorButton(int currentkey)
    {
        if (currentkey == 0)
        {
            if (floorDic.ContainsKey(3))
            {
                UnityEvents.GetInstance().floorText.text = floorDic[3].ToString();
            }
            else if (floorDic.ContainsKey(1))
            {
                UnityEvents.GetInstance().floorText.text = floorDic[1].ToString();
            }
            else if (floorDic.ContainsKey(2))
            {
                UnityEvents.GetInstance().floorText.text = floorDic[2].ToString();
            }
        }
        else if (currentkey == 1)
        {
            if (floorDic.ContainsKey(3))
            {
                UnityEvents.GetInstance().floorText.text = floorDic[2].ToString();
            }
            else if (floorDic.ContainsKey(2))
            {
                UnityEvents.GetInstance().floorText.text = floorDic[2].ToString();
            }
        }
    }

    //找到最近的电梯
    private Vector3 GetLiftPosition(Vector3 personPos, int currentbuild)
    {
        // The start value only has to exceed any real distance; if every lift is skipped index
        // stays 0 and the first lift found is returned.
        float length = 100000;
        int index = 0;
        GameObject[] liftItem = GameObject.FindGameObjectsWithTag("Lift");
        for (int i = 0; i < liftItem.Length; i++)
        {
            // Building 0 keeps lifts with z at or above 0 and building 1 keeps lifts with z at or
            // above... no: building 1 keeps lifts with z at or below 0; any other value, such as
            // -1, keeps all lifts.
            if (currentbuild == 0)
            {
                if (liftItem[i].transform.position.z < 0)
                {
                    Debug.Log("sameBuild");
                    continue;
                }

            }
            else if (currentbuild == 1)
            {
                if (liftItem[i].transform.position.z > 0)
                {
                    Debug.Log("sameBuild");
                    continue;
                }
            }
                

            float dis = Vector3.Distance(personPos, liftItem[i].transform.position);
                
            if (dis < length)
            {
                length = dis;
                index = i;
            }
        }

        return liftItem[index].transform.position;
    }

    /// <summary>
    /// 跳转至大厦
    /// </summary>
    /// <param name="targetPos"></param>
    public void NavToBuild(Vector3 targetPos)
    {
        // Draws a straight path to the given point with no floor or lift steps and does not touch
        // floorDic beyond the clear in StopPersonNavgation.
        StopPersonNavgation();
        NavMeshPath path = GetNavData(PersonControl.GetInstance().GetPersonPosition(), targetPos);
        DrawNavLine(path);
    }

    /// <summary>
    /// 设置NavgationNoteList
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    public void CreateNavList(NavgationNote from, NavgationNote to, bool isNonStop = true)
    {
        // floorDic is rebuilt on each call, so only the latest trip's steps are kept; isNonStop is
        // not read.
        floorDic.Clear();

        if (from.FloorNumeber == to.FloorNumeber)
        {
            // Same floor in different buildings is only handled on floor 2, as floor change, lift
            // leg on floor 3, and final leg; any other same-floor pair becomes a single final leg.
            if (from.FloorNumeber == 2 && from.BuildNumber != to.BuildNumber)
            {
                floorDic.Add(0, 2);
                floorDic.Add(3, 3);
                floorDic.Add(2, 2);
            }
            else
            {
                floorDic.Add(2, from.FloorNumeber);
            }
        }
        else if (from.BuildNumber != to.BuildNumber)
        {
            switch (from.FloorNumeber)
            {
                case 1:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);

                    break;
                case 2:
                    // Floor 7 inserted as a building-change step marks an extra lift stop before
                    // the final leg.
                    if (to.FloorNumeber > 7)
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(1, 7);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    else
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    break;
                case 3:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);
                    break;
                case 4:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);
                    break;
                case 5:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);
                    break;
                case 6:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);
                    break;
                case 7:
                    floorDic.Add(1, from.FloorNumeber);
                    floorDic.Add(2, to.FloorNumeber);
                    break;
                case 8:
                    if (to.FloorNumeber != 2)
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    else
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(1, 7);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    break;
                case 9:
                    if (to.FloorNumeber != 2)
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    else
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(1, 7);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    break;
                case 10:
                    if (to.FloorNumeber != 2)
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    else
                    {
                        floorDic.Add(0, from.FloorNumeber);
                        floorDic.Add(1, 7);
                        floorDic.Add(2, to.FloorNumeber);
                    }
                    break;
                // A start floor outside 1 to 10 with a building change adds no steps, so no path
                // is drawn.
                default:
                    break;
            }
        }
        else
        {
            // Same building, different floor: change floor, then walk to the target.
            floorDic.Add(0, from.FloorNumeber);
            floorDic.Add(2, to.FloorNumeber);
        }
    }
    
    /// <summary>
    /// 获取Navgation数据
    /// </summary>
    /// <param name="StartPosition"></param>
    /// <param name="EndPsition"></param>
    /// <returns></returns>
    public NavMeshPath GetNavData(Vector3 StartPosition, Vector3 EndPsition)
    {
        //获得最短路径  
        NavMeshPath pathA = new NavMeshPath();
        NavMeshHit nh;
        // Each end is snapped to the nearest NavMesh point within 10 units if one exists,
        // otherwise kept as given; area mask 1 limits sampling and the path to the first NavMesh
        // area.
        if (NavMesh.SamplePosition(StartPosition, out nh, 10.0f, 1))
        {
            StartPosition = nh.position;
        }
        if (NavMesh.SamplePosition(EndPsition, out nh, 10.0f, 1))
        {
            EndPsition = nh.position;
        }

        // The path is returned even when no route is found; its corners may then be empty or
        // partial, which DrawNavLine draws as is.
        NavMesh.CalculatePath(StartPosition, EndPsition, 1, pathA);

        return pathA;
    }

    /// <summary>
    /// 绘制导航线
    /// </summary>
    /// <param name="NavPath"></param>
    public void DrawNavLine(NavMeshPath NavPath)
    {
        // Null comes from StartPersonNavgation when no step matched the shown floor.
        if (null == NavPath)
            return;
        Transform NavigationLine = (Object.Instantiate(NavigationCurve.gameObject) as GameObject).transform;
        // A new material is created on each call and shared by the line and its arrows, until
        // StopPersonNavgation destroys it with the line.
        Material _material = new Material(Shader.Find("NavigationLine"));
        NavigationLine.GetComponent<Renderer>().material = _material;
        NavigationLine.GetComponent<Renderer>().material.color = new Color32(255, 0, 0, 255);

        for (int i = 0; i < NavPath.corners.Length; i++)
        {
            // One spline control point per corner, lifted 3 units; if the prefab is named
            // NavigationCurveSon the clones are renamed "1", "2", ... in corner order.
            Transform NavigationCurveSon = (Object.Instantiate(this.NavigationCurveSon.gameObject) as GameObject).transform;
            NavigationCurveSon.name = NavigationCurveSon.name.Replace("NavigationCurveSon(Clone)", (i + 1).ToString());
            NavigationCurveSon.parent = NavigationLine;
            NavigationCurveSon.position = NavPath.corners[i] + Vector3.up * 3;
        }
        int arrowCount = 0;

        float dis = PathDistance(NavPath.corners);

        // Short routes get 3 arrows; longer ones one per 12 units, truncated, so a 130-unit route
        // gets 10. A path with fewer than two corners measures 0 and also gets 3.
        if (dis < 50)
        {
            arrowCount = 3;
        }
        else
        {
            arrowCount = (int) (dis/12);
        }


        // The arrows start at the figure and loop along the line's Spline. They are made on the
        // line's Spline, so they stop coming once the line is removed.
        NavigationLine.GetComponent<Spline>().StartCoroutine(CreateNavArrow(NavigationLine, _material, arrowCount));

    }

    /// <summary>
    /// 创建指示箭头
    /// </summary>
    /// <returns></returns>
    private IEnumerator CreateNavArrow(Transform NavigationLine,Material Mat,int arrowCount)
    {
        for (int i = 0; i < arrowCount; i++)
        {
            // Arrows load from the Resources "Arrow" asset, start at the figure and are parented
            // to the line, so destroying the line removes them too.
            Transform NavigationArrow = (Object.Instantiate(Resources.Load("Arrow")) as GameObject).transform;
            NavigationArrow.position = PersonControl.GetInstance().GetPersonPosition();
            NavigationArrow.parent = NavigationLine;
            SplineAnimator NavigationArrowAnimator = NavigationArrow.gameObject.AddComponent<SplineAnimator>();
            NavigationArrowAnimator.transform.localScale = new Vector3(3, 3, 4);
            NavigationArrowAnimator.GetComponent<Renderer>().material = Mat;
            NavigationArrowAnimator.spline = NavigationLine.GetComponent<Spline>();
            NavigationArrowAnimator.GetComponent<Renderer>().material.color = new Color32(255, 0, 0, 255);
            // Each arrow loops along the spline at a fixed speed; with one new arrow every 1.5
            // seconds they end up spaced along the route.
            NavigationArrowAnimator.wrapMode = WrapMode.Loop;
            NavigationArrowAnimator.speed = 0.08f;

            yield return new WaitForSeconds(1.5f);
        }
    }

    /// <summary>
    /// 计算路径距离
    /// </summary>
    /// <param name="Parameter"></param>
    /// <returns></returns>
    private float PathDistance(Vector3[] Parameter)
    {
        float distance = 0f;
        // Sum of the straight segments between consecutive corners; zero or one corner gives 0.
        for(int i=0;i < Parameter.Length-1;i++)
        {
            distance += Vector3.Distance(Parameter[i],Parameter[i+1]);
        }
        return distance;
    }
  
  
    /// <summary>
    /// 获得楼的编号 1---写字楼  0---住宅楼
    /// </summary>
    /// <param name="vector"></param>
    /// <returns></returns>
    public int GetNote(Vector3 vector,int floor)
    {
        // Above floor 7 the building is always 0; otherwise it is 0 only when both x and z are
        // negative, so floor 3 at (-5, 0, -2) is building 0 and at (5, 0, -2) is building 1.
        int BuildNote = 0;
        if(floor>7)
        {
            BuildNote = 0;
        }
        else if(vector.x < 0 && vector.z < 0)
        {
            BuildNote = 0;
        }
        else
        {
            BuildNote = 1;
        }
        return BuildNote;
    }

    /// <summary>
    /// 结束人物导航
    /// </summary>
    public void StopPersonNavgation()
    {
        floorDic.Clear();

        // Only the first object tagged NavLine is removed; its material is destroyed before the
        // object itself.
        GameObject NavLine = GameObject.FindGameObjectWithTag("NavLine");
        if (null != NavLine)
        {
            DestroyImmediate(NavLine.GetComponent<Renderer>().material);
            DestroyImmediate(NavLine);
        }
        UnityEvents.GetInstance().ChangeFloorButton.SetActive(false);
    }
}

public class NavgationNote
{
    public int BuildNumber; //大楼号
    public int FloorNumeber; //层数

    public override string ToString()
    {
        // Formats as "building,floor", for example "1,4".
        return BuildNumber.ToString() + "," + FloorNumeber.ToString();
    }
}

public class PersonControl : MonoBehaviour
{
    private static PersonControl instance;

    /// <summary>
    /// Point the agent is steered to; it is kept at the figure's own position until
    /// UpdatePersonPositon moves it.
    /// </summary>
    public Vector3 PersonNavLocation;
    public int PersonFloor = 1;

    private NavMeshAgent m_agent;

    /// <summary>
    /// Same lazy lookup as NavigationControl; FindObjectOfType finds only active objects, so the
    /// first call has to come while the figure is active.
    /// </summary>
    public static PersonControl GetInstance()
    {
        if (null == instance)
        {
			instance = (PersonControl)FindObjectOfType(typeof(PersonControl));
            if (null == instance)
            {
                Debug.LogError("There needs to be one active MyClass script on a GameObject in your scene.");
            }
        }
        return instance;
    }

    // Use this for initialization
	void Start ()
    {
        m_agent = gameObject.GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update ()
    {
      
	}

    /// <summary>
    /// Re-sends the destination on each physics step, but not while a level is loading.
    /// </summary>
    void FixedUpdate()
    {
        if (!Application.isLoadingLevel)
        {
            m_agent.SetDestination(PersonNavLocation);
        }
    }

    /// <summary>
    /// 设置人物初始位置
    /// </summary>
    /// <param name="position"></param>
    /// <param name="floorID"></param>
    public void SetPersonPositon(Vector3 position,int floorID)
    {
        PersonFloor = floorID;
        // The target is set to the new position too, so the agent does not walk back to its old
        // target after the move.
        transform.position = position;
        PersonNavLocation = position;
        gameObject.SetActive(true);
    }

    public void UpdatePersonPositon(Vector3 position)
    {
        // Only moves the target; the figure walks there through its agent on later physics steps,
        // and PersonFloor is left unchanged.
        PersonNavLocation = position;
    }

    public Vector3 GetPersonPosition()
    {
        // Returns where the figure is now, not its walking target.
        return transform.position;
    }
}
