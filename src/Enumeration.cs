/*
 * Declares the enumerations, and one delegate type, that the agent interface uses for progress
 * events, queries, font and set states, rows, notifications and error codes. Some enums let C#
 * number their members upward from the previous value, while others pin values explicitly. Gaps,
 * negative sentinels and large jumps come from those pinned values, so a member's number, not its
 * position, is what gets stored and compared. FindCommand is a bit set, FontStyle packs several
 * separate fields into one int, and AgentError holds numeric result codes in which only kSuccess
 * is zero.
 */
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using Suitcase.AgentInterface;

namespace Suitcase.AgentInterface
{
    /// <summary>
    /// Corresponding to Suitcase::ProgressEventType.
    /// </summary>
    public enum ProgressEventType
    {
        /// <summary>
        /// eNoEvent is 0, the value that a new ProgressEventType field or
        /// default(ProgressEventType) holds before anything is assigned.
        /// </summary>
        eNoEvent = 0,
        eTaskStarted = 1,
        eTaskFinished = 2,
        eProgressNotification = 3,
        eError = 4
    }

    /// <summary>
    /// Corresponding to Suitcase::ProgressNotificationType
    /// </summary>
    public enum ProgressTaskType
    {
        /// <summary>
        /// Every member is pinned, from 0 through 31 with no gaps, so a new task type goes at the
        /// end as 32 or forces hand renumbering; eUnknown is the default 0.
        /// </summary>
        eUnknown = 0,
        eAddFonts = 1,
        eRemoveFonts = 2,
        eRemoveAllTemporaryFonts = 3,
        eRemoveWorkgroup = 4,
        eRemoveTypeDrawer = 5,
        eRemoveSets = 6,
        eActivateFonts = 7,
        eDeactivateFonts = 8,
        eCollectFonts = 9,
        ePreviewDownload = 10,
        eAssignAttributes = 11,
        eRemoveAttributes = 12,
        eRevertAttributes = 13,
        eDeleteAttributes = 14,
        eChangeSetType = 15,
        eMoveFonts = 16,
        eMoveSets = 17,
        eSaveSmartSet = 18,
        eRepairMissingFonts = 19,
        eWebPreviewPageLoading = 20,
        eQuickMatchIndexing = 21,
        eOfflineFontsDownloading = 22,
        eSynchronizeGoogleWebFonts = 23,
        eSetSites = 24,
        eArchiveVault = 25,
        eUnArchiveVault = 26,
        eSynchronizeWithFontServer = 27,
        eUploadToFontServer = 28,
        eMoveInPlaceFonts = 29,
        eDisablingGoogleFonts = 30,
        eRemoveSmartSearches = 31
    }

    /// <summary>
    /// Corresponds to Suitcase::QueryTargetType
    /// </summary>
    public enum QueryTarget
    {
        /// <summary>
        /// No member has an explicit value, so they run 0 through 19 in declaration order, from
        /// kActivationState 0 to kFavorites 19; moving or inserting a member changes every value
        /// after it.
        /// </summary>
        kActivationState,
        kClassification,
        kDisplayName,
        kDuplicates,
        kFamilyName,
        kFontType,
        kFontSense,
        kFoundryName,
        kFullName,
        kHasKeywords,
        kKeyword,
        kPostscriptName,
        kStyle,
        kLocation,
        kVersion,
        kCompatible,
        kTemporary,
        kAddedBy,
        kDateAdded,
        kFavorites
    }

    /// <summary>
    /// Corresponds to Suitcase::QueryOperatorType
    /// </summary>
    public enum QueryOperator
    {
        /// <summary>
        /// Numbered 0 to 7 by position, with each negated operator right after its positive form:
        /// kMatches 0, kNotMatches 1, kContains 2, kNotContains 3, kStartsWith 4, kNotStartsWith 5.
        /// </summary>
        kMatches,
        kNotMatches,
        kContains,
        kNotContains,
        kStartsWith,
        kNotStartsWith,
        kGreaterThan,
        kLessThan
    }

    /// <summary>
    /// Corresponds to Suitcase::ColumnTypeType
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// Numbered by position: kString 0, kBoolean 1, kInteger 2.
        /// </summary>
        kString,
        kBoolean,
        kInteger
    }

    /// <summary>
    /// Corresponds to Suitcase::DataChangeTypeType
    /// </summary>
    public enum DataChangeType
    {
        /// <summary>
        /// kAdded, kUpdated and kDeleted take 0, 1 and 2 by position, while the last two are pinned
        /// at 98 and 99, so the values 3 to 97 name no member.
        /// </summary>
        kAdded,
        kUpdated,
        kDeleted,
        kActivationChanged = 98,
        kMoved = 99
    }

    /// <summary>
    /// Corresponds to Suitcase::DatachangeElementType.
    /// </summary>
    public enum DataChangeElement
    {
        /// <summary>
        /// kFamily through kFontSmartSet run 0 to 5 by position.
        /// </summary>
        kFamily,
        kFavorite,
        kFontFace,
        kFontWorkgroup,
        kFontSet,
        kFontSmartSet,
        /// <summary>
        /// Pinning kUser at 7 leaves 6 without a member, and everything after it continues from 8:
        /// kFontFaceSet 8, kFontFaceWorkgroup 9, up to kFontFaceClassification 21.
        /// </summary>
        kUser = 7,
        kFontFaceSet,
        kFontFaceWorkgroup,
        kFontStyle,
        kFontKeyword,
        kFontFoundry,
        kFontClassification,
        kFontFamily,
        kFontFaceStyle,
        kFontFaceKeyword,
        kWorkgroupUser,
        kPermission,
        kServer,
        kFontFaceFoundry,
        kFontFaceClassification
    }

    /// <summary>
    /// Corresponds to Suitcase::FontActivationStatusType
    /// </summary>
	public enum FontStatus 
	{
		/// <summary>
		/// Starting at -1 makes the next implicit member 0, so kDeactivated is 0 and the default
		/// value, kPluginActivated 1, and so on up to kDesignPermActivated 11.
		/// </summary>
		kInvalidActivationStatus = -1,
		kDeactivated,
	    kPluginActivated,
		kAutoActivated,
		kTempActivated,
		kActivated,
		kServerPermanent,
		kSystem,
		kMissing,
		kDeactivatedPermanent,
		kDesignPluginActivated,
		kDesignTempActivated,
		kDesignPermActivated,
        /// <summary>
        /// The last three are pinned in descending order, 99, 98 and 97, so their declaration order
        /// is the reverse of their numeric order, and values 12 to 96 name nothing.
        /// </summary>
        kPartlyActivated = 99,
        kPossiblyDamaged = 98,
        kWrongPlatform  =97
	}


/*  Corresponds with SetInterface::SetTypes  */
    public enum SetType
    {
        /// <summary>
        /// Numbered 0 to 6 by position. These system names do not share values with the like-named
        /// members of QueryFontLocation: SetType.kSystemUser is 3 while
        /// QueryFontLocation.kSystemUser is 5, so convert between the two by name, not by cast.
        /// </summary>
        kPrivate,
        kShared,
        kSystemOther,
        kSystemUser,
        kSystemLocal,
        kSystemNetwork,
        kSystem
    }

/*  Corresponds with FontInterface::FontTypes  */
    public enum FontType
    {
        /// <summary>
        /// kInvalid -1 and kUnknown 0 are pinned, and the formats count up from there: kTrueType 1,
        /// kPostscript 2, through kTrueTypeCollection 9.
        /// </summary>
        kInvalid = -1,
        kUnknown = 0,
        kTrueType,
        kPostscript,
        kPostscriptOutline,
        kOpenTypeTrueType,
        kOpenTypePostscript,
        kPostscriptMultipleMaster,
        kDoubleByteOCF,
        kDoubleByteCID,
        kTrueTypeCollection
    }

/*  Corresponds with Database::FileNameDataType  */
    public enum QueryFontLocation
    {
	    /// <summary>
	    /// kInvalid is the default 0, and the members after it count up by position to kSystem at
	    /// 8.
	    /// </summary>
	    kInvalid = 0,
	    kVault,
	    kLeftInPlace,
	    kLeftInPlaceTemporary,
        kSystemUnknown,
	    kSystemUser,		
	    kSystemLocal,		
	    kSystemNetwork,	
	    kSystem,	
        /// <summary>
        /// Pinning 10 leaves 9 without a member; the two members after this one are 11 and 12.
        /// </summary>
        kGoogle = 10,
        kTypekit,
        kLeftInPlaceCorrupt
    }

    /// <summary>
    /// The binary representation of this enum is the mac font style code
    /// which consists of plain, bold, italic, underline, outline, shadow,
    /// condensed, and extended in the first (least significant) 8 bits.  
    /// The values on the windows platform are represented in the upper bytes.
    /// </summary>
    public enum FontStyle
    {   
        // following come directly from atmfull.h rollup
        kFontStyle_ATM_TYPE1 = (1 << 24),
        /// <summary>
        /// 1 &lt;&lt; 25 is 0x2000000, the same value as kFontStyle_ITALIC below, so once stored
        /// the two cannot be told apart by value or by a bit test.
        /// </summary>
        kFontStyle_ATM_MMTYPE1 = (1 << 25),
        /// <summary>
        /// 1 &lt;&lt; 16 is 0x10000 and 1 &lt;&lt; 17 is 0x20000, each a single bit tested on its
        /// own.
        /// </summary>
        kFontStyle_ATM_BOLD = (1 << 16),
        kFontStyle_ATM_ITALIC = (1 << 17),

        // these come directly from winddi.h
        kFontStyle_ROMAN = (1 << 20),
        /// <summary>
        /// ROMAN through DECORATIVE are the values 1 to 5 of a three-bit field at bits 20 to 22,
        /// not separate flags. MODERN is 3 &lt;&lt; 20 = 0x300000, which equals ROMAN | SWISS, so
        /// mask with 7 &lt;&lt; 20 and compare the result rather than testing one bit.
        /// </summary>
        kFontStyle_SWISS = (2 << 20),
        kFontStyle_MODERN = (3 << 20),
        kFontStyle_SCRIPT = (4 << 20),
        kFontStyle_DECORATIVE = (5 << 20),
        /// <summary>
        /// ITALIC is bit 25 and OBLIQUE bit 26, single bits just above the family field.
        /// </summary>
        kFontStyle_ITALIC = (1 << 25),
        kFontStyle_OBLIQUE = (1 << 26),
        kFontStyle_DEFAULT = 0,
        /// <summary>
        /// FIXED is 1 &lt;&lt; 28 and VARIABLE 1 &lt;&lt; 29, each a single bit.
        /// </summary>
        kFontStyle_FIXED = 0x10000000,
        kFontStyle_VARIABLE = 0x20000000,
        /// <summary>
        /// As an int this is int.MinValue, so any style value with this bit set is negative and a
        /// signed test such as style &gt; 0 is false for it.
        /// </summary>
        kFontStyle_MONO = unchecked((int)0x80000000), // unsigned value does not fit in an int

        // these come from Adobe
        kFontStyle_THIN = 100,
    /// <summary>
    /// Weights from 100 to 900 are plain numbers, not bits. 900 is 0x384, below 1 &lt;&lt; 16, so a
    /// weight sits under the bits used above. Names that share a number, such as EXTRALIGHT and
    /// ULTRALIGHT at 200, are aliases, and ToString cannot tell which name was used.
    /// </summary>
    kFontStyle_EXTRALIGHT = 200,
    kFontStyle_ULTRALIGHT = 200,
    kFontStyle_LIGHT = 300,
        kFontStyle_NORMAL = 400,
    kFontStyle_REGULAR = 400,
        kFontStyle_MEDIUM = 500,
        kFontStyle_SEMIBOLD = 600,
    kFontStyle_DEMIBOLD = 600,
        kFontStyle_BOLD = 700,
        kFontStyle_EXTRABOLD = 800,
    kFontStyle_ULTRABOLD = 800,
        kFontStyle_HEAVY = 900,
    kFontStyle_BLACK = 900
    }

    public enum LoginState
    {
        /// <summary>
        /// Values start at 1, so 0, the default of a new LoginState field, names no member.
        /// </summary>
        kLoggedIn = 1,
        kNotLoggedIn = 2,
        kMachineLicenseLoginPending = 3, 
        kMachineLicenseLoginFailed = 4,
        kMachineLicenseServerConnectFailed = 5
    }

    /// <summary>
    /// Corresponds to Suitcase::RowTypeType
    /// </summary>
    public enum RowType
    {
        /// <summary>
        /// Pinning kInvalid at -1 makes kFont 0, and the rest count up by position, from kSet 1 to
        /// kServer 5.
        /// </summary>
        kInvalid = -1,
        kFont,
        kSet,
        kFamily,
        kSmartSet,
        kWorkgroup,
        kServer
    }

    /// <summary>
    /// Corresponds to Suitcase::RowStateType 
    /// </summary>
    public enum RowState
    {
        /// <summary>
        /// Numbered 0 to 3 by position, with kUnchanged as the default.
        /// </summary>
        kUnchanged,
        kNew,
        kDirty,
        kDeleted
    }

    /// <summary>
    /// Corresponds to Suitcase::RowOpenStateType 
    /// </summary>
    public enum RowOpenState
    {
        /// <summary>
        /// Numbered 0 to 2, with kNone as the default.
        /// </summary>
        kNone,
        kClosed,
        kOpen
    }

    /// <summary>
    /// Backed by uint, with each member a distinct power of two, so commands combine with bitwise
    /// OR: kName | kFamily is 5, and (cmd &amp; kFamily) != 0 tests for one. There is no Flags
    /// attribute, so ToString on 5 gives "5" rather than member names.
    /// </summary>
    public enum FindCommand : uint
    {
        kNone = 0,
        kName = 1,
        kPostscriptName = 2,
        kFamily = 4,
        kFoundry = 8,
        kClass = 16,
        kAddedBy = 32,
        kFontType = 64, 
        kKeyword = 128
    }

    /// <summary>
    /// Corresponds to Suitcase::FontMatchCriteriaType
    /// </summary>
    public enum FontMatchCriteria
    {
        /// <summary>
        /// kAny is 0 and the default, and kAll is 1.
        /// </summary>
        kAny,
        kAll
    }

    public enum GlobalPermissions
    {
        /// <summary>
        /// The two values are 0 and 1, consecutive rather than powers of two, so they cannot be
        /// combined with OR; kIsServerAdmin is also the default value.
        /// </summary>
        kIsServerAdmin = 0,
            kCanChangePassword = 1
    }

    public enum AttributeRelationType
    { 
        /// <summary>
        /// Numbered by position: kNone 0, kAll 1, kMixed 2.
        /// </summary>
        kNone, 
        kAll, 
        kMixed
    }

    public enum AttributeType
    {
        /// <summary>
        /// kUnknown -1 makes kKeyword 0, kStyle 1, kFoundry 2 and kClassification 3. kSite is
        /// pinned at 5, leaving 4 without a member, and kLicense follows as 6.
        /// </summary>
        kUnknown = -1,
        kKeyword,
        kStyle,
        kFoundry,
        kClassification,
        kSite=5,
        kLicense
    }

    public enum SystemFontKind
    {
        /// <summary>
        /// kNone is 0 and the default; the kinds that follow count 1 to 3.
        /// </summary>
        kNone = 0, 
        kRequired,
        kEssential, 
        kOptional
    }

    public enum OnlineState
    {
        /// <summary>
        /// Like LoginState, values start at 1, so the default 0 names no member.
        /// </summary>
        kOnline = 1, 
        kManualOffline =2 , 
        kAutoOffline = 3 
    }

    public enum PreviewType
    {
        /// <summary>
        /// These values differ from the preview members of AppUsage: kABC is 0 here but
        /// AppUsage.kPreviewMode_ABC is 8, so map between them by name, not by cast.
        /// </summary>
        kABC = 0, 
        kWaterfall = 1,
        kParagraph = 2, 
        kQuickType = 3, 
        kWebsite = 4, 
        kPasteboard = 5
    }

    public enum AppUsage
    {
        /// <summary>
        /// Only kAppLaunched is pinned. The rest count up to kFontListActive at 19, with the
        /// preview modes at 8 to 13 and the two vault locations at 14 and 15.
        /// </summary>
        kAppLaunched = 0,
        kVaultArchived,
        kVaultArchiveRestored,
        kGlyphWindowUsed,
        kQuickMatchUsed,
        kTempFontsInvoked,
        kHelpUsed,
        kCollectForOutputUsed,
        kPreviewMode_ABC,
        kPreviewMode_Waterfall,
        kPreviewMode_Paragraph,
        kPreviewMode_QuickType,
        kPreviewMode_Web,
        kPreviewMode_QuickComp,
        kVault_DefaultLocation,
        kVault_CustomLocation,
        kQuickFindUsed,
        kFindUsed,
        kFamilyViewActive,
        kFontListActive
    }

    public enum PlatformType
    {
        /// <summary>
        /// kNone is -1, so the default value 0 of a new field is kMac, not kNone.
        /// </summary>
        kNone = -1,
        kMac = 0,
        kWin = 1, 
        kCrossPlatform = 2
    }

    public enum NotificationEventType
    {
        /// <summary>
        /// kAgentShutdown is pinned at 1 and the rest follow by position, from
        /// kFontActivationChanged 2 up to kResumeDataChanges 14.
        /// </summary>
        kUnknown = 0,
        kAgentShutdown = 1,
        kFontActivationChanged,
        kStaticSetActivationChanged,
        kFamilyActivationChanged,
        kOnlineStateChanged,
        kLoginStateChanged,
        kCustomerStatusChanged,
        kDataChanged,
        kGoogleWebFontsEnabledChanged,
        kDisableGoogleFontsStarted,
        kDisableGoogleFontsFinished,
        kSuitcaseLogout,
        kIgnoreDataChanges,
        kResumeDataChanges
    }
    public delegate void OnStopTaskDelegate();

    public enum SynchronizationResult : int
    {
        /// <summary>
        /// Here failure is 0 and success is 1, the reverse of AgentError, where kSuccess is 0, so a
        /// zero check means opposite outcomes for the two types.
        /// </summary>
        kSynchronizationFailure = 0,
            kSynchronizationSuccess = 1,
            kNoServerConnection = 2
    }

    public enum RowID : int
    {
        /// <summary>
        /// Only the sentinel -1 is named. Any other int can still be cast to RowID and stored, so
        /// the type carries row identifiers as plain numbers, with kInvalid meaning none.
        /// </summary>
        kInvalid = -1
    }
    /// <summary>
    /// Corresponds to Suitcase::AgentErrorType
    /// </summary>
    public enum AgentError : int
    {
        /// <summary>
        /// Every member is pinned, so declaration order carries no meaning. kSuccess is the only
        /// zero member, kUnknown is the only negative one, and all others are positive. An int that
        /// matches no member still converts to AgentError, and Enum.IsDefined tells whether it
        /// names one.
        /// </summary>
        kUnknown = -1,
        kAlreadyInitialized = 301989888,
        kDatabaseError = 218103808,
        kError = 16777216,
        kFatalError = 33554432,
        kIndexOutOfRange = 201326592,
        kInvalidParam = 67108864,
        kItemAlreadyExists = 150994944,
        kItemNotHandled = 167772160,
        kMissingParam = 318767104,
        kNotANumber = 251658240,
        kNotFound = 117440512,
        kNotImplemented = 134217728,
        kNotInitialized = 285212672,
        kNotSupported = 268435456,
        kNullPointer = 83886080,
        kOutOfMemory = 100663296,
        kStopped = 335544320,
        /// <summary>
        /// Test for success by comparing with kSuccess; a result counts as this member only when
        /// its value is exactly 0.
        /// </summary>
        kSuccess = 0,
        kUnstatic = 50331648,
        kVersionMismatch = 234881024,
        kCorruptedFontNeedToRestartComputer = 33570818,
        kScanInterruptedByFontActivationChange = 16793602,
        kAgentShutdown = 33562637,
        kAgentUninitialized = 16785421,
        kDateParsingError = 16781332,
        kExcluded = 16781338,
        kInvalidXML = 33558554,
        kFileNotOpen = 16781316,
        kOpenFailed = 33558532,
        kCouldNotDecodeInput = 50335749,
        kDirectoryFull = 134221829,
        kDirectoryNotEmpty = 100667397,
        kDirectoryNotFound = 33558533,
        kDiskFull = 150999045,
        kEnumFolderContentsCanceled = 117444613,
        kFileIsLocked = 167776261,
        kFileNotFound = 16781317,
        kFileOrDirectoryAlreadyExists = 67112965,
        kInvalidCharacterForFileSystemRepresentation = 201330693,
        kInvalidPath = 83890181,
        kMoveFailed = 184553477,
        kIllFormattedPathData = 50335766,
        kVaultNotInitialized = 16781334,
        kVersionConflict = 33558550,
        kCantActivateDueToNonSystemFontConflict = 83902465,
        kCantActivateDueToSystemFontConflict = 117456897,
        kCantDeActivateSystemFonts = 134234113,
        kCantChangeRequiredFontActivation = 234897409,
        kActivatedOverConflict = 251674625,
        kFontChangedActivationState = 67125249,
        kInvalidActivationMode = 167788545,
        kInvalidFontIDs = 151011329,
        kOSActivationError = 33570817,
        kOSDeactivationError = 50348033,
        kOSFileSystemError = 16793601,
        kPathTooLongToActivate = 184565761,
        kVersionsEqual = 100679681,
        kFontNotAvailableYet = 16785411,
        kSomePreviewDeactivationErrors = 33562627,
        kFontServerProxyBadRequest = 33570840,
        kFontServerProxyFailedToConnect = 16793624,
        kFontServerProxyServerError = 50348056,
        kFontServerProxyUnknownError = 67125272,
        kFontsNotDownloaded = 151011352,
        kReplicationDisconnected = 33570839,
        kFontToolCrashed = 16793606,
        kFontToolFailedToLaunch = 33570822,
        kCorruptCantRepair = 33570829,
        kNotAFontFile = 16793613,
        kPrinterFileMissing = 67125261,
        kRepairFailed = 50348045,
        kCorrupt = 83902477,
        kHTTPFailedToConnectToHost = 16781340,
        kIPCClientReplyTimeout = 33558542,
        kIPCClientServiceUnavailable = 50335758,
        kIPCReceiverCreateFailed = 33558537,
        kIPCReceiverInvalidName = 16781321,
        kIPCReceiverMessageTooLarge = 50335753,
        kIPCReceiverNotWaiting = 67112969,
        kIPCSenderConnectFailed = 33558538,
        kIPCSenderInvalidName = 16781322,
        kIPCSenderReceiverNotAvailable = 50335754,
        kIPCSenderSendDataFailed = 67112970,
        kInvalidPathKeys = 16805891,
        kPathDataNotSpecified = 50360323,
        kVaultRootDoesNotExist = 33583107,
        kInvalidMessage = 16793621,
        kFontAdderDoneProcessing = 67125253,
        kFontAdderNothingToProcess = 50348037,
        kKVTreeMisformedFormatString = 16781339,
        kXMLParseFailed = 16781327,
        kXMLDocNullObject = 16781328,
        kXMLNodeNullObject = 16781329,
        kXMLNodeUnexpectedNodes = 50335761,
        kXMLNodeWrongNodeType = 33558545,
        kXMLSerializableInvalidAttribute = 67112968,
        kXMLSerializableInvalidAttributeContent = 167776264,
        kXMLSerializableInvalidCDATASection = 100667400,
        kXMLSerializableInvalidChildElement = 83890184,
        kXMLSerializableInvalidChildNode = 117444616,
        kXMLSerializableInvalidTextContent = 50335752,
        kXMLSerializableMissingRequiredAttribute = 134221832,
        kXMLSerializableMissingRequiredChildElement = 150999048,
        kXMLSerializableRequiredTextIsBlank = 184553480,
        kXMLSerializableWrongElementName = 33558536,
        kXMLSerializableWrongNodeType = 16781320,
        kLicenseTokenLoginFailed = 16793626,
        kLockBusyErr = 16781324,
        kMutexDeadlockErr = 16781323,
        kMutexInvalidErr = 33558539,
        kAssetManagerBusy = 16793612,
        kFontMissing = 50348044,
        kAssetManagerFontPlatformIncompatibility = 33570828,
        kLoginSessionRequired = 16785413,
        kAgentRunningInWrongMode = 50339845,
        kCannotUpgradeDatabase = 16785417,
        kCannotDeleteLockedAttribute = 50339841,
        kCannotEditLockedAttribute = 33562625,
        kOneOrMoreClassificationsNotFound = 83894273,
        kOneOrMoreFoundriesNotFound = 67117057,
        kOneOrMoreKeywordsNotFound = 16785409,
        kOneOrMoreStylesNotFound = 100671489,
        kCannotRemoveFonts = 335552513,
        kCannotAddNonGoogleFontsToSet = 285220865,
        kCannotAddNonGoogleFontsToWorkgroup = 268443649,
        kCouldNotCopyFile = 67125255,
        kCouldNotCreateFolder = 50348039,
        kFontUnavailableToExport = 218120199,
        kNoAvailableFontsToExport = 234897415,
        kNoFontsToExport = 100679687,
        kNotGrantedPermissionToExportFonts = 151011335,
        kPathTooLong = 201342983,
        kTaskStopped = 33570823,
        kDestContainerDoesNotExist = 50348042,
        kFontNotInSourceContainer = 33570826,
        kFontDoesNotMatch = 117456906,
        kInvalidMove = 16793610,
        kSrcContainerDoesNotExist = 67125258,
        kInvalidVault = 16785416,
        kVaultInUse = 33562632,
        kAlreadyLoggedIn = 33562628,
        kAlreadyOffline = 67117060,
        kAlreadyOnline = 83894276,
        kNotLoggedIn = 16785412,
        kOffline = 50339844,
        kOutOfSyncWithServer = 50348036,
        kWorkgroupOrUserNotFound = 16793604,
        kIncompatibleServerVersion = 83902468,
        kSetManagerCannotAddSystemFontsToSet = 100679689,
        kSetManagerCannotAddSystemFontsToWorkgroup = 134225921,
        kSetManagerCannotAddTypekitFontsToSet = 318775297,
        kSetManagerCannotAddTypekitFontsToWorkgroup = 301998081,
        kSetManagerCannotCreateSharedSetsInAllFontsWorkgroup = 184565769,
        kSetManagerGlobalSmartSetNotSupported = 151011337,
        kSetManagerIncompatibleSetType = 117456905,
        kSetManagerInvalidMove = 33570825,
        kSetManagerInvalidSetCopy = 83902473,
        kSetManagerInvalidSetMove = 67125257,
        kSetManagerInvalidSetType = 50348041,
        kProblemFontsNotCopiedToDestSet = 234897417,
        kSetManagerSetNotFound = 134234121,
        kSetManagerWorkGroupIDDoesNotExist = 16793609,
        kSetManagerWorkgroupNotFound = 167788553,
        kCannotAddSystemFontsToSet = 151003137,
        kCannotAddFontsToUnsupportedWorkgroup = 33570827,
        kCannotRemoveSystemFonts = 16793611,
        kRestrictedWorkgroup = 117456907,
        kFromRestrictedWorkgroup = 134234123,
        kCannotDeleteFromWorkgroup = 151011339,
        kAlreadyExited = 100667413,
        kFailedToLaunch = 67112981,
        kNotExecutableFile = 50335765,
        kProcessAlreadyLaunched = 16781333,
        kProcessMustBeLaunched = 33558549,
        kStillRunning = 83890197,
        kInvalidResultSpecContents = 33583106,
        kInvalidResultSpecPath = 16805890,
        kFailedToAcquireLock = 16781341,
        kAuthorizationDenied = 335548434,
        kCallbackAborted = 117444626,
        kConstraintViolation = 285216786,
        kDatabaseCorrupted = 184553490,
        kDatabaseEmpty = 251662354,
        kDatabaseFull = 201330706,
        kDatabaseIOError = 167776274,
        kDatabaseLocked = 83890194,
        kDatabaseNotAttached = 16781330,
        kDatabaseOpenFailed = 218107922,
        kDatabaseReadonly = 134221842,
        kDatabaseSchemaChanged = 268439570,
        kInvalidDatabaseFile = 352325650,
        kLockProtocolError = 234885138,
        kOperationInterrupted = 150999058,
        kPermissionDenied = 100667410,
        kSchemaDefNotAttached = 67112978,
        kSqliteMisuse = 318771218,
        kTransactionAlreadyPending = 50335762,
        kTransactionNotPending = 33558546,
        kTypeMismatch = 301994002,
        kDatabaseNotSet = 16781331,
        kSchemaVersionMismatch = 33558547,
        kColumnNotFoundInSchemaDef = 33558553,
        kNoColumnsAdded = 16781337,
        kMissingOperand = 16781335,
        kConnectionFailed = 67117071,
        kDemoExpired = 167780367,
        kInternalServerError = 83894287,
        kProductOveruseDetected = 151003151,
        kSignInFailed = 50339855,
        kSuitcaseServerUnknownError = 100671503,
        kSessionExpired = 117448719,
        kIncompatibleClient = 218112015,
        kDatabaseSessionMismatch = 218120217,
        kFontsManagerBusy = 16793615,
        kTaskAlreadyBusy = 16793622,
        kWaitTimedOutErr = 16781325,
        kInvalidUUIDFormat = 16781342,
        kArrayIndexError = 33558535,
        kEmptyValueBytes = 50335751,
        kValueConversionError = 83890183,
        kValueSizeMismatch = 67112967,
        kValueTypeError = 16781319,
        kRunningOutOfDiskSpace = 16785430,
        kPermissionsIssue = 33562646,
        kInvalidArchive = 50339862,
        kInvalidDatabase = 67117078,
        kIncompatibleDatabase = 83894294,
        kVulcanErrorAuthenticationFailed = 33574913,
        kVulcanErrorChangeNumberUnknown = 268455937,
        kVulcanErrorIllegalSet = 251678721,
        kVulcanErrorIllegalSetTree = 234901505,
        kVulcanErrorInsufficientPrivileges = 117460993,
        kVulcanErrorRelationNotSet = 201347073,
        kVulcanErrorServerConnectFailed = 16797697,
        kVulcanErrorServerError = 184569857,
        kVulcanErrorServerReplyTimeout = 218124289,
        kVulcanErrorServerReturnedError = 50352129,
        kVulcanErrorSoapTransportError = 67129345,
        kVulcanErrorUniqueAttributeConflict = 134238209,
        kVulcanErrorUnknownEntity = 151015425,
        kVulcanErrorUnknownError = 83906561,
        kVulcanErrorStandby = 285233153,
        kVulcanErrorIllegalCharData = 352342017
    }
}
