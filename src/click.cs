/*
 * Hands a fixed JSON floor-map reply to the shared Api object when the scene starts. The click
 * component's Start builds the whole reply as one string and passes it to
 * Api.GetInstance().terminalSetMapFloor, and Update does nothing. The component keeps no fields or
 * state. The only ordering comes from Unity's lifecycle: the payload is sent once per enabled
 * instance of this component, before that instance's first frame update.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only lets a MonoBehaviour be added as a component when its class name matches its file
/// name, so renaming this class to anything other than click also means renaming click.cs. If more
/// than one GameObject carries this component, each copy sends the same payload to Api in its own
/// Start.
/// </summary>
public class click : MonoBehaviour {

    /// <summary>
    /// Unity calls Start once, while the component is enabled, before the first Update. The sample
    /// reply below is handed to Api.terminalSetMapFloor, as the native app's reply would be.
    /// </summary>
    void Start() {
        // The reply is one constant built from verbatim string pieces joined with +. Inside @"" a
        // doubled quote gives a single quote, and backslashes stay literal, so the \/ sequences
        // reach the JSON parser as the JSON escape for a forward slash. The top level holds three
        // keys: ResponseInfo (Code, Message), CacheInfo (TTL, Type, VersionBuildId) and a Shops
        // array. Each shop has ID, ShopType, Name, ShortName, U3dLogo, a Locations array,
        // HasOffers, InEvents and PicUrlBase. HasOffers and InEvents are JSON strings such as
        // "false", not booleans. The file has to be saved in an encoding that keeps the non-ASCII
        // characters in several names.
        string stringResult = @"{""ResponseInfo"":{""Code"":100,""Message"":""Get floor map data successful""}," +
		@"""CacheInfo"":{""TTL"":0,""Type"":1,""VersionBuildId"":""20140904110725,20140928115039""}," +
		@"""Shops"":[{""ID"":13,""ShopType"":1,""Name"":""EMPORIO ARMANI"",""ShortName"":""EMPORIO-ARMANI"",""U3dLogo"":""\/pics\/shop\/13\/logo\/0\/1_001.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_001""]}]," +
		@"""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":14,""ShopType"":1," +
		@"""Name"":""COACH"",""ShortName"":""COACH"",""U3dLogo"":""\/pics\/shop\/14\/logo\/0\/1_002.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_002""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":15,""ShopType"":1,""Name"":""CERRUTI 1881"",""ShortName"":""CERRUTI-1881""," +
		@"""U3dLogo"":""\/pics\/shop\/15\/logo\/0\/1_003.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_003""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":16," +
		@"""ShopType"":1,""Name"":""ETRO"",""ShortName"":""ETRO"",""U3dLogo"":""\/pics\/shop\/16\/logo\/0\/1_004.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_004""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":17,""ShopType"":1,""Name"":""ARMANI COLLECTION""," +
		@"""ShortName"":""ARMANI-COLLECTION"",""U3dLogo"":""\/pics\/shop\/17\/logo\/0\/1_005.png"",""Locations"":[{" +
		@"""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_005""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":18,""ShopType"":1,""Name"":""DAKS"",""ShortName"":""DAKS""," +
		@"""U3dLogo"":""\/pics\/shop\/18\/logo\/0\/1_006.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_006""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":19,""ShopType"":1," +
		@"""Name"":""Cartier"",""ShortName"":""CARTIER"",""U3dLogo"":""\/pics\/shop\/19\/logo\/0\/1_007.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_007""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":20,""ShopType"":1,""Name"":""IWC"",""ShortName"":""IWC""," +
		@"""U3dLogo"":""\/pics\/shop\/20\/logo\/0\/1_008.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_008""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":21," +
		@"""ShopType"":1,""Name"":""A.LANGE & SOHNE"",""ShortName"":""A-LANGE-SOHNE""," +
		@"""U3dLogo"":""\/pics\/shop\/21\/logo\/0\/1_009.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_009""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":22," +
		@"""ShopType"":1,""Name"":""Chopard"",""ShortName"":""CHOPARD""," +
		@"""U3dLogo"":""\/pics\/shop\/22\/logo\/0\/1_010.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_010""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":23," +
		@"""ShopType"":1,""Name"":""Giorgio Armani"",""ShortName"":""GIORGIO-ARMANI""," +
		@"""U3dLogo"":""\/pics\/shop\/23\/logo\/0\/1_011.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_011""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":24," +
		@"""ShopType"":1,""Name"":""La Prairie "",""ShortName"":""LA-PRAIRIE""," +
		@"""U3dLogo"":""\/pics\/shop\/24\/logo\/0\/1_012.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_012""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":25,""ShopType"":1," +
		@"""Name"":""HR"",""ShortName"":""HR"",""U3dLogo"":""\/pics\/shop\/25\/logo\/0\/1_013.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_013""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":26,""ShopType"":1,""Name"":""Lamer"",""ShortName"":""LAMER""," +
		@"""U3dLogo"":""\/pics\/shop\/26\/logo\/0\/1_014.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_014""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":27,""ShopType"":1," +
		@"""Name"":""Sisley"",""ShortName"":""SISLEY"",""U3dLogo"":""\/pics\/shop\/27\/logo\/0\/1_015.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_015""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":28,""ShopType"":1,""Name"":""L'occitane"",""ShortName"":""L-OCCITANE""," +
		@"""U3dLogo"":""\/pics\/shop\/28\/logo\/0\/1_016.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_016""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":29," +
		@"""ShopType"":1,""Name"":""Stenders"",""ShortName"":""STENDERS""," +
		@"""U3dLogo"":""\/pics\/shop\/29\/logo\/0\/1_017.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_017""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":30," +
		@"""ShopType"":1,""Name"":""Hermes香水"",""ShortName"":""HERMES香水""," +
		@"""U3dLogo"":""\/pics\/shop\/30\/logo\/0\/1_018.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_018""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":31,""ShopType"":1," +
		@"""Name"":""MAKE UP FOR EVER"",""ShortName"":""MAKE-UP-FOR-EVER""," +
		@"""U3dLogo"":""\/pics\/shop\/31\/logo\/0\/1_019.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_019""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":32," +
		@"""ShopType"":1,""Name"":""Guerlain"",""ShortName"":""GUERLAIN""," +
		@"""U3dLogo"":""\/pics\/shop\/32\/logo\/0\/1_020.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_020""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":33,""ShopType"":1," +
		@"""Name"":""Estee Lauder"",""ShortName"":""ESTEE-LAUDER""," +
		@"""U3dLogo"":""\/pics\/shop\/33\/logo\/0\/1_021.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_021""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":34," +
		@"""ShopType"":1,""Name"":""Chanel"",""ShortName"":""CHANEL""," +
		@"""U3dLogo"":""\/pics\/shop\/34\/logo\/0\/1_022.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_022""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":35," +
		@"""ShopType"":1,""Name"":""Dior"",""ShortName"":""Dior""," +
		@"""U3dLogo"":""\/pics\/shop\/35\/logo\/0\/1_023.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_023""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":36," +
		@"""ShopType"":1,""Name"":""Lancome"",""ShortName"":""LANCOME""," +
		@"""U3dLogo"":""\/pics\/shop\/36\/logo\/0\/1_024.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_024""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":37," +
		@"""ShopType"":1,""Name"":""Benefit"",""ShortName"":""BENEFIT""," +
		@"""U3dLogo"":""\/pics\/shop\/37\/logo\/0\/1_025.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_025""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":38,""ShopType"":1," +
		@"""Name"":""Jurlique"",""ShortName"":""JURLIQUE""," +
		@"""U3dLogo"":""\/pics\/shop\/38\/logo\/0\/1_026.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_026""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":39," +
		@"""ShopType"":1,""Name"":""Shiseido"",""ShortName"":""SHISEIDO""," +
		@"""U3dLogo"":""\/pics\/shop\/39\/logo\/0\/1_027.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_027""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":40," +
		@"""ShopType"":1,""Name"":""Biotherm"",""ShortName"":""BIOTHERM""," +
		@"""U3dLogo"":""\/pics\/shop\/40\/logo\/0\/1_028.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_028""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":41," +
		@"""ShopType"":1,""Name"":""BOBBI BROWN"",""ShortName"":""BOBBI-BROWN""," +
		@"""U3dLogo"":""\/pics\/shop\/41\/logo\/0\/1_029.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_029""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":42," +
		@"""ShopType"":1,""Name"":""Kiehl's"",""ShortName"":""KIEHLS""," +
		@"""U3dLogo"":""\/pics\/shop\/42\/logo\/0\/1_030.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_030""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":43,""ShopType"":1," +
		@"""Name"":""Fancl"",""ShortName"":""FANCL"",""U3dLogo"":""\/pics\/shop\/43\/logo\/0\/1_031.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_031""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":44,""ShopType"":1,""Name"":""Kose"",""ShortName"":""KOSE""," +
		@"""U3dLogo"":""\/pics\/shop\/44\/logo\/0\/1_032.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_032""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":45,""ShopType"":1," +
		@"""Name"":""L’oreal"",""ShortName"":""L-OREAL"",""U3dLogo"":""\/pics\/shop\/45\/logo\/0\/1_003.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_033""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":46,""ShopType"":1,""Name"":""Aupres"",""ShortName"":""AUPRES""," +
		@"""U3dLogo"":""\/pics\/shop\/46\/logo\/0\/1_034.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_034""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":47," +
		@"""ShopType"":1,""Name"":""SK-II"",""ShortName"":""SK-II""," +
		@"""U3dLogo"":""\/pics\/shop\/47\/logo\/0\/1_035.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_035""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":48,""ShopType"":1," +
		@"""Name"":""Clinique"",""ShortName"":""CLINIQUE"",""U3dLogo"":""\/pics\/shop\/48\/logo\/0\/1_036.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_036""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":49,""ShopType"":1,""Name"":""Shu uemura"",""ShortName"":""SHU-UEMURA""," +
		@"""U3dLogo"":""\/pics\/shop\/49\/logo\/0\/1_037.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_037""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":50,""ShopType"":1," +
		@"""Name"":""Clarins"",""ShortName"":""CLARINS"",""U3dLogo"":""\/pics\/shop\/50\/logo\/0\/1_038.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_038""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":51,""ShopType"":1,""Name"":""M.A.C"",""ShortName"":""MAC""," +
		@"""U3dLogo"":""\/pics\/shop\/51\/logo\/0\/1_039.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_039""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":52," +
		@"""ShopType"":1,""Name"":""Origins"",""ShortName"":""ORIGINS""," +
		@"""U3dLogo"":""\/pics\/shop\/52\/logo\/0\/1_040.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_040""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":53,""ShopType"":1," +
		@"""Name"":""Laneige "",""ShortName"":""LANEIGE"",""U3dLogo"":""\/pics\/shop\/53\/logo\/0\/1_041.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_041""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":54,""ShopType"":1,""Name"":""H2o"",""ShortName"":""H2O""," +
		@"""U3dLogo"":""\/pics\/shop\/54\/logo\/0\/1_042.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_042""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":55," +
		@"""ShopType"":1,""Name"":""Olay"",""ShortName"":""OLAY""," +
		@"""U3dLogo"":""\/pics\/shop\/55\/logo\/0\/1_043.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_043""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":56,""ShopType"":1," +
		@"""Name"":""BURBERRY香水 "",""ShortName"":""BURBERRY香水 ""," +
		@"""U3dLogo"":""\/pics\/shop\/56\/logo\/0\/1_044.png"",""Locations"":[{" +
		@"""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_044""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":57,""ShopType"":1,""Name"":""BVLGARI香水"",""ShortName"":""BVLGARI香水""," +
		@"""U3dLogo"":""\/pics\/shop\/57\/logo\/0\/1_045.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_045""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":58," +
		@"""ShopType"":1,""Name"":""BURBERRY"",""ShortName"":""BURBERRY""," +
		@"""U3dLogo"":""\/pics\/shop\/58\/logo\/0\/1_046.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_046""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":59," +
		@"""ShopType"":1,""Name"":""GIVENCHY"",""ShortName"":""GIVENCHY""," +
		@"""U3dLogo"":""\/pics\/shop\/59\/logo\/0\/1_047.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_047""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":60,""ShopType"":1," +
		@"""Name"":""Aquascutum"",""ShortName"":""AQUASCUTUM""," +
		@"""U3dLogo"":""\/pics\/shop\/60\/logo\/0\/1_048.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_048""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":61," +
		@"""ShopType"":1,""Name"":""PAUL&SHARK"",""ShortName"":""PAUL-SHARK""," +
		@"""U3dLogo"":""\/pics\/shop\/61\/logo\/0\/1_049.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_049""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":62," +
		@"""ShopType"":1,""Name"":""大名府眼镜"",""ShortName"":""大名府眼镜""," +
		@"""U3dLogo"":""\/pics\/shop\/62\/logo\/0\/1_050.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_050""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":64," +
		@"""ShopType"":1,""Name"":""钟表维修"",""ShortName"":""钟表维修""," +
		@"""U3dLogo"":""\/pics\/shop\/64\/logo\/0\/1_052.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_052""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":65,""ShopType"":1," +
		@"""Name"":""Swarovski"",""ShortName"":""SWAROVSKI""," +
		@"""U3dLogo"":""\/pics\/shop\/65\/logo\/0\/1_053.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_053""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":66," +
		@"""ShopType"":1,""Name"":""BVLGARI"",""ShortName"":""BVLGARI""," +
		@"""U3dLogo"":""\/pics\/shop\/66\/logo\/0\/1_054.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_054""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":67," +
		@"""ShopType"":1,""Name"":""OMEGA"",""ShortName"":""OMEGA""," +
		@"""U3dLogo"":""\/pics\/shop\/67\/logo\/0\/1_055.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_055""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":68," +
		@"""ShopType"":1,""Name"":""MONTBLANC"",""ShortName"":""MONT-BLANC""," +
		@"""U3dLogo"":""\/pics\/shop\/68\/logo\/0\/1_056.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_056""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":69,""ShopType"":1," +
		@"""Name"":""VERTU"",""ShortName"":""VERTU"",""U3dLogo"":""\/pics\/shop\/69\/logo\/0\/1_057.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_057""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":70,""ShopType"":1,""Name"":""MCM"",""ShortName"":""MCM""," +
		@"""U3dLogo"":""\/pics\/shop\/70\/logo\/0\/1_058.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_058""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":71," +
		@"""ShopType"":1,""Name"":""JAEGER-LECOULTRE"",""ShortName"":""JAEGER-LECOULTRE""," +
		@"""U3dLogo"":""\/pics\/shop\/71\/logo\/0\/1_059.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_059""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":72,""ShopType"":1," +
		@"""Name"":""ROLEX"",""ShortName"":""ROLEX"",""U3dLogo"":""\/pics\/shop\/72\/logo\/0\/1_060.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_060""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":73,""ShopType"":1,""Name"":""PANERAI"",""ShortName"":""PANERAI""," +
		@"""U3dLogo"":""\/pics\/shop\/73\/logo\/0\/1_061.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_061""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":74,""ShopType"":1," +
		@"""Name"":""GUCCI"",""ShortName"":""GUCCI"",""U3dLogo"":""\/pics\/shop\/74\/logo\/0\/1_062.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_062""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":75,""ShopType"":1,""Name"":""ZARA"",""ShortName"":""ZARA""," +
		@"""U3dLogo"":""\/pics\/shop\/75\/logo\/0\/1_063.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_063""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":76," +
		@"""ShopType"":1,""Name"":""ARMANI JEANS"",""ShortName"":""ARMANI-JEANS""," +
		@"""U3dLogo"":""\/pics\/shop\/76\/logo\/0\/1_064.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_064""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":77," +
		@"""ShopType"":1,""Name"":""Davidoff"",""ShortName"":""DAVIDOFF""," +
		@"""U3dLogo"":""\/pics\/shop\/77\/logo\/0\/1_065.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_065""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":78,""ShopType"":1," +
		@"""Name"":""大世界眼镜"",""ShortName"":""大世界眼镜"",""U3dLogo"":""\/pics\/shop\/78\/logo\/0\/1_066.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_066""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":79,""ShopType"":1,""Name"":""HUGO BOSS"",""ShortName"":""HUGO-BOSS""," +
		@"""U3dLogo"":""\/pics\/shop\/79\/logo\/0\/1_067.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_067""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":80,""ShopType"":1," +
		@"""Name"":""VERSACE COLLECION"",""ShortName"":""VERSACE""," +
		@"""U3dLogo"":""\/pics\/shop\/80\/logo\/0\/1_068.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_068""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":81,""ShopType"":1," +
		@"""Name"":""PAL ZILERI"",""ShortName"":""PAL-ZILERI""," +
		@"""U3dLogo"":""\/pics\/shop\/81\/logo\/0\/1_069.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_069""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":82,""ShopType"":1," +
		@"""Name"":""GIEVES&HAWKES"",""ShortName"":""G-H"",""U3dLogo"":""\/pics\/shop\/82\/logo\/0\/1_070.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_070""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":83,""ShopType"":1,""Name"":""A.TESTONI"",""ShortName"":""A-TESTONI""," +
		@"""U3dLogo"":""\/pics\/shop\/83\/logo\/0\/1_071.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_071""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":84,""ShopType"":1," +
		@"""Name"":""CLASS CAVALLI"",""ShortName"":""CLASSCAVALLI""," +
		@"""U3dLogo"":""\/pics\/shop\/84\/logo\/0\/1_072.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_072""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":85,""ShopType"":1," +
		@"""Name"":""KENT&CURWEN"",""ShortName"":""K-C"",""U3dLogo"":""\/pics\/shop\/85\/logo\/0\/1_073.png""" +
		@",""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"" "",""U3dNames"":[""1_073""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":86,""ShopType"":1,""Name"":""星巴克"",""ShortName"":""星巴克""," +
		@"""U3dLogo"":""\/pics\/shop\/86\/logo\/0\/1_074.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":1,""Address"":"" ""," +
		@"""U3dNames"":[""1_074""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":1043," +
		@"""ShopType"":1,""Name"":""圣罗兰"",""ShortName"":""圣罗兰"",""U3dLogo"":""\/pics\/shop\/1043\/logo\/0\/1_075""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":1," +
		@"""Address"":"""",""U3dNames"":[]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":1,""ShopType"":1,""Name"":""花多霓雅面包"",""ShortName"":""花多霓雅面包"",""U3dLogo"":""\/pics\/shop\/1\/logo\/0\/28050327.jpg""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_001""]}],""HasOffers"":""true"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":2,""ShopType"":1," +
		@"""Name"":""同仁堂"",""ShortName"":""同仁堂"",""U3dLogo"":""\/pics\/shop\/2\/logo\/0\/8_002.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_002""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":3,""ShopType"":1,""Name"":""裕香源茶叶"",""ShortName"":""裕香源茶叶""," +
		@"""U3dLogo"":""\/pics\/shop\/3\/logo\/0\/8_003.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":8,""Address"":"" ""," +
		@"""U3dNames"":[""8_003""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":4,""ShopType"":1," +
		@"""Name"":""益丰洋酒"",""ShortName"":""益丰洋酒"",""U3dLogo"":""\/pics\/shop\/4\/logo\/0\/8_004.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_004""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":5,""ShopType"":1,""Name"":""高档白酒 烟具"",""ShortName"":""高档白酒烟具""," +
		@"""U3dLogo"":""\/pics\/shop\/5\/logo\/0\/8_005.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":8,""Address"":"" ""," +
		@"""U3dNames"":[""8_005""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":6,""ShopType"":1," +
		@"""Name"":""龙玺香烟"",""ShortName"":""龙玺香烟"",""U3dLogo"":""\/pics\/shop\/6\/logo\/0\/8_006.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_006""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":7,""ShopType"":1,""Name"":""长生岛"",""ShortName"":""长生岛""," +
		@"""U3dLogo"":""\/pics\/shop\/7\/logo\/0\/8_007.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":8,""Address"":"" ""," +
		@"""U3dNames"":[""8_007""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":8,""ShopType"":1," +
		@"""Name"":""海晏堂"",""ShortName"":""海晏堂"",""U3dLogo"":""\/pics\/shop\/8\/logo\/0\/8_008.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_008""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":9,""ShopType"":1,""Name"":""酿神"",""ShortName"":""酿神""," +
		@"""U3dLogo"":""\/pics\/shop\/9\/logo\/0\/8_009.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":8,""Address"":"" ""," +
		@"""U3dNames"":[""8_009""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":10,""ShopType"":1," +
		@"""Name"":""麦当劳"",""ShortName"":""麦当劳"",""U3dLogo"":""\/pics\/shop\/10\/logo\/0\/8_010.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_010""]},{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":9,""Address"":"""",""U3dNames"":[]}]," +
		@"""HasOffers"":""false"",""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}," +
		@"{""ID"":11,""ShopType"":1,""Name"":""招商银行"",""ShortName"":""招商银行""," +
		@"""U3dLogo"":""\/pics\/shop\/11\/logo\/0\/8_011.png"",""Locations"":[{""MobileNavigation"":false," +
		@"""LocationX"":100,""LocationY"":100,""LocationZ"":8,""Address"":"" ""," +
		@"""U3dNames"":[""8_011""]}],""HasOffers"":""false"",""InEvents"":""false""," +
		@"""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""},{""ID"":12,""ShopType"":1," +
		@"""Name"":""面包新语"",""ShortName"":""面包新语"",""U3dLogo"":""\/pics\/shop\/12\/logo\/0\/8_012.png""," +
		@"""Locations"":[{""MobileNavigation"":false,""LocationX"":100,""LocationY"":100,""LocationZ"":8," +
		@"""Address"":"" "",""U3dNames"":[""8_012""]}],""HasOffers"":""false""," +
		@"""InEvents"":""false"",""PicUrlBase"":""http:\/\/203.0.113.10\/webserver""}]}";
        // This runs exactly once per component, because Unity calls Start once. Any exception
        // thrown while terminalSetMapFloor handles the string escapes from Start, and no code
        // follows the call. Changing the shape of the JSON above, such as renaming keys or turning
        // the quoted HasOffers and InEvents values into real booleans, changes what
        // terminalSetMapFloor receives.
        Api.GetInstance().terminalSetMapFloor(stringResult);
    }


    /// <summary>
    /// Unity calls Update every frame while the component is enabled. The body is empty, so the
    /// per-frame call has no effect, and all of this component's work happens in Start.
    /// </summary>
    void Update() {

    }
}
