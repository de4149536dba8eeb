/*
 * Builds the whole test scene in code. Build resets Host, registers the texture and prefab
 * resources, registers floors 1 to 10 as level builders, and then makes level 0 at once.
 * BuildLevelZero creates the cameras, the NGUI panels and buttons, the person and the event
 * object, then wires every component field the scripts read, which is why the wiring comes after
 * all the objects exist. BuildFloor lays out one floor's shops, lifts, facility flags and text
 * layers under a fixed naming scheme. All object creation goes through the small helpers Make,
 * Collide, Button, Panel and Asset.
 */
using UnityEngine;

/// <summary>
/// Builds the scene that the scripts expect, as the engine's editor would have laid it out:
/// level 0 with the kept objects, the floors 1..10 as levels, and the prefabs and resources.
/// </summary>
public static class MallScene
{
    /// <summary>
    /// The function buttons are made in this order, top to bottom, at local y 0.75 - 0.15 × index:
    /// index 0 sits at 0.75 and index 9 at -0.6.
    /// </summary>
    public static readonly string[] FunctionButtons =
    {
        "CurrentPosButton", "RemoveLineButton", "RestCamera", "Toiite", "CheckStand",
        "Escalator", "Lift", "Service", "MyPlace", "Reset"
    };

    /// <summary>
    /// Serves both as the person's position and as its first navigation target, so the two agree at
    /// the start.
    /// </summary>
    public static readonly Vector3 PersonStart = new Vector3(10, 0, -10);

    public static void Build(int screenWidth = 720, int screenHeight = 1280)
    {
        Host.Reset(screenWidth, screenHeight);
        foreach (string texture in new[] { "CheckStand", "Escalator", "Lift", "InformationDesk", "Toilet", "Shop" })
        {
            Host.RegisterResource(texture, new Texture { name = texture, bytes = new byte[0] });
        }
        Host.RegisterResource("Logo", Asset("Logo", typeof(MeshRenderer)));
        Host.RegisterResource("Arrow", Asset("Arrow", typeof(MeshRenderer)));
        for (int floor = 1; floor <= 10; floor++)
        {
            // The copy is needed because a for loop variable is one variable shared by all the
            // lambdas; without it, every level builder would see 11 once the loop has ended.
            int level = floor;
            Host.RegisterLevel(level, () => BuildFloor(level));
        }
        // Level 0 is built straight away, whereas the floors are only handed over as builders for
        // Host to call.
        BuildLevelZero();
    }

    private static void BuildLevelZero()
    {
        Make("Api", null, Vector3.zero).AddComponent<Api>();
        GameObject cube = Make("CameraTarget", null, Vector3.zero);
        BoxCollider moveArea = Make("MoveArea", null, Vector3.zero).AddComponent<BoxCollider>();
        // The move area spans -200 to 200 in x and z and -100 to 300 in y.
        moveArea.center = new Vector3(0, 100, 0);
        moveArea.size = new Vector3(400, 400, 400);
        GameObject light = Make("Light", null, new Vector3(0, 100, 0));

        GameObject cameraObject = Make("MainCamera", null, new Vector3(0, 190, 0), "MainCamera");
        // Euler(90, 0, 0) turns the forward vector (0, 0, 1) into (0, -1, 0), so the main camera
        // looks straight down from 190 units up.
        cameraObject.transform.rotation = Quaternion.Euler(90, 0, 0);
        Camera mainCamera = cameraObject.AddComponent<Camera>();
        MainCameraControl cameraControl = cameraObject.AddComponent<MainCameraControl>();
        cameraControl.cameraObject = mainCamera;
        cameraControl.targetObject = cube;
        cameraControl.moveArea = moveArea;

        // The NGUI UI stands 2 units in front of the camera, in its view.
        Transform ui = Make("UI", cameraObject.transform, new Vector3(0, 0, 2)).transform;
        GameObject floorButton = Button("FloorButton", ui, new Vector3(-0.45f, 1f, 0), "Floor", ClikType.OpenMenuFloor);
        Button("FunctionButton", ui, new Vector3(0.45f, 1f, 0), "Buttons", ClikType.OpenMenuFun);
        Button("CloseButton", ui, new Vector3(0, 1f, 0), "Untagged", ClikType.CloseMenu);
        UILabel floorBtnText = Make("floorBtnText", floorButton.transform, new Vector3(0, -0.08f, 0)).AddComponent<UILabel>();

        // Panel leaves each of these objects inactive, so the floor, function, detail and loading
        // panels all start hidden.
        UIPanel floorPanel = Panel("FloorPanel", ui, new Vector3(-0.45f, 0, 0));
        for (int i = 1; i <= 10; i++)
        {
            // The floor entries run from y 0.75 for Floor1 down to -0.6 for Floor10; each gets a
            // click receiver with its default click type and no collider.
            Make("Floor" + i, floorPanel.transform, new Vector3(0, 0.75f - 0.15f * (i - 1), 0)).AddComponent<GUIClickEventReceiver>();
        }
        UIPanel functionPanel = Panel("FunctionPanel", ui, new Vector3(0.45f, 0, 0));
        for (int i = 0; i < FunctionButtons.Length; i++)
        {
            // Each function button gets a 0.1-unit collider and the Buttons tag, but no click
            // receiver.
            Collide(Make(FunctionButtons[i], functionPanel.transform, new Vector3(0, 0.75f - 0.15f * i, 0), "Buttons"), 0.1f);
        }
        UIPanel detailWindow = Panel("DetailWindow", ui, new Vector3(0, -0.8f, 0));
        UILabel shopDetailText = Make("ShopDetailText", detailWindow.transform, new Vector3(0, 0.1f, 0)).AddComponent<UILabel>();
        UITexture logoPic = Make("LogoPic", detailWindow.transform, new Vector3(-0.3f, 0.1f, 0)).AddComponent<UITexture>();
        Collide(Make("NavButton", detailWindow.transform, new Vector3(-0.2f, -0.15f, 0), "Detail"), 0.1f);
        Collide(Make("ShopButton", detailWindow.transform, new Vector3(0.2f, -0.15f, 0), "Detail"), 0.1f);
        UIPanel loadingPanel = Panel("LoadingPanel", ui, Vector3.zero);
        UIProgressBar loadingBar = Make("LoadingBar", loadingPanel.transform, Vector3.zero).AddComponent<UIProgressBar>();

        GameObject person = Make("Person", null, PersonStart);
        PersonControl personControl = person.AddComponent<PersonControl>();
        personControl.PersonNavLocation = PersonStart;
        person.AddComponent<NavMeshAgent>().speed = 20f;
        GameObject personLogo = Make("PersonLogo", person.transform, new Vector3(0, 3, 0));
        personLogo.AddComponent<MeshRenderer>();
        personLogo.AddComponent<LogoControl>();

        GameObject changeFloorButton = Collide(Make("ChangeFloorButton", null, Vector3.zero, "Floor"), 4f);
        TextMesh floorText = Make("floorText", changeFloorButton.transform, Vector3.zero).AddComponent<TextMesh>();
        // The world-space floor-change button, with its 4-unit collider and the Floor tag, starts
        // inactive.
        changeFloorButton.SetActive(false);

        GameObject cameraRange = Make("cameraRange", null, Vector3.zero);
        GameObject miniMap = Make("MiniMapCamera", cameraRange.transform, new Vector3(0, 300, 0));
        // The minimap camera is orthographic and looks straight down from 300 units above
        // cameraRange; TopLeft and BottomRight, under the same parent, are the corners given to
        // the viewport.
        miniMap.transform.rotation = Quaternion.Euler(90, 0, 0);
        Camera miniMapCamera = miniMap.AddComponent<Camera>();
        miniMapCamera.orthographic = true;
        UIViewport viewport = miniMap.AddComponent<UIViewport>();
        viewport.topLeft = Make("TopLeft", cameraRange.transform, new Vector3(-55, 0, 100)).transform;
        viewport.bottomRight = Make("BottomRight", cameraRange.transform, new Vector3(-20, 0, 70)).transform;
        viewport.fullSize = 120f;

        GameObject events = Make("UnityEvents", null, Vector3.zero);
        UnityEvents unityEvents = events.AddComponent<UnityEvents>();
        GestureControl gesture = events.AddComponent<GestureControl>();
        gesture.FloorPanel = floorPanel;
        gesture.FunctionPanel = functionPanel;
        events.AddComponent<ScreenRaycaster>();
        NavigationControl navigation = events.AddComponent<NavigationControl>();
        // The curve and its node are made as assets through Host.MakeAsset, and the NavLine tag is
        // set on the curve asset itself.
        navigation.NavigationCurve = Asset("NavigationCurve", typeof(MeshRenderer), typeof(Spline));
        navigation.NavigationCurve.tag = "NavLine";
        navigation.NavigationCurveSon = Asset("NavigationCurveSon", typeof(SplineNode));
        events.AddComponent<InputMouse>();
        events.AddComponent<click>();

        unityEvents.MainCamera = mainCamera;
        unityEvents.cameraRange = cameraRange;
        unityEvents.PersonObject = person;
        unityEvents.Light = light;
        unityEvents.ChangeFloorButton = changeFloorButton;
        unityEvents.floorText = floorText;
        unityEvents.DetailWindow = detailWindow;
        unityEvents.LoadingBarSliderPanle = loadingPanel;
        unityEvents.ShopDetailText = shopDetailText;
        unityEvents.LoadingBarSlider = loadingBar;
        unityEvents.LogoPic = logoPic;
        unityEvents.floorBtnText = floorBtnText;
        unityEvents.cube = cube;
    }

    /// <summary>
    /// One floor: the shops of tower 1 (z below 0) named n_001.., those of tower 0 (z above 0)
    /// named (n+7)_001.., a lift in each tower, the facility flags, the text layers and the model.
    /// </summary>
    public static void BuildFloor(int floor)
    {
        // The Model object holds a MapModelControl whose Model field points back to that same
        // object.
        GameObject model = Make("Model", null, Vector3.zero);
        model.AddComponent<MapModelControl>().Model = model;
        for (int k = 1; k <= 5; k++)
        {
            // For k = 1 to 5, the shops stand at x -30, -15, 0, 15 and 30. On floor 3, tower 1
            // gets 3_001 to 3_005 at z -45 and tower 0 gets 10_001 to 10_005 at z 45, each with an
            // 8-unit collider.
            Collide(Make(floor + "_" + k.ToString("000"), null, new Vector3(-45 + 15 * k, 0, -45), "Shop"), 8f);
            Collide(Make((floor + 7) + "_" + k.ToString("000"), null, new Vector3(-45 + 15 * k, 0, 45), "Shop"), 8f);
        }
        Make("LiftTower1", null, new Vector3(40, 0, -25), "Lift");
        Make("LiftTower0", null, new Vector3(40, 0, 25), "Lift");
        Transform flags = Make("NavFlags", null, Vector3.zero).transform;
        Make("washroom", flags, new Vector3(-20, 0, -15));
        Make("washroom", flags, new Vector3(-20, 0, 15));
        Make("checkstand", flags, new Vector3(0, 0, -20));
        Make("escalator", flags, new Vector3(0, 0, 20));
        // This flag stands at the same position as LiftTower1.
        Make("Lift", flags, new Vector3(40, 0, -25));
        Make("service", flags, new Vector3(-40, 0, 0));
        // Layer n gets a Name object at z 10n and a Label at x 5, z 10n, whose Text child carries
        // the UILabel text TextLayern.
        for (int layer = 1; layer <= 2; layer++)
        {
            Transform textLayer = Make("TextLayer" + layer, null, Vector3.zero).transform;
            Make("Name" + layer, textLayer, new Vector3(0, 1, 10 * layer)).AddComponent<MeshRenderer>();
            Transform label = Make("Label" + layer, textLayer, new Vector3(5, 1, 10 * layer)).transform;
            Make("Text", label, Vector3.zero).AddComponent<UILabel>().text = "TextLayer" + layer;
        }
    }

    /// <summary>
    /// The parent is set before the local rotation and position, so both are relative to that
    /// parent; an object without a parent keeps its default rotation.
    /// </summary>
    private static GameObject Make(string name, Transform parent, Vector3 localPosition, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        if (parent != null)
        {
            go.transform.parent = parent;
            go.transform.localRotation = Quaternion.identity;
        }
        go.transform.localPosition = localPosition;
        return go;
    }

    private static GameObject Collide(GameObject go, float size)
    {
        // Adds a cube collider of the given side length and returns the same object, so Collide
        // can wrap Make directly.
        go.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
        return go;
    }

    private static GameObject Button(string name, Transform parent, Vector3 localPosition, string tag, ClikType clickType)
    {
        // Every UI button gets a 0.1-unit collider plus a click receiver that carries the given
        // click type.
        GameObject button = Collide(Make(name, parent, localPosition, tag), 0.1f);
        button.AddComponent<GUIClickEventReceiver>().clickType = clickType;
        return button;
    }

    private static UIPanel Panel(string name, Transform parent, Vector3 localPosition)
    {
        GameObject panel = Make(name, parent, localPosition);
        panel.SetActive(false);
        return panel.AddComponent<UIPanel>();
    }

    private static GameObject Asset(string name, params System.Type[] components)
    {
        // The components are added to the object that MakeAsset returns, after it has passed
        // through Host.
        GameObject asset = Host.MakeAsset(new GameObject(name));
        foreach (System.Type type in components) asset.AddComponent(type);
        return asset;
    }
}
