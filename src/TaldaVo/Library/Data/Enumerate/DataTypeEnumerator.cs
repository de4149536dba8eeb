/*
 * Converts single byte codes into the enums declared in the same class, with one static method per
 * enum plus a string overload for UserSessionContext. Each method is a plain switch with no shared
 * state, so the order of calls does not matter. Every method returns a member for any byte: a byte
 * that no case lists falls to a default. That default is UNKNOWN where the enum has one, and
 * otherwise a chosen member such as MALE, MARKET, ORIGINAL, INACTIVE, NOUPGRADE, ORDINARY,
 * DELETENOTHING or ALLDAY. In most methods each case byte equals the numeric value of the member
 * it returns.
 */
using System;
namespace TaldaVo.Library.Data.Enumerate
{
    /// <summary>
    /// Holds only static members; code outside refers to the nested enums as DataTypeEnumerator
    /// followed by the enum name.
    /// </summary>
    public class DataTypeEnumerator
    {
        /// <summary>
        /// Byte 0 and any byte above 2 both give UNKNOWN, so a caller cannot tell an explicit
        /// unknown from an unrecognised code.
        /// </summary>
        public static CacheType GetCacheTypeCode(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return CacheType.UNKNOWN;
                case 1:
                    return CacheType.VERSIONORBUILDID;
                case 2:
                    return CacheType.TTL;
                default:
                    return CacheType.UNKNOWN;
            }
        }
        /// <summary>
        /// Codes 1 to 3 map one-to-one; 0 and everything above 3 give UNKNOWN.
        /// </summary>
        public static DataSearchType GetDataSearchType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return DataSearchType.UNKNOWN;
                case 1:
                    return DataSearchType.SHOP;
                case 2:
                    return DataSearchType.SHOPCATEGORY;
                case 3:
                    return DataSearchType.EVENT;
                default:
                    return DataSearchType.UNKNOWN;
            }
        }
        /// <summary>
        /// The single days are bit values, from Monday 64 down to Sunday 1, and the named groups
        /// equal their sums: WORKDAY 124 = 64+32+16+8+4, WEEKEND 3 = 2+1, SHOTDAY 126 adds
        /// Saturday's 2 to WORKDAY, LONGDAY 6 = 4+2, ALLDAY 127 is all seven and RESTDAY 0 is none.
        /// Only these thirteen bytes are recognised; any other combination, such as 96, returns
        /// ALLDAY rather than the days it contains.
        /// </summary>
        public static DayOfWeek GetToDayOfWeek(byte typeByte)
        {
            switch (typeByte)
            {
                case 127:
                    return DayOfWeek.ALLDAY;
                case 124:
                    return DayOfWeek.WORKDAY;
                case 3:
                    return DayOfWeek.WEEKEND;
                case 126:
                    return DayOfWeek.SHOTDAY;
                case 6:
                    return DayOfWeek.LONGDAY;
                case 0:
                    return DayOfWeek.RESTDAY;
                case 64:
                    return DayOfWeek.MONDAY;
                case 32:
                    return DayOfWeek.TUESDAY;
                case 16:
                    return DayOfWeek.WEDNESDAY;
                case 8:
                    return DayOfWeek.THURSDAY;
                case 4:
                    return DayOfWeek.FRIDAY;
                case 2:
                    return DayOfWeek.SATURDAY;
                case 1:
                    return DayOfWeek.SUNDAY;
                default:
                    return DayOfWeek.ALLDAY;
            }
        }
        /// <summary>
        /// The codes are spaced values, not a sequence: 10, 15, 20, 30, 38, 39, 40 and 50. A byte
        /// between them, such as 25, returns UNKNOWN.
        /// </summary>
        public static EventApprovalStatus GetEventApprovalStatus(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return EventApprovalStatus.UNKNOWN;
                case 10:
                    return EventApprovalStatus.INVALIDTYPE;
                case 15:
                    return EventApprovalStatus.INVALIDSTATUS;
                case 20:
                    return EventApprovalStatus.FAILEDREJECTED;
                case 30:
                    return EventApprovalStatus.FAILEDAPPROVED;
                case 38:
                    return EventApprovalStatus.FAILEDNONEXIST;
                case 39:
                    return EventApprovalStatus.FAILEDEXCEPTION;
                case 40:
                    return EventApprovalStatus.SUCCEEDREJECTED;
                case 50:
                    return EventApprovalStatus.SUCCEEDAPPROVED;
                default:
                    return EventApprovalStatus.UNKNOWN;
            }
        }
        /// <summary>
        /// Here 0 means CREATED, not UNKNOWN; UNKNOWN is 255, which both the explicit case and the
        /// default return.
        /// </summary>
        public static EventStatus GetEventStatus(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return EventStatus.CREATED;
                case 10:
                    return EventStatus.APPROVED;
                case 20:
                    return EventStatus.REJECTED;
                case 255:
                    return EventStatus.UNKNOWN;
                default:
                    return EventStatus.UNKNOWN;
            }
        }
        /// <summary>
        /// Byte 0 and bytes above 2 give UNKNOWN; MALLEVENT is 1 and SHOPEVENT is 2.
        /// </summary>
        public static EventType GetEventType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return EventType.UNKNOWN;
                case 1:
                    return EventType.MALLEVENT;
                case 2:
                    return EventType.SHOPEVENT;
                default:
                    return EventType.UNKNOWN;
            }
        }
        /// <summary>
        /// Byte 0 gives FEMALE and every other byte gives MALE, including 1, the numeric value of
        /// MALE, and 2, the only code listed for it.
        /// </summary>
        public static GenderType GetGenderType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return GenderType.FEMALE;
                case 2:
                    return GenderType.MALE;
                default:
                    return GenderType.MALE;
            }
        }
        /// <summary>
        /// Codes 0 to 11 map one-to-one onto the enum values; bytes above 11 fall back to ORIGINAL.
        /// </summary>
        public static ImageSizeType GetImageSizeType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return ImageSizeType.ORIGINAL;
                case 1:
                    return ImageSizeType.LOW;
                case 2:
                    return ImageSizeType.IOSMEDIUM;
                case 3:
                    return ImageSizeType.IOSHIGH;
                case 4:
                    return ImageSizeType.IOSXHIGH;
                case 5:
                    return ImageSizeType.ANDROIDMEDIUM;
                case 6:
                    return ImageSizeType.ANDROIDHIGH;
                case 7:
                    return ImageSizeType.ANDROIDXHIGH;
                case 8:
                    return ImageSizeType.JCP;
                case 9:
                    return ImageSizeType.U3D;
                case 10:
                    return ImageSizeType.HDIOS;
                case 11:
                    return ImageSizeType.HDANDROID;
                default:
                    return ImageSizeType.ORIGINAL;
            }
        }
        /// <summary>
        /// Unlisted bytes give DELETENOTHING, the same result as code 100.
        /// </summary>
        public static ListObjectsDeletionResult GetListObjectsDeletionResult(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return ListObjectsDeletionResult.ALLFAILED;
                case 10:
                    return ListObjectsDeletionResult.PARTIALDELETED;
                case 20:
                    return ListObjectsDeletionResult.ALLDELETED;
                case 100:
                    return ListObjectsDeletionResult.DELETENOTHING;
                default:
                    return ListObjectsDeletionResult.DELETENOTHING;
            }
        }
        /// <summary>
        /// MallTypeCode has no zero member; byte 0 and bytes from 3 upward fall back to MARKET,
        /// which is code 1.
        /// </summary>
        public static MallTypeCode GetMallTypeCode(byte typeByte)
        {
            switch (typeByte)
            {
                case 1:
                    return MallTypeCode.MARKET;
                case 2:
                    return MallTypeCode.SHOPPINGCENTER;
                default:
                    return MallTypeCode.MARKET;
            }
        }
        /// <summary>
        /// IMAGE 1 and VIDEO 2 are the only listed codes; any other byte gives UNKNOWN.
        /// </summary>
        public static MediaDataType GetMediaDataType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return MediaDataType.UNKNOWN;
                case 1:
                    return MediaDataType.IMAGE;
                case 2:
                    return MediaDataType.VIDEO;
                default:
                    return MediaDataType.UNKNOWN;
            }
        }
        /// <summary>
        /// Codes 1 to 3 are listed; 0 and higher bytes give UNKNOWN.
        /// </summary>
        public static MessageType GetMessageType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return MessageType.UNKNOWN;
                case 1:
                    return MessageType.ACKNOWLEDGEMENT;
                case 2:
                    return MessageType.JCPHEARTBEAT;
                case 3:
                    return MessageType.MOBILESTATISTICS;
                default:
                    return MessageType.UNKNOWN;
            }
        }
        /// <summary>
        /// Codes 1 to 4 are listed, with phones before tablets; 0 and anything above 4 give
        /// UNKNOWN.
        /// </summary>
        public static MobileDevicePlatform GetMobileDevicePlatform(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return MobileDevicePlatform.UNKNOWN;
                case 1:
                    return MobileDevicePlatform.ANDROIDPHONE;
                case 2:
                    return MobileDevicePlatform.IOSPHONE;
                case 3:
                    return MobileDevicePlatform.ANDROIDTABLET;
                case 4:
                    return MobileDevicePlatform.IOSTABLET;
                default:
                    return MobileDevicePlatform.UNKNOWN;
            }
        }
        /// <summary>
        /// Unlisted bytes give INACTIVE, so an unrecognised status reads the same as code 0.
        /// </summary>
        public static OperatorStatusType GetOperatorStatusType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return OperatorStatusType.INACTIVE;
                case 1:
                    return OperatorStatusType.ACTIVE;
                case 2:
                    return OperatorStatusType.INITIATIVE_BLOCK;
                case 3:
                    return OperatorStatusType.PASSIVE_BLOCK;
                case 4:
                    return OperatorStatusType.OTHER_BLOCK;
                default:
                    return OperatorStatusType.INACTIVE;
            }
        }
        /// <summary>
        /// Codes 1 and 2 are listed; 0 and higher bytes give UNKNOWN.
        /// </summary>
        public static PictureType GetPictureType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return PictureType.UNKNOWN;
                case 1:
                    return PictureType.SHOPPICTURE;
                case 2:
                    return PictureType.EVENTPICTURE;
                default:
                    return PictureType.UNKNOWN;
            }
        }
        /// <summary>
        /// Only 0, 50 and 100 are recognised; 75, for example, returns UNKNOWN.
        /// </summary>
        public static ProximitySensorStatus GetProximitySensorStatus(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return ProximitySensorStatus.UNKNOWN;
                case 50:
                    return ProximitySensorStatus.INACTIVE;
                case 100:
                    return ProximitySensorStatus.ACTIVE;
                default:
                    return ProximitySensorStatus.UNKNOWN;
            }
        }
        /// <summary>
        /// ACTIVE is 1 and INACTIVE is 10; bytes 2 to 9 and bytes above 10 all fall back to
        /// INACTIVE.
        /// </summary>
        public static UserStatusType GetUserStatusType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return UserStatusType.REGISTRATING;
                case 1:
                    return UserStatusType.ACTIVE;
                case 10:
                    return UserStatusType.INACTIVE;
                default:
                    return UserStatusType.INACTIVE;
            }
        }
        /// <summary>
        /// Success members take 75 to 100 and failure members 110 to 118; a byte in a gap, such as
        /// 112, returns UNKNOWN rather than a nearby failure.
        /// </summary>
        public static ServiceCallReturnCode GetServiceCallReturnCode(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return ServiceCallReturnCode.UNKNOWN;
                case 75:
                    return ServiceCallReturnCode.SUCCESSWITHWARNING;
                case 85:
                    return ServiceCallReturnCode.SUCCESSNODATA;
                case 90:
                    return ServiceCallReturnCode.SUCCESSNOCHANGE;
                case 100:
                    return ServiceCallReturnCode.SUCCESS;
                case 110:
                    return ServiceCallReturnCode.FAILED;
                case 111:
                    return ServiceCallReturnCode.FAILEDILLEGALOPERATION;
                case 115:
                    return ServiceCallReturnCode.FAILEDNONEXISTSESSION;
                case 116:
                    return ServiceCallReturnCode.FAILEDUNMATCHEDSOURCEIP;
                case 117:
                    return ServiceCallReturnCode.FAILEDUNMATCHEDUSERID;
                case 118:
                    return ServiceCallReturnCode.FAILEDEXPIREDSESSION;
                default:
                    return ServiceCallReturnCode.UNKNOWN;
            }
        }
        /// <summary>
        /// Byte overload: 1 gives SMOPERATOR and every other byte gives UNKNOWN.
        /// </summary>
        public static UserSessionContext GetUserSessionContext(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return UserSessionContext.UNKNOWN;
                case 1:
                    return UserSessionContext.SMOPERATOR;
                default:
                    return UserSessionContext.UNKNOWN;
            }
        }
        /// <summary>
        /// Matches member names after upper-casing, so "smOperator" gives SMOPERATOR, and unmatched
        /// text falls out of the switch to UNKNOWN. A null argument throws NullReferenceException
        /// from ToUpper.
        /// </summary>
        public static UserSessionContext GetUserSessionContext(string contextString)
        {
            switch (contextString.ToUpper())
            {
                case "UNKNOWN":
                {
                    return UserSessionContext.UNKNOWN;
                }
                case "SMOPERATOR":
                {
                    return UserSessionContext.SMOPERATOR;
                }
            }
            return UserSessionContext.UNKNOWN;
        }
        /// <summary>
        /// Codes 1 to 6 are listed; 0 and bytes above 6 return UNKNOWN.
        /// </summary>
        public static ShopType GetShopType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return ShopType.UNKNOWN;
                case 1:
                    return ShopType.ORDINARY;
                case 2:
                    return ShopType.CUSTOMERSERVICE;
                case 3:
                    return ShopType.CASHIER;
                case 4:
                    return ShopType.STAIR;
                case 5:
                    return ShopType.ELEVATOR;
                case 6:
                    return ShopType.WASHROOM;
                default:
                    return ShopType.UNKNOWN;
            }
        }
        /// <summary>
        /// Codes 1 to 4 are listed; 0 and bytes above 4 return UNKNOWN.
        /// </summary>
        public static TerminalType GetTerminalType(byte typeByte)
        {
            switch (typeByte)
            {
                case 0:
                    return TerminalType.UNKNOWN;
                case 1:
                    return TerminalType.JCP;
                case 2:
                    return TerminalType.MOBILE;
                case 3:
                    return TerminalType.SERVICEDAEMON;
                case 4:
                    return TerminalType.MANAGEMENTCONSOLE;
                default:
                    return TerminalType.UNKNOWN;
            }
        }
        /// <summary>
        /// Unlisted bytes, including 0, give NOUPGRADE, so an unrecognised code never reports a
        /// required upgrade.
        /// </summary>
        public static UpgradeType GetUpgradeType(byte typeByte)
        {
            switch (typeByte)
            {
                case 1:
                    return UpgradeType.NOUPGRADE;
                case 2:
                    return UpgradeType.OPTIONALUPGRADE;
                case 3:
                    return UpgradeType.MUSTHAVEUPGRADE;
                default:
                    return UpgradeType.NOUPGRADE;
            }
        }
        /// <summary>
        /// Unlisted bytes, including 0, give ORDINARY.
        /// </summary>
        public static UserType GetUserType(byte typeByte)
        {
            switch (typeByte)
            {
                case 1:
                    return UserType.ORDINARY;
                case 2:
                    return UserType.MEMBER;
                default:
                    return UserType.ORDINARY;
            }
        }
        /// <summary>
        /// Members of these enums carry the codes that the matching Get methods switch on; every
        /// value lies within 0 to 255, so it fits the byte those methods take.
        /// </summary>
        [System.SerializableAttribute()]
        public enum CacheType
        {
            UNKNOWN = 0,
            VERSIONORBUILDID = 1,
            TTL = 2,
        }
        [System.SerializableAttribute()]
        public enum DataSearchType
        {
            UNKNOWN = 0,
            SHOP = 1,
            SHOPCATEGORY = 2,
            EVENT = 3,
        }
        /// <summary>
        /// Inside this class, DayOfWeek names this enum rather than System.DayOfWeek, even with
        /// using System; code elsewhere that imports both must qualify one of them.
        /// </summary>
        [System.SerializableAttribute()]
        public enum DayOfWeek
        {
            ALLDAY = 127,
            WORKDAY = 124,
            SHOTDAY = 126,
            LONGDAY = 6,
            WEEKEND = 3,
            RESTDAY = 0,
            MONDAY = 64,
            TUESDAY = 32,
            WEDNESDAY = 16,
            THURSDAY = 8,
            FRIDAY = 4,
            SATURDAY = 2,
            SUNDAY = 1,
        }
        /// <summary>
        /// Values are spaced: the FAILED members lie from 20 to 39 and the SUCCEED members at 40
        /// and 50.
        /// </summary>
        [System.SerializableAttribute()]
        public enum EventApprovalStatus
        {
            UNKNOWN = 0,
            INVALIDTYPE = 10,
            INVALIDSTATUS = 15,
            FAILEDREJECTED = 20,
            FAILEDAPPROVED = 30,
            FAILEDNONEXIST = 38,
            FAILEDEXCEPTION = 39,
            SUCCEEDREJECTED = 40,
            SUCCEEDAPPROVED = 50,
        }
        /// <summary>
        /// UNKNOWN is 255, the largest byte, which leaves 0 to CREATED.
        /// </summary>
        [System.SerializableAttribute()]
        public enum EventStatus
        {
            CREATED = 0,
            APPROVED = 10,
            REJECTED = 20,
            UNKNOWN = 255,
        }
        [System.SerializableAttribute()]
        public enum EventType
        {
            UNKNOWN = 0,
            MALLEVENT = 1,
            SHOPEVENT = 2,
        }
        [System.SerializableAttribute()]
        public enum GenderType
        {
            FEMALE = 0,
            MALE = 1,
        }
        [System.SerializableAttribute()]
        public enum ImageSizeType
        {
            ORIGINAL = 0,
            LOW = 1,
            IOSMEDIUM = 2,
            IOSHIGH = 3,
            IOSXHIGH = 4,
            ANDROIDMEDIUM = 5,
            ANDROIDHIGH = 6,
            ANDROIDXHIGH = 7,
            JCP = 8,
            U3D = 9,
            HDIOS = 10,
            HDANDROID = 11,
        }
        /// <summary>
        /// Results rise from ALLFAILED 0 to ALLDELETED 20, with DELETENOTHING set apart at 100.
        /// </summary>
        [System.SerializableAttribute()]
        public enum ListObjectsDeletionResult
        {
            ALLFAILED = 0,
            PARTIALDELETED = 10,
            ALLDELETED = 20,
            DELETENOTHING = 100,
        }
        /// <summary>
        /// No member is 0, so default(MallTypeCode) is a value outside the declared members.
        /// </summary>
        [System.SerializableAttribute()]
        public enum MallTypeCode
        {
            MARKET = 1,
            SHOPPINGCENTER = 2,
        }
        [System.SerializableAttribute()]
        public enum MediaDataType
        {
            UNKNOWN = 0,
            IMAGE = 1,
            VIDEO = 2,
        }
        [System.SerializableAttribute()]
        public enum MessageType
        {
            UNKNOWN = 0,
            ACKNOWLEDGEMENT = 1,
            JCPHEARTBEAT = 2,
            MOBILESTATISTICS = 3,
        }
        [System.SerializableAttribute()]
        public enum MobileDevicePlatform
        {
            UNKNOWN = 0,
            ANDROIDPHONE = 1,
            IOSPHONE = 2,
            ANDROIDTABLET = 3,
            IOSTABLET = 4,
        }
        [System.SerializableAttribute()]
        public enum OperatorStatusType
        {
            INACTIVE = 0,
            ACTIVE = 1,
            INITIATIVE_BLOCK = 2,
            PASSIVE_BLOCK = 3,
            OTHER_BLOCK = 4,
        }
        [System.SerializableAttribute()]
        public enum PictureType
        {
            UNKNOWN = 0,
            SHOPPICTURE = 1,
            EVENTPICTURE = 2,
        }
        /// <summary>
        /// INACTIVE and ACTIVE sit at 50 and 100, which leaves 0 for UNKNOWN.
        /// </summary>
        [System.SerializableAttribute()]
        public enum ProximitySensorStatus
        {
            UNKNOWN = 0,
            INACTIVE = 50,
            ACTIVE = 100,
        }
        [System.SerializableAttribute()]
        public enum ServiceCallReturnCode
        {
            UNKNOWN = 0,
            SUCCESSWITHWARNING = 75,
            SUCCESSNODATA = 85,
            SUCCESSNOCHANGE = 90,
            SUCCESS = 100,
            FAILED = 110,
            FAILEDILLEGALOPERATION = 111,
            FAILEDNONEXISTSESSION = 115,
            FAILEDUNMATCHEDSOURCEIP = 116,
            FAILEDUNMATCHEDUSERID = 117,
            FAILEDEXPIREDSESSION = 118,
        }
        [System.SerializableAttribute()]
        public enum ShopType
        {
            UNKNOWN = 0,
            ORDINARY = 1,
            CUSTOMERSERVICE = 2,
            CASHIER = 3,
            STAIR = 4,
            ELEVATOR = 5,
            WASHROOM = 6,
        }
        [System.SerializableAttribute()]
        public enum TerminalType
        {
            UNKNOWN = 0,
            JCP = 1,
            MOBILE = 2,
            SERVICEDAEMON = 3,
            MANAGEMENTCONSOLE = 4,
        }
        /// <summary>
        /// Like MallTypeCode and UserType, this enum has no zero member, so a field left at its
        /// default holds 0, which names no member.
        /// </summary>
        [System.SerializableAttribute()]
        public enum UpgradeType
        {
            NOUPGRADE = 1,
            OPTIONALUPGRADE = 2,
            MUSTHAVEUPGRADE = 3,
        }
        /// <summary>
        /// Both GetUserSessionContext overloads return these members, and the string overload
        /// matches their names.
        /// </summary>
        [System.SerializableAttribute()]
        public enum UserSessionContext
        {
            UNKNOWN = 0,
            SMOPERATOR = 1,
        }
        [System.SerializableAttribute()]
        public enum UserStatusType
        {
            REGISTRATING = 0,
            ACTIVE = 1,
            INACTIVE = 10,
        }
        [System.SerializableAttribute()]
        public enum UserType
        {
            ORDINARY = 1,
            MEMBER = 2,
        }
    }
}
