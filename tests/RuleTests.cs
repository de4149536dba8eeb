/*
 * Checks, through xUnit, the rules that the mall map's navigation, floor loading, shop JSON
 * reading, native Api messages, camera gestures, menu clicks and DataTypeEnumerator conversions
 * are expected to follow. Most tests drive the running scene through MallTest's Do scripts
 * ("send", "touch", "tap", "frame"), then read the result from Events, Person, Native or scene
 * objects found by name. Shop and ShopsJson build the JSON text that ReadJson takes. One test
 * reads NavigationControl's private leg table by reflection, so renaming that field breaks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Script;
using UnityEngine;
using Xunit;
using E = TaldaVo.Library.Data.Enumerate.DataTypeEnumerator;

/// <summary>The rules that the jobs rest on, related cases grouped.</summary>
public class RuleTests : MallTest
{
    /// <summary>
    /// Builds one shop object with a single location whose U3dNames array is u3dNames as given, so
    /// each name must already be quoted and comma-separated. moreLocations is pasted raw after the
    /// first location, so it must start with a comma. HasOffers and InEvents are JSON strings, not
    /// booleans.
    /// </summary>
    public static string Shop(int id, string u3dNames, string moreLocations = "")
    {
        return "{\"ID\":" + id + ",\"ShopType\":1,\"Name\":\"N" + id + "\",\"ShortName\":\"S" + id + "\",\"U3dLogo\":\"/pics/" + id + ".png\","
            + "\"Locations\":[{\"MobileNavigation\":false,\"LocationX\":1,\"LocationY\":2,\"LocationZ\":3,\"Address\":\"\",\"U3dNames\":[" + u3dNames + "]}"
            + moreLocations + "],\"HasOffers\":\"false\",\"InEvents\":\"true\",\"PicUrlBase\":\"\"}";
    }

    /// <summary>
    /// Wraps already-built shop objects in the {"Shops":[...]} root; with no shops the array is
    /// empty.
    /// </summary>
    public static string ShopsJson(params string[] shops)
    {
        return "{\"Shops\":[" + string.Join(",", shops) + "]}";
    }

    // NavigationControl.CreateNavList: the legs of a trip, as "key:floor" pairs in order.
    [Theory]
    [InlineData(1, 3, 1, 3, "2:3")]
    [InlineData(1, 2, 0, 2, "0:2 3:3 2:2")]
    [InlineData(1, 1, 0, 4, "1:1 2:4")]
    [InlineData(1, 5, 0, 3, "1:5 2:3")]
    [InlineData(1, 2, 0, 9, "0:2 1:7 2:9")]
    [InlineData(1, 2, 0, 7, "0:2 2:7")]
    [InlineData(0, 9, 1, 2, "0:9 1:7 2:2")]
    [InlineData(0, 10, 1, 4, "0:10 2:4")]
    [InlineData(1, 1, 1, 4, "0:1 2:4")]
    public void CreateNavListLegs(int fromBuild, int fromFloor, int toBuild, int toFloor, string legs)
    {
        // Each leg is written as key:floor. For example, from tower 1 floor 2 to tower 0 floor 9,
        // the expected table is 0:2 1:7 2:9. When the towers differ but the target floor is 7, as
        // in the next-to-last-but-three case, it drops to 0:2 2:7 with no middle leg.
        NavigationControl navigation = NavigationControl.GetInstance();
        navigation.CreateNavList(new NavgationNote { BuildNumber = fromBuild, FloorNumeber = fromFloor },
            new NavgationNote { BuildNumber = toBuild, FloorNumeber = toFloor });
        // floorDic is private, so reflection is the only way to read it. The join assumes the
        // dictionary lists its entries in the order they were added.
        Dictionary<int, int> floorDic = (Dictionary<int, int>)typeof(NavigationControl)
            .GetField("floorDic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(navigation);
        Assert.Equal(legs, string.Join(" ", floorDic.Select(kv => kv.Key + ":" + kv.Value)));
    }

    [Theory]
    [InlineData(-1, -1, 3, 0)]
    [InlineData(1, -1, 3, 1)]
    [InlineData(-1, 1, 3, 1)]
    [InlineData(1, 1, 9, 0)]
    public void GetNoteTellsTheTower(float x, float z, int floor, int tower)
    {
        // The point's x and z signs, together with the floor, are expected to pick tower 0 or 1.
        // At floor 3, only (-1,-1) gives 0, but at floor 9, (1,1) gives 0.
        Assert.Equal(tower, NavigationControl.GetInstance().GetNote(new Vector3(x, 0, z), floor));
    }

    // The change-floor label: after leg 0 with a floor 3 leg, after leg 0 with a tower change, after leg 1.
    [Theory]
    [InlineData(2, "9_001", "3")]
    [InlineData(2, "15_001", "7")]
    [InlineData(1, "10_001", "3")]
    public void ChangeFloorLabelShowsTheNextLeg(int personFloor, string shop, string label)
    {
        // The person is placed at (10,0,-10) on personFloor before navigating to the shop node, so
        // the label depends on the legs of that particular trip.
        Do("send Api terminalSetMyPlace {\"x\":10,\"y\":0,\"z\":-10,\"floor\":" + personFloor + "}", "send Api terminalDoNavigation " + shop);
        Assert.True(IsActive("ChangeFloorButton"));
        Assert.Equal(label, Events.floorText.text);
    }

    [Fact]
    public void AfterTheFloorTwoCrossingTheLabelGoesBackToFloorTwo()
    {
        // Tapping the button moves the view to floor 3, and the label then expects floor 2 as the
        // next stop.
        Do("send Api terminalSetMyPlace {\"x\":10,\"y\":0,\"z\":-10,\"floor\":2}", "send Api terminalDoNavigation 9_001", "tap ChangeFloorButton");
        Assert.Equal(3, Events.CurrentFloor);
        Assert.Equal("2", Events.floorText.text);
    }

    [Fact]
    public void OnlyTheLegOfTheShownFloorIsRouted()
    {
        // Navigating to a floor 3 shop while floor 5 is shown should leave no route nodes; the leg
        // appears only once floor 3 is shown.
        Do("send Api terminalDoNavigation 3_002", "send Api terminalShowFloor 5");
        Assert.Empty(RouteNodes());
        Do("send Api terminalShowFloor 3");
        Near(new Vector3(40, 3, -25), RouteNodes()[0]);
    }

    [Fact]
    public void TowerChangeLiftIsSearchedInThePersonsTower()
    {
        // The person stands in the other tower at (40,0,20), yet the second route node is expected
        // at the same lift point (40,3,-25) as in the previous test.
        Do("send Api terminalSetMyPlace {\"x\":40,\"y\":0,\"z\":20,\"floor\":1}", "send Api terminalDoNavigation 10_001");
        Near(new Vector3(40, 3, -25), RouteNodes()[1]);
    }

    // UnityEvents.OnLoadFloor
    [Theory]
    [InlineData(1, "一楼", "1,8")]
    [InlineData(2, "二楼", "2,9")]
    [InlineData(3, "三楼", "3,10")]
    [InlineData(4, "四楼", "4,11")]
    [InlineData(5, "五楼", "5,12")]
    [InlineData(6, "六楼", "6,13")]
    [InlineData(7, "七楼", "7,14")]
    [InlineData(8, "八楼", "15")]
    [InlineData(9, "九楼", "16")]
    [InlineData(10, "十楼", "17")]
    public void FloorLabelAndIdsAskedFor(int floor, string label, string ids)
    {
        // Floors 1 to 7 expect two ids, the floor and the floor plus 7, while floors 8 to 10
        // expect only the floor plus 7.
        Do("send Api terminalShowFloor " + floor);
        Assert.Equal(label, Events.floorBtnText.text);
        Assert.Equal("unityGetMapFloor(" + ids + ")", Native.Last());
    }

    [Fact]
    public void FloorRequestWhileLoadingIsDropped()
    {
        // Both loads are requested before any frame runs, so the second one arrives while the
        // first is still loading and is expected to be dropped.
        Events.OnLoadFloor(3, Vector3.zero);
        Events.OnLoadFloor(5, Vector3.zero);
        Do("frame");
        Assert.Equal(3, Events.CurrentFloor);
        Assert.True(IsActive("3_001"));
    }

    [Fact]
    public void SameFloorIsNotReloaded()
    {
        Do("send Api terminalShowFloor 1");
        // The found Transform is kept so that the null check below can catch a reload. Unity's
        // overloaded != treats a destroyed object as null.
        Transform shop = Find("1_001");
        // The number of native calls is recorded so that the second show can be shown to add none.
        int calls = Native.Count;
        Do("send Api terminalShowFloor 1");
        Assert.True(shop != null);
        Assert.Equal(calls, Native.Count);
    }

    [Fact]
    public void PersonIsShownOnlyOnItsFloor()
    {
        Do("send Api terminalShowFloor 2");
        Assert.False(IsActive("Person"));
        Do("send Api terminalShowFloor 1");
        Assert.True(IsActive("Person"));
    }

    // UnityEvents.ReadJson
    [Fact]
    public void ReadJsonLeavesOutTwoIdsAndKeepsTheFirstLocation()
    {
        // This second location has different coordinates and name, so the asserts can tell whether
        // it, rather than the first, was kept.
        string second = ",{\"MobileNavigation\":true,\"LocationX\":9,\"LocationY\":9,\"LocationZ\":9,\"Address\":\"x\",\"U3dNames\":[\"2_009\"]}";
        // Shop 1043 has no U3dNames and 1052 has one; both are expected to be left out, so only
        // shop 7 should remain.
        Events.ReadJson(ShopsJson(Shop(1043, ""), Shop(1052, "\"2_002\""), Shop(7, "\"2_001\",\"2_003\"", second)));
        ShopData shop = Events.ShopList.Single();
        Assert.Equal(7, shop.ID);
        Assert.Equal("2_001", shop.Locations.U3dNames);
        Assert.Equal(1d, shop.Locations.LocationX);
        // InEvents arrives as the string "true" and is expected as the bool true.
        Assert.True(shop.InEvents);
    }

    [Fact]
    public void ReadJsonOfTextThatIsNotJsonLeavesAnEmptyList()
    {
        // Text that cannot be parsed must leave ShopList empty, not throw an exception.
        Events.ReadJson("not json");
        Assert.Empty(Events.ShopList);
    }

    // Api
    [Theory]
    [InlineData(7, 7)]
    [InlineData(8, 1)]
    public void SetMyPlaceTakesSevenFromUpperFloors(int sent, int loaded)
    {
        // A sent floor of 7 loads floor 7, but 8 loads floor 1, and the person's floor follows the
        // same rule.
        Do("send Api terminalSetMyPlace {\"x\":1,\"y\":0,\"z\":1,\"floor\":" + sent + "}");
        Assert.Equal(loaded, Events.CurrentFloor);
        Assert.Equal(loaded, Person.PersonFloor);
    }

    [Theory]
    [InlineData("7_001", 7)]
    [InlineData("8_001", 1)]
    public void SetMyPlaceNewTakesSevenFromUpperFloors(string node, int loaded)
    {
        // The node name's prefix acts as the floor here: "8_001" ends on floor 1, yet the person
        // is still placed on that node's position.
        Do("send Api terminalSetMyPlaceNew " + node);
        Assert.Equal(loaded, Events.CurrentFloor);
        Near(Find(node).position, Find("Person").position);
    }

    [Fact]
    public void PositionReplyKeepsFractions()
    {
        // The reply is floor|x|y|z, and the fractional coordinates must appear unrounded.
        Do("send Api terminalSetMyPlace {\"x\":1.5,\"y\":0,\"z\":-3.25,\"floor\":3}", "send Api terminalGetPersonCurrentPosition");
        Assert.Equal("MobileGetPersonCurrentPosition(3|1.5|0|-3.25)", Native.Last());
    }

    // MainCameraControl
    [Theory]
    [InlineData(5, 58f)]
    [InlineData(6, 56f)]
    [InlineData(-6, 60f)]
    public void ZoomNeedsTheFingerGapToChangeByMoreThanFivePixels(int change, float fieldOfView)
    {
        // The first gesture sets a 100 pixel finger gap. The second changes it by change pixels:
        // +5 leaves the 58 from the first gesture, +6 narrows the view to 56, and -6 widens it
        // back to 60.
        Do("touch Moved 300 600 0 0 Moved 400 600 0 0");
        Do("touch Moved 300 600 0 0 Moved " + (400 + change) + " 600 0 0");
        Assert.Equal(fieldOfView, Events.MainCamera.fieldOfView);
    }

    [Fact]
    public void ZoomAmountIsClamped()
    {
        Do("send MainCamera ZoomAmount_Out");
        Assert.Equal(60f, Events.MainCamera.fieldOfView);
        // Thirty steps in are more than enough to reach the lower bound of 5.
        for (int i = 0; i < 30; i++) Do("send MainCamera ZoomAmount_In");
        Assert.Equal(5f, Events.MainCamera.fieldOfView);
        Do("send MainCamera ZoomAmount_Out");
        Assert.Equal(5f, Events.MainCamera.fieldOfView);
    }

    [Fact]
    public void DragKeepsTheTargetWithinAHundredAndTheCameraAtHeight()
    {
        // A drag of (-400,400) would carry the target past the limit, so it is expected to stop at
        // (100,0,-100) while the camera keeps a height of 190 above it.
        Do("touch Moved 300 600 -400 400");
        Near(new Vector3(100, 0, -100), Find("CameraTarget").position);
        Near(new Vector3(100, 190, -100), Find("MainCamera").position);
    }

    [Fact]
    public void TwistUnderMinRotationTurnsNothing()
    {
        // The fingers tilt by 5 pixels each way, a twist small enough that the expected rotation
        // is zero.
        Do("touch Began 300 600 0 0 Began 420 600 0 0", "touch Moved 300 595 0 -5 Moved 420 605 0 5");
        Assert.Equal(Vector3.zero, Find("CameraTarget").eulerAngles);
    }

    // GUIClickEventReceiver
    [Fact]
    public void ClicksAreIgnoredWhileAFloorLoads()
    {
        // OnClick is called directly while the floor 3 load is pending, and the panel must still
        // be hidden after a frame.
        Events.OnLoadFloor(3, Vector3.zero);
        Find("FloorButton").GetComponent<GUIClickEventReceiver>().OnClick();
        Do("frame");
        Assert.False(IsActive("FloorPanel"));
    }

    [Fact]
    public void CloseMenuButtonDoesNothing()
    {
        // After the menu opens, the close button is expected to leave FunctionPanel active.
        Do("send FunctionButton OnClick", "send CloseButton OnClick");
        Assert.True(IsActive("FunctionPanel"));
    }

    // DataTypeEnumerator
    [Theory]
    [InlineData(127, E.DayOfWeek.ALLDAY)]
    [InlineData(124, E.DayOfWeek.WORKDAY)]
    [InlineData(3, E.DayOfWeek.WEEKEND)]
    [InlineData(126, E.DayOfWeek.SHOTDAY)]
    [InlineData(6, E.DayOfWeek.LONGDAY)]
    [InlineData(0, E.DayOfWeek.RESTDAY)]
    [InlineData(64, E.DayOfWeek.MONDAY)]
    [InlineData(32, E.DayOfWeek.TUESDAY)]
    [InlineData(16, E.DayOfWeek.WEDNESDAY)]
    [InlineData(8, E.DayOfWeek.THURSDAY)]
    [InlineData(4, E.DayOfWeek.FRIDAY)]
    [InlineData(2, E.DayOfWeek.SATURDAY)]
    [InlineData(1, E.DayOfWeek.SUNDAY)]
    [InlineData(96, E.DayOfWeek.ALLDAY)]
    public void DayMasks(byte mask, E.DayOfWeek day)
    {
        // Single bits run from 64 for Monday down to 1 for Sunday. So 124 is Monday to Friday, 3
        // is Saturday and Sunday, and 127 is every day. The mask 96 is Monday plus Tuesday, which
        // is not a listed combination, and it is expected to yield ALLDAY.
        Assert.Equal(day, E.GetToDayOfWeek(mask));
    }

    [Fact]
    public void EachMethodsDefaultForAnUnlistedByte()
    {
        // Byte 200 matches no listed case, so each assert below pins that method's fallback. Some
        // methods fall back to a real member, such as MALE, ORIGINAL, DELETENOTHING or INACTIVE,
        // rather than UNKNOWN. The checks with 0 show members that zero maps to.
        const byte unlisted = 200;
        Assert.Equal(E.CacheType.UNKNOWN, E.GetCacheTypeCode(unlisted));
        Assert.Equal(E.DataSearchType.UNKNOWN, E.GetDataSearchType(unlisted));
        Assert.Equal(E.EventApprovalStatus.UNKNOWN, E.GetEventApprovalStatus(unlisted));
        Assert.Equal(E.EventStatus.UNKNOWN, E.GetEventStatus(unlisted));
        Assert.Equal(E.EventStatus.CREATED, E.GetEventStatus(0));
        Assert.Equal(E.EventType.UNKNOWN, E.GetEventType(unlisted));
        Assert.Equal(E.GenderType.MALE, E.GetGenderType(unlisted));
        Assert.Equal(E.GenderType.FEMALE, E.GetGenderType(0));
        Assert.Equal(E.ImageSizeType.ORIGINAL, E.GetImageSizeType(unlisted));
        Assert.Equal(E.ListObjectsDeletionResult.DELETENOTHING, E.GetListObjectsDeletionResult(unlisted));
        Assert.Equal(E.ListObjectsDeletionResult.ALLFAILED, E.GetListObjectsDeletionResult(0));
        Assert.Equal(E.MallTypeCode.MARKET, E.GetMallTypeCode(0));
        Assert.Equal(E.MediaDataType.UNKNOWN, E.GetMediaDataType(unlisted));
        Assert.Equal(E.MessageType.UNKNOWN, E.GetMessageType(unlisted));
        Assert.Equal(E.MobileDevicePlatform.UNKNOWN, E.GetMobileDevicePlatform(unlisted));
        Assert.Equal(E.OperatorStatusType.INACTIVE, E.GetOperatorStatusType(unlisted));
        Assert.Equal(E.PictureType.UNKNOWN, E.GetPictureType(unlisted));
        Assert.Equal(E.ProximitySensorStatus.UNKNOWN, E.GetProximitySensorStatus(unlisted));
        Assert.Equal(E.UserStatusType.INACTIVE, E.GetUserStatusType(unlisted));
        Assert.Equal(E.UserStatusType.REGISTRATING, E.GetUserStatusType(0));
        Assert.Equal(E.ServiceCallReturnCode.UNKNOWN, E.GetServiceCallReturnCode(unlisted));
        Assert.Equal(E.UserSessionContext.UNKNOWN, E.GetUserSessionContext(unlisted));
        // GetUserSessionContext also takes a string, and an unmatched string falls back to UNKNOWN
        // just as an unmatched byte does.
        Assert.Equal(E.UserSessionContext.UNKNOWN, E.GetUserSessionContext("other"));
        Assert.Equal(E.ShopType.UNKNOWN, E.GetShopType(unlisted));
        Assert.Equal(E.TerminalType.UNKNOWN, E.GetTerminalType(unlisted));
        Assert.Equal(E.UpgradeType.NOUPGRADE, E.GetUpgradeType(0));
        Assert.Equal(E.UserType.ORDINARY, E.GetUserType(0));
    }
}
