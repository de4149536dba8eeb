/*
 * Checks how the mall map answers host messages, taps, touches and frames, each sent as a text
 * command through Do, by reading back shown text, active objects, transforms, route nodes and the
 * recorded native calls. Each test starts from the scene MallTest builds and runs once. Many tests
 * chain commands whose order matters, such as setting the cache path before a logo loads or
 * opening a panel before clicking a button in it.
 */
using System.Linq;
using System.Threading;
using TaldaVo.Library.Data.Enumerate;
using UnityEngine;
using Xunit;

/// <summary>One short test for each job in JOBS.md, in its order.</summary>
public class JobTests : MallTest
{
    /// <summary>
    /// Where Job11 expects the change-floor button after a route to another floor, one unit below
    /// the lift's route node at (40, 3, -25).
    /// </summary>
    private static readonly Vector3 Lift1Top = new Vector3(40, 2, -25);

    [Fact]
    public void Job01_CacheLocalPathIsReadByLaterLogoLoads()
    {
        // The picture is written to a new temporary folder, and the path is set before the floor
        // is shown and the shop tapped, so the logo load must read the stored path and keep the
        // file's exact bytes.
        string folder = Cached("1_002.png", new byte[] { 1, 2, 3 });
        Do("send Api terminalSetCacheLocalPath " + folder, "send Api terminalShowFloor 1", "tap 1_002");
        Assert.Equal(folder, Events.CacheLocalPath);
        Assert.Equal("1_002.png", Events.LogoPic.mainTexture.name);
        Assert.Equal(new byte[] { 1, 2, 3 }, Events.LogoPic.mainTexture.bytes);
    }

    [Theory]
    [InlineData("send Api terminalSetShopInfo 百货 5F", "百货 5F")]
    [InlineData("send Api terminalSetShopInfo", "欢迎光临本店铺")]
    public void Job02_ShopInfoTextOrTheWelcome(string message, string shown)
    {
        // A message with no argument after the command must show the welcome line.
        Do(message);
        Assert.Equal(shown, Events.ShopDetailText.text);
    }

    [Fact]
    public void Job03_SetMyPlaceLoadsTheFloorAndPlacesThePerson()
    {
        // The message names floor 9 but the map is expected on floor 2, and the request sent to
        // the native side carries both numbers, 2 then 9.
        Do("send Api terminalSetMyPlace {\"x\":12,\"y\":0,\"z\":-14,\"floor\":9}");
        Assert.Equal(2, Events.CurrentFloor);
        Assert.Equal("二楼", Events.floorBtnText.text);
        Near(new Vector3(12, 0, -14), Find("Person").position);
        Assert.Equal(6, Find("NavFlags").Cast<Transform>().Count(flag => flag.GetChild(0).name == "Logo"));
        Assert.Equal("unityGetMapFloor(2,9)", Native.Last());
    }

    [Fact]
    public void Job04_UpdateMyPlaceWalksThereAndKeepsTheFloor()
    {
        Do("send Api terminalShowFloor 1", "send Api terminalUpdateMyPlace {\"x\":20,\"y\":0,\"z\":-10,\"floor\":9}");
        float walked = Find("Person").position.x;
        // The range excludes both the start and the target x of 20, so the person must be
        // part-way: already moved, not yet arrived.
        Assert.InRange(walked, 10.1f, 19.9f);
        Do("frame 40");
        Near(new Vector3(20, 0, -10), Find("Person").position);
        // The update moves the person without changing floors: both the person's floor and the
        // shown floor stay 1, although the message says floor 9.
        Assert.Equal(1, Person.PersonFloor);
        Assert.Equal(1, Events.CurrentFloor);
    }

    [Fact]
    public void Job05_SetMyPlaceNewStandsThePersonAtTheNode()
    {
        Do("send Api terminalSetMyPlaceNew 9_003");
        Assert.Equal(2, Events.CurrentFloor);
        Assert.Equal(2, Person.PersonFloor);
        Near(Find("9_003").position, Find("Person").position);
    }

    [Fact]
    public void Job06_UpdateMyPlaceNewWalksToTheObjectAndIgnoresUnknownNames()
    {
        Do("send Api terminalShowFloor 1", "send Api terminalUpdateMyPlaceNew nowhere");
        // An unknown object name must leave the walk target at the start position.
        Near(MallScene.PersonStart, Person.PersonNavLocation);
        Do("send Api terminalUpdateMyPlaceNew 1_004", "frame 100");
        Near(Find("1_004").position, Find("Person").position);
    }

    [Fact]
    public void Job07_PersonPositionGoesToNative()
    {
        Do("send Api terminalGetPersonCurrentPosition");
        Assert.Equal("MobileGetPersonCurrentPosition(1|10|0|-10)", Native.Last());
    }

    [Fact]
    public void Job08_SetMapFloorReadsTheShopsAndAsksForLogos()
    {
        // The shop JSON comes from RuleTests helpers; after parsing, the single shop's location
        // name is read back and a logo refresh is requested.
        Do("send Api terminalSetMapFloor " + RuleTests.ShopsJson(RuleTests.Shop(7, "\"2_001\"")));
        Assert.Equal("2_001", Events.ShopList.Single().Locations.U3dNames);
        Assert.Equal("unityRefreshLogo()", Native.Last());
    }

    [Fact]
    public void Job09_RefreshLogoPutsTheCachedOrDefaultPictureOnTheShop()
    {
        string folder = Cached("1_002.png", new byte[] { 9 });
        // ID 14 is the shop at 1_002 (see Job24), which has a cached file and gets the picture
        // named after it; the shop refreshed by 15 gets the texture named Shop.
        Do("send Api terminalSetCacheLocalPath " + folder, "send Api terminalShowFloor 1",
            "send Api terminalRefreshLogo 14", "send Api terminalRefreshLogo 15");
        Transform coach = Find("1_002").GetChild(0);
        Assert.Equal("COACH", coach.name);
        Assert.Equal("1_002.png", coach.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal("Shop", Find("CERRUTI-1881").GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void Job10_ShowFloorLoadsThatFloor()
    {
        // Showing floor 4 after floor 1 must deactivate floor 1's objects, not just add floor 4's.
        Do("send Api terminalShowFloor 1", "send Api terminalShowFloor 4");
        Assert.Equal(4, Events.CurrentFloor);
        Assert.True(IsActive("4_001"));
        Assert.False(IsActive("1_001"));
    }

    [Fact]
    public void Job11_DoNavigationDrawsARouteOrGoesToTheLift()
    {
        Do("send Api terminalDoNavigation 1_002");
        // A route on the same floor gives the NavLine object two node children and then one arrow,
        // in that order.
        Assert.Equal(new[] { "1", "2", "Arrow(Clone)" }, GameObject.FindGameObjectWithTag("NavLine").transform.Cast<Transform>().Select(t => t.name));
        Near(new Vector3(10, 3, -10), RouteNodes()[0]);
        Near(new Vector3(-15, 3, -45), RouteNodes()[1]);
        Vector3 arrow = Find("Arrow(Clone)").position;
        // The arrow must have moved along the route after five frames.
        Do("frame 5");
        Assert.NotEqual(arrow, Find("Arrow(Clone)").position);

        // A destination on floor 3 ends the route at the lift node, places the change-floor button
        // at Lift1Top and shows the target floor's number.
        Do("send Api terminalDoNavigation 3_002");
        Near(new Vector3(40, 3, -25), RouteNodes()[1]);
        Near(Lift1Top, Find("ChangeFloorButton").position);
        Assert.Equal("3", Events.floorText.text);

        // Two messages in one frame: the navigation arrives while a floor loads, and waits for it.
        GameObject api = GameObject.Find("Api");
        api.SendMessage("terminalShowFloor", "4");
        // The call runs on a background thread, so a navigation that blocks while waiting for the
        // load fails the Join after five seconds instead of hanging the run; IsBackground keeps a
        // stuck thread from holding the process open.
        Thread navigation = new Thread(() => api.SendMessage("terminalDoNavigation", "1_002")) { IsBackground = true };
        navigation.Start();
        Assert.True(navigation.Join(5000), "the navigation blocked the frame");
        // Two frames let the floor load finish and the queued navigation draw its route, which
        // ends at the same node as the first route to 1_002.
        Do("frame 2");
        Near(new Vector3(-15, 3, -45), RouteNodes()[1]);
    }

    [Fact]
    public void Job12_FloorButtonLoadsItsFloorAndClosesPopups()
    {
        // The floor panel opens first, then the floor 3 button in it is clicked.
        Do("send FloorButton OnClick", "send Floor3 ButtonOnClick_3");
        Assert.Equal(3, Events.CurrentFloor);
        Assert.Equal("三楼", Events.floorBtnText.text);
        Assert.False(IsActive("FloorPanel"));
    }

    [Fact]
    public void Job13_MenuButtonsToggleOnePanelAtATime()
    {
        Do("send FloorButton OnClick");
        Assert.True(IsActive("FloorPanel"));
        // Opening the function panel closes the floor panel, and a second click on the same button
        // closes it again.
        Do("send FunctionButton OnClick");
        Assert.True(IsActive("FunctionPanel"));
        Assert.False(IsActive("FloorPanel"));
        Do("send FunctionButton OnClick");
        Assert.False(IsActive("FunctionPanel"));
    }

    [Fact]
    public void Job14_TappingAShopOpensItsDetail()
    {
        // After the tap the detail shows the welcome line rather than the earlier text, while shop
        // 14's info is requested from the native side.
        Do("send Api terminalShowFloor 1", "send Api terminalSetShopInfo old", "tap 1_002");
        Assert.True(IsActive("DetailWindow"));
        Assert.Equal("欢迎光临本店铺", Events.ShopDetailText.text);
        Assert.Equal("unityGetShopInfo(14)", Native.Last());
    }

    [Fact]
    public void Job15_NavButtonRoutesToTheTappedShop()
    {
        // The Nav button in the detail window routes to the tapped shop 1_004 and closes the
        // window.
        Do("send Api terminalShowFloor 1", "tap 1_004", "tap NavButton");
        Near(new Vector3(15, 3, -45), RouteNodes()[1]);
        Assert.False(IsActive("DetailWindow"));
    }

    [Fact]
    public void Job16_ShopButtonAsksForTheShopPage()
    {
        Do("send Api terminalShowFloor 1", "tap 1_002", "tap ShopButton");
        Assert.Equal("unityShopUrl(14)", Native.Last());
    }

    [Fact]
    public void Job17_ChangeFloorButtonGoesOnFromTheLift()
    {
        // Tapping the change-floor button at the lift loads floor 3 and draws the rest of the
        // route, starting from the lift node.
        Do("send Api terminalDoNavigation 3_002", "tap ChangeFloorButton");
        Assert.Equal(3, Events.CurrentFloor);
        Near(new Vector3(40, 3, -25), RouteNodes()[0]);
        Near(new Vector3(-15, 3, -45), RouteNodes()[1]);
    }

    [Fact]
    public void Job18_FacilityButtonShakesItsLogosAndRoutesToTheNearest()
    {
        Do("send Api terminalShowFloor 1", "send FunctionButton OnClick", "tap Toiite", "frame 3");
        // Three frames into the washroom button's effect every washroom logo is turned, and 60
        // frames later each is back at zero; the route ends at the nearest washroom, (-20, 3,
        // -15).
        Transform[] logos = Find("NavFlags").Cast<Transform>().Where(t => t.name == "washroom").Select(t => t.GetChild(0)).ToArray();
        Assert.All(logos, logo => Assert.NotEqual(Vector3.zero, logo.eulerAngles));
        Near(new Vector3(-20, 3, -15), RouteNodes()[1]);
        Do("frame 60");
        Assert.All(logos, logo => Assert.Equal(Vector3.zero, logo.eulerAngles));
        // The remove-line button removes the NavLine object, so RouteNodes gives an empty array.
        Do("send FunctionButton OnClick", "tap RemoveLineButton");
        Assert.Empty(RouteNodes());
    }

    [Fact]
    public void Job18_PersonButtonsShakeThePersonAndMyPlaceGoesToItsFloor()
    {
        // Zooming in on floor 3 first lets the test see the MyPlace button restore the field of
        // view to 60 and return to the person's floor 1.
        Do("send Api terminalShowFloor 3", "send MainCamera ZoomAmount_In", "send FunctionButton OnClick", "tap MyPlace", "frame 3");
        Assert.Equal(1, Events.CurrentFloor);
        Assert.Equal(60f, Events.MainCamera.fieldOfView);
        Assert.NotEqual(Vector3.zero, Find("PersonLogo").eulerAngles);
        // After 60 frames the earlier shake has ended, so a turned logo here means the
        // current-position button started a new one.
        Do("frame 60", "send FunctionButton OnClick", "tap CurrentPosButton", "frame 3");
        Assert.NotEqual(Vector3.zero, Find("PersonLogo").eulerAngles);
    }

    [Fact]
    public void Job19_TappingNothingClosesEveryPopup()
    {
        // Screen point (360, 300) is expected to hit no object; tapping it must close both the
        // detail window and the function panel.
        Do("send Api terminalShowFloor 1", "tap 1_002", "send FunctionButton OnClick", "tap 360 300");
        Assert.False(IsActive("DetailWindow"));
        Assert.False(IsActive("FunctionPanel"));
    }

    [Fact]
    public void Job20_TouchesPanZoomAndTwistTheCamera()
    {
        // A one-finger move of 10 pixels pans both the camera and its target by -3.5 in x, and the
        // camera keeps its height of 190.
        Do("touch Moved 300 600 10 0");
        Near(new Vector3(-3.5f, 190, 0), Find("MainCamera").position);
        Near(new Vector3(-3.5f, 0, 0), Find("CameraTarget").position);
        // Two fingers start 120 pixels apart on one row and move 40 pixels in opposite directions
        // vertically, so the line between them turns from (120, 0) to (120, 80); atan(80 / 120) is
        // about 33.7 degrees, the yaw the target must reach, while the field of view narrows from
        // 60 to 58.
        Do("touch Began 300 600 0 0 Began 420 600 0 0", "touch Moved 300 560 0 -40 Moved 420 640 0 40");
        Assert.Equal(58f, Events.MainCamera.fieldOfView);
        Assert.InRange(Find("CameraTarget").eulerAngles.y, 33f, 34f);
        // Restoration after a zoom resets the field of view to 60, the target to the origin and
        // the camera's angles to (90, 0, 0).
        Do("send MainCamera ZoomAmount_In", "send MainCamera CameraRestoration");
        Assert.Equal(60f, Events.MainCamera.fieldOfView);
        Near(Vector3.zero, Find("CameraTarget").position);
        Near(new Vector3(90, 0, 0), Find("MainCamera").eulerAngles);
    }

    [Fact]
    public void Job21_TextLayersFollowTheFieldOfView()
    {
        Do("send Api terminalShowFloor 1", "send MainCamera TextLayerSwitchDisplayFloorSwitch");
        Assert.Equal(0f, Find("Name1").GetComponent<Renderer>().material.color.a);
        Assert.Equal(1f, Find("Label2").GetChild(0).GetComponent<UILabel>().color.a);
        Do("send MainCamera TextLayerSwitchDisplayZoom");
        Assert.Equal(0f, Find("Name1").GetComponent<Renderer>().material.color.a);
        // At the starting field of view the names stay fully transparent; six zoom-ins must bring
        // them to a partial alpha strictly between 0.01 and 0.99.
        for (int i = 0; i < 6; i++) Do("send MainCamera ZoomAmount_In");
        Do("send MainCamera TextLayerSwitchDisplayZoom");
        Assert.InRange(Find("Name1").GetComponent<Renderer>().material.color.a, 0.01f, 0.99f);
        Do("send MainCamera TextLayerSwitchDisplayFloorSwitch");
        Assert.Equal(1f, Find("Label1").GetChild(0).GetComponent<UILabel>().color.a);
        Assert.Equal(0f, Find("Name2").GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void Job22_MapModelTurns()
    {
        Do("send Api terminalShowFloor 1");
        // The model's starting yaw of 145 degrees must become 175 after Rotate 30, compared to
        // three decimal places.
        Assert.Equal(145f, Find("Model").eulerAngles.y, 3);
        Do("send Model Rotate 30");
        Assert.Equal(175f, Find("Model").eulerAngles.y, 3);
    }

    [Fact]
    public void Job23_MinimapFollowsItsCorners()
    {
        Camera miniMap = Find("MiniMapCamera").GetComponent<Camera>();
        // The minimap viewport's left and bottom edges follow the main camera's screen positions
        // of the TopLeft and BottomRight markers, as fractions of the screen, and its orthographic
        // size is 120 times the viewport height.
        Vector3 topLeft = Events.MainCamera.WorldToScreenPoint(Find("TopLeft").position);
        Vector3 bottomRight = Events.MainCamera.WorldToScreenPoint(Find("BottomRight").position);
        Assert.Equal(topLeft.x / Screen.width, miniMap.rect.x, 4);
        Assert.Equal(bottomRight.y / Screen.height, miniMap.rect.y, 4);
        Assert.Equal(120f * miniMap.rect.height, miniMap.orthographicSize, 4);
        Rect before = miniMap.rect;
        // Panning moves the markers on screen, so the viewport must move with them.
        Do("touch Moved 300 600 10 0");
        Assert.NotEqual(before.x, miniMap.rect.x);
    }

    [Fact]
    public void Job24_StartAsksForMyPlaceAndKnowsTheSampleShops()
    {
        // The constructor's first frame is the start-up: its first two native calls ask for the
        // person's place and a logo refresh, and the 85 sample shops are already loaded.
        Assert.Equal(new[] { "unityGetMyPlace()", "unityRefreshLogo()" }, Native.Take(2));
        Assert.Equal(85, Events.ShopList.Count);
        Assert.Equal(14, Events.ShopList.First(shop => shop.Locations.U3dNames == "1_002").ID);
    }

    [Fact]
    public void Job25_PersonWalksToItsNavLocation()
    {
        // The walk target is set directly, with no message; one frame moves the person 0.4 units
        // toward it in z, and 30 more reach it.
        Person.PersonNavLocation = new Vector3(10, 0, 0);
        Do("frame");
        Near(new Vector3(10, 0, -9.6f), Find("Person").position);
        Do("frame 30");
        Near(new Vector3(10, 0, 0), Find("Person").position);
    }

    [Fact]
    public void Job26_CreateShopLogoLabelsEveryListedShopInTheScene()
    {
        // After CreateShopLogo and 12 frames, every active shop must have exactly one child.
        Do("send Api terminalShowFloor 1", "send UnityEvents CreateShopLogo", "frame 12");
        Assert.Equal("EMPORIO-ARMANI", Find("1_001").GetChild(0).name);
        Assert.All(GameObject.FindGameObjectsWithTag("Shop"), shop => Assert.Equal(1, shop.transform.childCount));
    }

    [Fact]
    public void Job27_HelpersForCallers()
    {
        Do("send Api terminalShowFloor 1");
        // From the start position the Lift object is found at (40, 0, -25).
        Near(new Vector3(40, 0, -25), GestureControl.GetInstance().GetBuildPosition(MallScene.PersonStart, "Lift"));
        NavigationControl.GetInstance().NavToBuild(new Vector3(0, 0, 30));
        Near(new Vector3(0, 3, 30), RouteNodes()[1]);
        // A point outside the move area is clamped on each axis, to (200, 300, -200).
        Near(new Vector3(200, 300, -200), MainCameraControl.GetInstance().ConstrainToMoveArea(new Vector3(500, 400, -500)));
    }

    [Fact]
    public void Job28_ServerBytesBecomeEnums()
    {
        // Fixed server values must map to their enum members, and the session context is read from
        // the string smOperator.
        Assert.Equal(DataTypeEnumerator.DayOfWeek.WORKDAY, DataTypeEnumerator.GetToDayOfWeek(124));
        Assert.Equal(DataTypeEnumerator.ShopType.ELEVATOR, DataTypeEnumerator.GetShopType(5));
        Assert.Equal(DataTypeEnumerator.UserSessionContext.SMOPERATOR, DataTypeEnumerator.GetUserSessionContext("smOperator"));
    }
}
