/*
 * Provides a fixed catalogue of named icon glyphs, each an integer code point in the Unicode
 * Private Use Area between 0xE700 and 0xF8B3, and turns that number into a string a text control
 * can display. Instances come only from the public static readonly fields, because the constructor
 * is private. The type initializer builds them in declaration order, no later than the first use
 * of a static field. A caller picks a field, then reads Value for the number or StrValue for the
 * one-character text. Nothing changes after construction, and no member maps a number or a name
 * back to a field, so finding a pictogram by code point means comparing Value.
 */
using System;
using System.Collections.Generic;

namespace SyvoMex.Icons
{
    /// <summary>
    /// Behaves like an enumeration of code points, but as a reference type. No Equals, GetHashCode
    /// or operator is overridden, so == and Equals test object identity. A variable assigned from
    /// Settings equals Settings, while two separate fields are distinct objects and never compare
    /// equal, whatever numbers they hold. There is no instance meaning "none", so a variable of
    /// this type that was never assigned is null, and reading StrValue or Value through it throws
    /// NullReferenceException at the caller.
    /// </summary>
    public class SegeoPictogram
    {
        /// <summary>
        /// The code point exactly as given to the constructor. It is readonly and set once, so each
        /// instance is immutable and Value and StrValue report the same number for the life of the
        /// process.
        /// </summary>
        private readonly int value;
        /// <summary>
        /// Callable only from inside this class, so the field initializers below are its only
        /// callers; outside code cannot write something like new SegeoPictogram(0x41). It stores
        /// the argument without checking it. An unusable code point therefore does not fail while
        /// the fields are built, only later, when StrValue converts it.
        /// </summary>
        private SegeoPictogram(int _value)
        {
            value = _value;
        }
        /// <summary>
        /// Gives the pictogram as text, for a text or content property of a control whose font maps
        /// these code points to glyphs. Unicode assigns no meaning to Private Use Area code points,
        /// so what appears depends entirely on the font that renders the string.
        /// </summary>
        public string StrValue
        {
            // Recomputed on every read; nothing is cached. Every value declared in this class lies
            // in 0xE000 to 0xF8FF, below 0x10000 and outside the surrogate range 0xD800 to 0xDFFF,
            // so Char.ConvertFromUtf32 returns exactly one UTF-16 char; Settings, holding 0xE713,
            // yields the single char U+E713. For a new field, a value in 0xD800 to 0xDFFF, a
            // negative value or one above 0x10FFFF makes this getter throw
            // ArgumentOutOfRangeException. A value of 0x10000 or more yields a two-char surrogate
            // pair, so Length would be 2.
            get => Char.ConvertFromUtf32(value);
        }

        /// <summary>
        /// The raw code point, for comparing pictograms that come from different places, storing a
        /// choice or building lookup tables. Example: Settings returns 59155, since 0xE713 = 14 ×
        /// 4096 + 7 × 256 + 1 × 16 + 3. Adding to it only reaches another pictogram where the
        /// fields form an unbroken run of values.
        /// </summary>
        public int Value => value;

        #region Enumerals
        //Reference for segoe ui assets known pictograms https://learn.microsoft.com/en-us/windows/uwp/design/style/segoe-ui-symbol-font#icon-use
        public static readonly SegeoPictogram GlobalNavigationButton = new SegeoPictogram(0xE700); // icon: GlobalNavigationButton
        /// <summary>
        /// GlobalNavigationButton, just above, opens the first unbroken run: each field from there
        /// adds exactly one, up to Lock at 0xE72E, 47 values in all. Inside the run a field's
        /// distance below GlobalNavigationButton equals its offset from 0xE700. Wifi is one step
        /// down at 0xE701; Lock is 46 steps down at 0xE700 + 46 = 0xE72E.
        /// </summary>
        public static readonly SegeoPictogram Wifi = new SegeoPictogram(0xE701); // icon: WiFi
        public static readonly SegeoPictogram Bluetooth = new SegeoPictogram(0xE702); // icon: Bluetooth
        public static readonly SegeoPictogram Connect = new SegeoPictogram(0xE703); // icon: Connect
        public static readonly SegeoPictogram InternetSharing = new SegeoPictogram(0xE704); // icon: InternetSharing
        public static readonly SegeoPictogram VPN = new SegeoPictogram(0xE705); // icon: VPN
        public static readonly SegeoPictogram Brightness = new SegeoPictogram(0xE706); // icon: Brightness
        public static readonly SegeoPictogram MapPin = new SegeoPictogram(0xE707); // icon: MapPin
        public static readonly SegeoPictogram QuietHours = new SegeoPictogram(0xE708); // icon: QuietHours
        public static readonly SegeoPictogram Airplane = new SegeoPictogram(0xE709); // icon: Airplane
        public static readonly SegeoPictogram Tablet = new SegeoPictogram(0xE70A); // icon: Tablet
        public static readonly SegeoPictogram QuickNote = new SegeoPictogram(0xE70B); // icon: QuickNote
        public static readonly SegeoPictogram RememberedDevice = new SegeoPictogram(0xE70C); // icon: RememberedDevice
        /// <summary>
        /// ChevronDown and ChevronUp sit on adjacent code points, down first. The left and right
        /// chevrons are at 0xE76B and 0xE76C and the Small and Med chevrons further away still, so
        /// a mapping from direction to chevron has to name each field rather than add an offset.
        /// </summary>
        public static readonly SegeoPictogram ChevronDown = new SegeoPictogram(0xE70D); // icon: ChevronDown
        public static readonly SegeoPictogram ChevronUp = new SegeoPictogram(0xE70E); // icon: ChevronUp
        public static readonly SegeoPictogram Edit = new SegeoPictogram(0xE70F); // icon: Edit
        public static readonly SegeoPictogram Add = new SegeoPictogram(0xE710); // icon: Add
        public static readonly SegeoPictogram Cancel = new SegeoPictogram(0xE711); // icon: Cancel
        public static readonly SegeoPictogram More = new SegeoPictogram(0xE712); // icon: More
        public static readonly SegeoPictogram Settings = new SegeoPictogram(0xE713); // icon: Settings
        public static readonly SegeoPictogram Video = new SegeoPictogram(0xE714); // icon: Video
        public static readonly SegeoPictogram Mail = new SegeoPictogram(0xE715); // icon: Mail
        public static readonly SegeoPictogram People = new SegeoPictogram(0xE716); // icon: People
        public static readonly SegeoPictogram Phone = new SegeoPictogram(0xE717); // icon: Phone
        public static readonly SegeoPictogram Pin = new SegeoPictogram(0xE718); // icon: Pin
        public static readonly SegeoPictogram Shop = new SegeoPictogram(0xE719); // icon: Shop
        public static readonly SegeoPictogram Stop = new SegeoPictogram(0xE71A); // icon: Stop
        public static readonly SegeoPictogram Link = new SegeoPictogram(0xE71B); // icon: Link
        public static readonly SegeoPictogram Filter = new SegeoPictogram(0xE71C); // icon: Filter
        public static readonly SegeoPictogram AllApps = new SegeoPictogram(0xE71D); // icon: AllApps
        /// <summary>
        /// Zoom and ZoomOut are adjacent at 0xE71E and 0xE71F, but ZoomIn is declared much later at
        /// 0xE8A3. Stepping from ZoomOut by one lands on Microphone at 0xE720, not on a zoom glyph.
        /// </summary>
        public static readonly SegeoPictogram Zoom = new SegeoPictogram(0xE71E); // icon: Zoom
        public static readonly SegeoPictogram ZoomOut = new SegeoPictogram(0xE71F); // icon: ZoomOut
        public static readonly SegeoPictogram Microphone = new SegeoPictogram(0xE720); // icon: Microphone
        public static readonly SegeoPictogram Search = new SegeoPictogram(0xE721); // icon: Search
        public static readonly SegeoPictogram Camera = new SegeoPictogram(0xE722); // icon: Camera
        public static readonly SegeoPictogram Attach = new SegeoPictogram(0xE723); // icon: Attach
        public static readonly SegeoPictogram Send = new SegeoPictogram(0xE724); // icon: Send
        public static readonly SegeoPictogram SendFill = new SegeoPictogram(0xE725); // icon: SendFill
        public static readonly SegeoPictogram WalkSolid = new SegeoPictogram(0xE726); // icon: WalkSolid
        public static readonly SegeoPictogram InPrivate = new SegeoPictogram(0xE727); // icon: InPrivate
        public static readonly SegeoPictogram FavoriteList = new SegeoPictogram(0xE728); // icon: FavoriteList
        public static readonly SegeoPictogram PageSolid = new SegeoPictogram(0xE729); // icon: PageSolid
        /// <summary>
        /// Forward precedes Back here (0xE72A, 0xE72B). Other back-style glyphs have their own
        /// values: ChromeBack at 0xE830, ChromeBackMirrored at 0xEA47 and the contrast pair at
        /// 0xF0D5 and 0xF0D6.
        /// </summary>
        public static readonly SegeoPictogram Forward = new SegeoPictogram(0xE72A); // icon: Forward
        public static readonly SegeoPictogram Back = new SegeoPictogram(0xE72B); // icon: Back
        public static readonly SegeoPictogram Refresh = new SegeoPictogram(0xE72C); // icon: Refresh
        public static readonly SegeoPictogram Share = new SegeoPictogram(0xE72D); // icon: Share
        public static readonly SegeoPictogram Lock = new SegeoPictogram(0xE72E); // icon: Lock
        /// <summary>
        /// The first run ends at Lock. 0xE72F has no field, ReportHacked takes 0xE730 and EMI
        /// 0xE731, and 0xE732 and 0xE733 are skipped before FavoriteStar. A loop that steps Value
        /// by one and expects a field for each number finds none for the skipped values.
        /// </summary>
        public static readonly SegeoPictogram ReportHacked = new SegeoPictogram(0xE730); // icon: Report
        public static readonly SegeoPictogram EMI = new SegeoPictogram(0xE731); // icon: EMI
        /// <summary>
        /// FavoriteStar starts a second run of 35 values that ends at CommandPrompt, 0xE756. Here
        /// the outline star comes first and its filled form follows at +1. The class has no such
        /// convention, though: ReminderFill at 0xEB4F comes before Reminder at 0xEB50, whereas
        /// Heart at 0xEB51 comes before HeartFill at 0xEB52.
        /// </summary>
        public static readonly SegeoPictogram FavoriteStar = new SegeoPictogram(0xE734); // icon: FavoriteStar
        public static readonly SegeoPictogram FavoriteStarFill = new SegeoPictogram(0xE735); // icon: FavoriteStarFill
        public static readonly SegeoPictogram ReadingMode = new SegeoPictogram(0xE736); // icon: ReadingMode
        public static readonly SegeoPictogram Favicon = new SegeoPictogram(0xE737); // icon: Favicon
        public static readonly SegeoPictogram Remove = new SegeoPictogram(0xE738); // icon: Remove
        /// <summary>
        /// The five checkbox glyphs run from 0xE739 to 0xE73D, with CheckMark right after. A
        /// tri-state box choosing between Checkbox, CheckboxComposite and CheckboxIndeterminate
        /// uses offsets 0, +1 and +3 from 0xE739. Those offsets hold only here; Checkbox14 and its
        /// companions at 0xF16B to 0xF16E are ordered differently.
        /// </summary>
        public static readonly SegeoPictogram Checkbox = new SegeoPictogram(0xE739); // icon: Checkbox
        public static readonly SegeoPictogram CheckboxComposite = new SegeoPictogram(0xE73A); // icon: CheckboxComposite
        public static readonly SegeoPictogram CheckboxFill = new SegeoPictogram(0xE73B); // icon: CheckboxFill
        public static readonly SegeoPictogram CheckboxIndeterminate = new SegeoPictogram(0xE73C); // icon: CheckboxIndeterminate
        public static readonly SegeoPictogram CheckboxCompositeReversed = new SegeoPictogram(0xE73D); // icon: CheckboxCompositeReversed
        public static readonly SegeoPictogram CheckMark = new SegeoPictogram(0xE73E); // icon: CheckMark
        public static readonly SegeoPictogram BackToWindow = new SegeoPictogram(0xE73F); // icon: BackToWindow
        public static readonly SegeoPictogram FullScreen = new SegeoPictogram(0xE740); // icon: FullScreen
        /// <summary>
        /// Seven resize glyphs share one block from 0xE741 to 0xE747: the two touch variants first,
        /// then the five mouse variants in the order Small, Medium, Wide, Tall, Large.
        /// ResizeMouseSmall at 0xE743 plus 4 gives ResizeMouseLarge at 0xE747.
        /// </summary>
        public static readonly SegeoPictogram ResizeTouchLarger = new SegeoPictogram(0xE741); // icon: ResizeTouchLarger
        public static readonly SegeoPictogram ResizeTouchSmaller = new SegeoPictogram(0xE742); // icon: ResizeTouchSmaller
        public static readonly SegeoPictogram ResizeMouseSmall = new SegeoPictogram(0xE743); // icon: ResizeMouseSmall
        public static readonly SegeoPictogram ResizeMouseMedium = new SegeoPictogram(0xE744); // icon: ResizeMouseMedium
        public static readonly SegeoPictogram ResizeMouseWide = new SegeoPictogram(0xE745); // icon: ResizeMouseWide
        public static readonly SegeoPictogram ResizeMouseTall = new SegeoPictogram(0xE746); // icon: ResizeMouseTall
        public static readonly SegeoPictogram ResizeMouseLarge = new SegeoPictogram(0xE747); // icon: ResizeMouseLarge
        public static readonly SegeoPictogram SwitchUser = new SegeoPictogram(0xE748); // icon: SwitchUser
        public static readonly SegeoPictogram Print = new SegeoPictogram(0xE749); // icon: Print
        public static readonly SegeoPictogram Up = new SegeoPictogram(0xE74A); // icon: Up
        public static readonly SegeoPictogram Down = new SegeoPictogram(0xE74B); // icon: Down
        public static readonly SegeoPictogram OEM = new SegeoPictogram(0xE74C); // icon: OEM
        public static readonly SegeoPictogram Delete = new SegeoPictogram(0xE74D); // icon: Delete
        public static readonly SegeoPictogram Save = new SegeoPictogram(0xE74E); // icon: Save
        public static readonly SegeoPictogram Mute = new SegeoPictogram(0xE74F); // icon: Mute
        /// <summary>
        /// BackSpaceQWERTY, ReturnKey and UpArrowShiftKey are consecutive from 0xE750.
        /// BackSpaceQWERTYLg and ReturnKeyLg at 0xEB96 and 0xEB97, and ReturnKeySm at 0xE966, are
        /// separate fields chosen by name, not by any size offset.
        /// </summary>
        public static readonly SegeoPictogram BackSpaceQWERTY = new SegeoPictogram(0xE750); // icon: BackSpaceQWERTY
        public static readonly SegeoPictogram ReturnKey = new SegeoPictogram(0xE751); // icon: ReturnKey
        public static readonly SegeoPictogram UpArrowShiftKey = new SegeoPictogram(0xE752); // icon: UpArrowShiftKey
        public static readonly SegeoPictogram Cloud = new SegeoPictogram(0xE753); // icon: Cloud
        public static readonly SegeoPictogram Flashlight = new SegeoPictogram(0xE754); // icon: Flashlight
        public static readonly SegeoPictogram RotationLock = new SegeoPictogram(0xE755); // icon: RotationLock
        /// <summary>
        /// CommandPrompt closes the second run. 0xE757 and 0xE758 have no field, so the next
        /// declaration jumps by three.
        /// </summary>
        public static readonly SegeoPictogram CommandPrompt = new SegeoPictogram(0xE756); // icon: CommandPrompt
        /// <summary>
        /// A third run of 17 values starts here and ends at Pause: 0xE759 through 0xE769.
        /// </summary>
        public static readonly SegeoPictogram SIPMove = new SegeoPictogram(0xE759); // icon:SIPMove
        public static readonly SegeoPictogram SIPUndock = new SegeoPictogram(0xE75A); // icon: SIPUndock
        public static readonly SegeoPictogram SIPRedock = new SegeoPictogram(0xE75B); // icon: SIPRedock
        public static readonly SegeoPictogram EraseTool = new SegeoPictogram(0xE75C); // icon: EraseTool
        public static readonly SegeoPictogram UnderscoreSpace = new SegeoPictogram(0xE75D); // icon: UnderscoreSpace
        public static readonly SegeoPictogram GripperTool = new SegeoPictogram(0xE75E); // icon: GripperTool
        public static readonly SegeoPictogram Dialpad = new SegeoPictogram(0xE75F); // icon: Dialpad
        public static readonly SegeoPictogram PageLeft = new SegeoPictogram(0xE760); // icon: PageLeft
        public static readonly SegeoPictogram PageRight = new SegeoPictogram(0xE761); // icon: PageRight
        public static readonly SegeoPictogram MultiSelect = new SegeoPictogram(0xE762); // icon: MultiSelect
        public static readonly SegeoPictogram KeyboardLeftHanded = new SegeoPictogram(0xE763); // icon: KeyboardLeftHanded
        public static readonly SegeoPictogram KeyboardRightHanded = new SegeoPictogram(0xE764); // icon: KeyboardRightHanded
        public static readonly SegeoPictogram KeyboardClassic = new SegeoPictogram(0xE765); // icon: KeyboardClassic
        public static readonly SegeoPictogram KeyboardSplit = new SegeoPictogram(0xE766); // icon: KeyboardSplit
        /// <summary>
        /// Volume at 0xE767 is not the start of the level glyphs. Volume0 to Volume3 are declared
        /// far below at 0xE992 to 0xE995, so Volume + 1 is Play, not a volume level.
        /// </summary>
        public static readonly SegeoPictogram Volume = new SegeoPictogram(0xE767); // icon: Volume
        /// <summary>
        /// Play and Pause are adjacent, Play first, so a play/pause toggle differs by one here. The
        /// other play and pause forms (Play36, PlaySolid, PlayBadge12, PauseBadge12, PauseBold) sit
        /// at unrelated code points.
        /// </summary>
        public static readonly SegeoPictogram Play = new SegeoPictogram(0xE768); // icon: Play
        public static readonly SegeoPictogram Pause = new SegeoPictogram(0xE769); // icon: Pause
        /// <summary>
        /// 0xE76A is skipped. ChevronLeft opens a run of 18 values that ends at Memo, 0xE77C.
        /// </summary>
        public static readonly SegeoPictogram ChevronLeft = new SegeoPictogram(0xE76B); // icon: ChevronLeft
        public static readonly SegeoPictogram ChevronRight = new SegeoPictogram(0xE76C); // icon: ChevronRight
        public static readonly SegeoPictogram InkingTool = new SegeoPictogram(0xE76D); // icon: InkingTool
        public static readonly SegeoPictogram Emoji2 = new SegeoPictogram(0xE76E); // icon: Emoji2

        /// <summary>
        /// GripperBarHorizontal follows Emoji2 at 0xE76E directly, so the blank line above marks no
        /// gap; spacing in this list is no guide to skipped values, and only the constructor
        /// arguments are. GripperBarVertical, at 0xE784, is 0x15 further on.
        /// </summary>
        public static readonly SegeoPictogram GripperBarHorizontal = new SegeoPictogram(0xE76F); // icon: GripperBarHorizontal
        /// <summary>
        /// Inside this class body the simple name System, in an expression, binds to this field,
        /// because members of the enclosing type are found before namespaces. An expression such as
        /// System.Math.Abs written here would not compile, and needs global::System instead. Type
        /// names in declarations, and the existing Char call through the using directive, are
        /// unaffected.
        /// </summary>
        public static readonly SegeoPictogram System = new SegeoPictogram(0xE770); // icon: System
        public static readonly SegeoPictogram Personalize = new SegeoPictogram(0xE771); // icon: Personalize
        public static readonly SegeoPictogram Devices = new SegeoPictogram(0xE772);// icon: Devices
        public static readonly SegeoPictogram SearchAndApps = new SegeoPictogram(0xE773); // icon: SearchAndApps
        public static readonly SegeoPictogram Globe = new SegeoPictogram(0xE774); // icon: Globe
        public static readonly SegeoPictogram TimeLanguage = new SegeoPictogram(0xE775); // icon: TimeLanguage
        public static readonly SegeoPictogram EaseOfAccess = new SegeoPictogram(0xE776); // icon: EaseOfAccess
        public static readonly SegeoPictogram UpdateRestore = new SegeoPictogram(0xE777); // icon: UpdateRestore
        public static readonly SegeoPictogram HangUp = new SegeoPictogram(0xE778); // icon: HangUp
        public static readonly SegeoPictogram ContactInfo = new SegeoPictogram(0xE779); // icon: ContactInfo
        /// <summary>
        /// Unpin at 0xE77A stands apart from Pin at 0xE718 and from Pinned, PinFill and PinnedFill
        /// at 0xE840 to 0xE842. Pin and unpin cannot be derived from each other by an offset.
        /// </summary>
        public static readonly SegeoPictogram Unpin = new SegeoPictogram(0xE77A); // icon: Unpin
        /// <summary>
        /// Contact here (0xE77B) and Contact2 (0xE8D4) are separate fields and, under reference
        /// equality, separate objects. ContactInfo at 0xE779 and ContactPresence at 0xE8CF are
        /// further related names elsewhere.
        /// </summary>
        public static readonly SegeoPictogram Contact = new SegeoPictogram(0xE77B); // icon: Contact
        public static readonly SegeoPictogram Memo = new SegeoPictogram(0xE77C); // icon: Memo


        /// <summary>
        /// 0xE77D has no field, which the blank lines above coincide with. IncomingCall through
        /// LEDLight run from 0xE77E to 0xE781, and 0xE782 is skipped after them.
        /// </summary>
        public static readonly SegeoPictogram IncomingCall = new SegeoPictogram(0xE77E); // icon: IncomingCall
        public static readonly SegeoPictogram Paste = new SegeoPictogram(0xE77F); // icon: Paste
        public static readonly SegeoPictogram PhoneBook = new SegeoPictogram(0xE780); // icon: PhoneBook
        public static readonly SegeoPictogram LEDLight = new SegeoPictogram(0xE781); // icon: LEDLight

        /// <summary>
        /// Error opens a ten-value run that ends at SaveLocal, 0xE78C. Several other error glyphs
        /// are separate choices: ErrorBadge 0xEA39, ErrorBadge12 0xEDAE, StatusErrorFull 0xEB90,
        /// StatusErrorLeft 0xEBFF, MicError 0xEC56, MobSIMError 0xF5AB and SIMError 0xF618.
        /// </summary>
        public static readonly SegeoPictogram Error = new SegeoPictogram(0xE783); // icon: Error
        public static readonly SegeoPictogram GripperBarVertical = new SegeoPictogram(0xE784); // icon: GripperBarVertical
        public static readonly SegeoPictogram Unlock = new SegeoPictogram(0xE785); // icon: Unlock
        public static readonly SegeoPictogram Slideshow = new SegeoPictogram(0xE786); // icon: Slideshow
        public static readonly SegeoPictogram Calendar = new SegeoPictogram(0xE787); // icon: Calendar
        public static readonly SegeoPictogram GripperResize = new SegeoPictogram(0xE788); // icon: GripperResize
        public static readonly SegeoPictogram Megaphone = new SegeoPictogram(0xE789); // icon: Megaphone
        public static readonly SegeoPictogram Trim = new SegeoPictogram(0xE78A); // icon: Trim
        public static readonly SegeoPictogram NewWindow = new SegeoPictogram(0xE78B); // icon: NewWindow
        public static readonly SegeoPictogram SaveLocal = new SegeoPictogram(0xE78C); // icon: SaveLocal
        /// <summary>
        /// 0xE78D to 0xE78F are skipped; Color through Light run from 0xE790 to 0xE793. ColorOff is
        /// at 0xF570, among the print glyphs.
        /// </summary>
        public static readonly SegeoPictogram Color = new SegeoPictogram(0xE790); // icon: Color
        public static readonly SegeoPictogram DataSense = new SegeoPictogram(0xE791); // icon: DataSense
        public static readonly SegeoPictogram SaveAs = new SegeoPictogram(0xE792); // icon: SaveAs
        public static readonly SegeoPictogram Light = new SegeoPictogram(0xE793); // icon: Light


        /// <summary>
        /// From AspectRatio on, declarations thin out into single values and short runs (0xE799,
        /// then 0xE7A5 to 0xE7A8, then 0xE7AC and 0xE7AD, and so on) until the run that starts at
        /// RingerSilent. The blank lines here usually stand where numbers are skipped, but not
        /// always, as ActionCenterNotification and PowerButton show.
        /// </summary>
        public static readonly SegeoPictogram AspectRatio = new SegeoPictogram(0xE799); // icon: AspectRatio
        public static readonly SegeoPictogram DataSenseBar = new SegeoPictogram(0xE7A5); // icon: DataSenseBar
        /// <summary>
        /// Redo comes before Undo, 0xE7A6 then 0xE7A7, so code choosing by Value must not assume
        /// undo has the lower code point.
        /// </summary>
        public static readonly SegeoPictogram Redo = new SegeoPictogram(0xE7A6); // icon: Redo
        public static readonly SegeoPictogram Undo = new SegeoPictogram(0xE7A7); // icon: Undo
        public static readonly SegeoPictogram Crop = new SegeoPictogram(0xE7A8); // icon: Crop

        /// <summary>
        /// OpenWith and Rotate are adjacent at 0xE7AC and 0xE7AD. OpenWithMirrored, at 0xEA5C, is
        /// 0x2B0 above OpenWith.
        /// </summary>
        public static readonly SegeoPictogram OpenWith = new SegeoPictogram(0xE7AC); // icon: OpenWith
        public static readonly SegeoPictogram Rotate = new SegeoPictogram(0xE7AD); // icon: Rotate

        public static readonly SegeoPictogram RedEye = new SegeoPictogram(0xE7B3); // icon: RedEye

        public static readonly SegeoPictogram SetlockScreen = new SegeoPictogram(0xE7B5); // icon: SetlockScreen

        public static readonly SegeoPictogram MapPin2 = new SegeoPictogram(0xE7B7); // icon: MapPin2
        public static readonly SegeoPictogram Package = new SegeoPictogram(0xE7B8); // icon: Package

        public static readonly SegeoPictogram Warning = new SegeoPictogram(0xE7BA); // icon: Warning

        public static readonly SegeoPictogram ReadingList = new SegeoPictogram(0xE7BC); // icon: ReadingList

        public static readonly SegeoPictogram Education = new SegeoPictogram(0xE7BE); // icon: Education
        public static readonly SegeoPictogram ShoppingCart = new SegeoPictogram(0xE7BF); // icon: Shopping cart
        /// <summary>
        /// Transport glyphs are spread out: Train 0xE7C0, Ferry 0xE7E3, Car, Walk and Bus at 0xE804
        /// to 0xE806, WalkSolid 0xE726 and PoliceCar 0xEC81. A switch over travel modes needs an
        /// explicit mapping to fields.
        /// </summary>
        public static readonly SegeoPictogram Train = new SegeoPictogram(0xE7C0); // icon: Train
        public static readonly SegeoPictogram Flag = new SegeoPictogram(0xE7C1); // icon: Flag

        public static readonly SegeoPictogram Page = new SegeoPictogram(0xE7C3); // icon: Page
        public static readonly SegeoPictogram TaskView = new SegeoPictogram(0xE7C4); // icon: TaskView
        public static readonly SegeoPictogram BrowsePhotos = new SegeoPictogram(0xE7C5); // icon: BrowsePhotos
        /// <summary>
        /// HalfStarLeft and HalfStarRight are adjacent, left first, so Right is Left + 1. The
        /// outline partial stars at 0xF0E5 to 0xF0EA keep the same left-then-right order.
        /// </summary>
        public static readonly SegeoPictogram HalfStarLeft = new SegeoPictogram(0xE7C6); // icon: HalfStarLeft
        public static readonly SegeoPictogram HalfStarRight = new SegeoPictogram(0xE7C7); // icon: HalfStarRight
        public static readonly SegeoPictogram Record = new SegeoPictogram(0xE7C8); // icon: Record
        public static readonly SegeoPictogram TouchPointer = new SegeoPictogram(0xE7C9); // icon: TouchPointer


        public static readonly SegeoPictogram LangJPN = new SegeoPictogram(0xE7DE); // icon: Lang JPN

        public static readonly SegeoPictogram Ferry = new SegeoPictogram(0xE7E3); // icon: Ferry

        public static readonly SegeoPictogram Highlight = new SegeoPictogram(0xE7E6); // icon: Highlight
        public static readonly SegeoPictogram ActionCenterNotification = new SegeoPictogram(0xE7E7); // icon: ActionCenterNotification

        /// <summary>
        /// No code point is skipped at the blank line above: ActionCenterNotification holds 0xE7E7
        /// and PowerButton continues at 0xE7E8. After PowerButton, 0xE7E9 to 0xE7EC are skipped.
        /// PowerButtonUpdate is at 0xF83D.
        /// </summary>
        public static readonly SegeoPictogram PowerButton = new SegeoPictogram(0xE7E8); // icon: PowerButton
        /// <summary>
        /// RingerSilent opens a run of 17 values ending at HorizontalTabKey, 0xE7ED through 0xE7FD.
        /// The blank lines inside it, after RingerSilent and after DeviceMonitorNoPic, mark no
        /// skipped numbers.
        /// </summary>
        public static readonly SegeoPictogram RingerSilent = new SegeoPictogram(0xE7ED); // icon: RingerSilent

        public static readonly SegeoPictogram OtherUser = new SegeoPictogram(0xE7EE); // icon: OtherUser
        public static readonly SegeoPictogram Admin = new SegeoPictogram(0xE7EF); // icon: Admin
        public static readonly SegeoPictogram CC = new SegeoPictogram(0xE7F0); // icon: CC
        public static readonly SegeoPictogram SDCard = new SegeoPictogram(0xE7F1); // icon: SDCard
        public static readonly SegeoPictogram CallForwarding = new SegeoPictogram(0xE7F2); // icon: CallForwarding
        public static readonly SegeoPictogram SettingsDisplaySound = new SegeoPictogram(0xE7F3); // icon: SettingsDisplaySound
        public static readonly SegeoPictogram TVMonitor = new SegeoPictogram(0xE7F4); // icon: TVMonitor
        public static readonly SegeoPictogram Speakers = new SegeoPictogram(0xE7F5); // icon: Speakers
        public static readonly SegeoPictogram Headphone = new SegeoPictogram(0xE7F6); // icon: Headphone
        /// <summary>
        /// The five device pictures from DeviceLaptopPic to DeviceMonitorNoPic are consecutive,
        /// 0xE7F7 to 0xE7FB. The Selected device glyphs at 0xEC74 to 0xEC77 are a separate block,
        /// not a fixed offset from these.
        /// </summary>
        public static readonly SegeoPictogram DeviceLaptopPic = new SegeoPictogram(0xE7F7); // icon: DeviceLaptopPic
        public static readonly SegeoPictogram DeviceLaptopNoPic = new SegeoPictogram(0xE7F8); // icon: DeviceLaptopNoPic
        public static readonly SegeoPictogram DeviceMonitorRightPic = new SegeoPictogram(0xE7F9); // icon: DeviceMonitorRightPic
        public static readonly SegeoPictogram DeviceMonitorLeftPic = new SegeoPictogram(0xE7FA); // icon: DeviceMonitorLeftPic
        public static readonly SegeoPictogram DeviceMonitorNoPic = new SegeoPictogram(0xE7FB); // icon: DeviceMonitorNoPic

        public static readonly SegeoPictogram Game = new SegeoPictogram(0xE7FC); // icon: Game
        public static readonly SegeoPictogram HorizontalTabKey = new SegeoPictogram(0xE7FD); // icon: HorizontalTabKey

        /// <summary>
        /// 0xE7FE to 0xE801 have no field. StreetsideSplitMinimize starts a five-value run to Bus
        /// at 0xE806, and then 0xE807 and 0xE808 are skipped.
        /// </summary>
        public static readonly SegeoPictogram StreetsideSplitMinimize = new SegeoPictogram(0xE802); // icon: StreetsideSplitMinimize
        public static readonly SegeoPictogram StreetsideSplitExpand = new SegeoPictogram(0xE803); // icon: StreetsideSplitExpand
        public static readonly SegeoPictogram Car = new SegeoPictogram(0xE804); // icon: Car
        public static readonly SegeoPictogram Walk = new SegeoPictogram(0xE805); // icon: Walk
        public static readonly SegeoPictogram Bus = new SegeoPictogram(0xE806); // icon: Bus

        /// <summary>
        /// TiltUp to RotateMapLeft run from 0xE809 to 0xE80D. Within the tilt pair and the rotate
        /// pair, the opposite direction is the next value: up before down, right before left.
        /// </summary>
        public static readonly SegeoPictogram TiltUp = new SegeoPictogram(0xE809); // icon: TiltUp
        public static readonly SegeoPictogram TiltDown = new SegeoPictogram(0xE80A); // icon: TiltDown
        public static readonly SegeoPictogram CallControl = new SegeoPictogram(0xE80B); // icon: CallControl
        public static readonly SegeoPictogram RotateMapRight = new SegeoPictogram(0xE80C); // icon: RotateMapRight
        public static readonly SegeoPictogram RotateMapLeft = new SegeoPictogram(0xE80D); // icon: RotateMapLeft

        public static readonly SegeoPictogram Home = new SegeoPictogram(0xE80F); // icon: Home

        /// <summary>
        /// 0xE80E and 0xE810 are skipped on either side of Home, above. ParkingLocation through
        /// MapDirections fill 0xE811 to 0xE816. MapCompassTop and MapCompassBottom are adjacent,
        /// top first.
        /// </summary>
        public static readonly SegeoPictogram ParkingLocation = new SegeoPictogram(0xE811); // icon: ParkingLocation
        public static readonly SegeoPictogram MapCompassTop = new SegeoPictogram(0xE812); // icon: MapCompassTop
        public static readonly SegeoPictogram MapCompassBottom = new SegeoPictogram(0xE813); // icon: MapCompassBottom
        public static readonly SegeoPictogram IncidentTriangle = new SegeoPictogram(0xE814); // icon: IncidentTriangle
        public static readonly SegeoPictogram Touch = new SegeoPictogram(0xE815); // icon: Touch
        public static readonly SegeoPictogram MapDirections = new SegeoPictogram(0xE816); // icon: MapDirections
        /// <summary>
        /// 0xE817 and 0xE818 are skipped. StartPoint, StopPoint and EndPoint are consecutive in
        /// route order, so a position index of 0, 1 or 2 maps to 0xE819 + index; index 2 gives
        /// 0xE81B, EndPoint. The run continues to Accident at 0xE81F.
        /// </summary>
        public static readonly SegeoPictogram StartPoint = new SegeoPictogram(0xE819); // icon: StartPoint
        public static readonly SegeoPictogram StopPoint = new SegeoPictogram(0xE81A); // icon: StopPoint
        public static readonly SegeoPictogram EndPoint = new SegeoPictogram(0xE81B); // icon: EndPoint
        public static readonly SegeoPictogram History = new SegeoPictogram(0xE81C); // icon: History
        public static readonly SegeoPictogram Location = new SegeoPictogram(0xE81D); // icon: Location
        public static readonly SegeoPictogram MapLayers = new SegeoPictogram(0xE81E); // icon: MapLayers
        public static readonly SegeoPictogram Accident = new SegeoPictogram(0xE81F); // icon: Accident

        /// <summary>
        /// 0xE820 is skipped before Work, 0xE824 after Recent, and 0xE827 and 0xE828 after
        /// DownloadMap.
        /// </summary>
        public static readonly SegeoPictogram Work = new SegeoPictogram(0xE821); // icon: Work
        public static readonly SegeoPictogram Construction = new SegeoPictogram(0xE822); // icon: Construction
        public static readonly SegeoPictogram Recent = new SegeoPictogram(0xE823); // icon: Recent

        public static readonly SegeoPictogram Bank = new SegeoPictogram(0xE825); // icon: Bank
        public static readonly SegeoPictogram DownloadMap = new SegeoPictogram(0xE826); // icon: DownloadMap

        /// <summary>
        /// InkingToolFill2 opens a run of eight values up to ChromeBack at 0xE830. Numbered and
        /// unnumbered fill variants do not sort the same way: InkingToolFill2 (0xE829) is below
        /// InkingToolFill (0xE88F), and HighlightFill2 (0xE82A) is below HighlightFill (0xE891),
        /// while EraseToolFill (0xE82B) is below EraseToolFill2 (0xE82C).
        /// </summary>
        public static readonly SegeoPictogram InkingToolFill2 = new SegeoPictogram(0xE829); // icon: InkingToolFill2
        public static readonly SegeoPictogram HighlightFill2 = new SegeoPictogram(0xE82A); // icon: HighlightFill2
        public static readonly SegeoPictogram EraseToolFill = new SegeoPictogram(0xE82B); // icon: EraseToolFill
        public static readonly SegeoPictogram EraseToolFill2 = new SegeoPictogram(0xE82C); // icon: EraseToolFill2
        public static readonly SegeoPictogram Dictionary = new SegeoPictogram(0xE82D); // icon: Dictionary
        public static readonly SegeoPictogram DictionaryAdd = new SegeoPictogram(0xE82E); // icon: DictionaryAdd
        public static readonly SegeoPictogram ToolTip = new SegeoPictogram(0xE82F); // icon: ToolTip
        /// <summary>
        /// 0xE831 to 0xE834 are skipped after ChromeBack. The other chrome glyphs, ChromeClose
        /// 0xE8BB and ChromeMaximize 0xE922, are in unrelated places.
        /// </summary>
        public static readonly SegeoPictogram ChromeBack = new SegeoPictogram(0xE830); // icon: ChromeBack

        public static readonly SegeoPictogram ProvisioningPackage = new SegeoPictogram(0xE835); // icon: ProvisioningPackage
        public static readonly SegeoPictogram AddRemoteDevice = new SegeoPictogram(0xE836); // icon: AddRemoteDevice

        /// <summary>
        /// 0xE837 is skipped before FolderOpen. FolderOpen then starts the longest unbroken run in
        /// the class: 101 consecutive values up to MailForward at 0xE89C. The blank lines between
        /// its sub-groups mark no gaps, so every field in it equals 0xE838 plus its position
        /// counted from FolderOpen.
        /// </summary>
        public static readonly SegeoPictogram FolderOpen = new SegeoPictogram(0xE838); // icon: FolderOpen
        public static readonly SegeoPictogram Ethernet = new SegeoPictogram(0xE839); // icon: Ethernet

        public static readonly SegeoPictogram ShareBroadband = new SegeoPictogram(0xE83A); // icon: ShareBroadband

        public static readonly SegeoPictogram DirectAccess = new SegeoPictogram(0xE83B); // icon: DirectAccess
        public static readonly SegeoPictogram DialUp = new SegeoPictogram(0xE83C); // icon: DialUp
        public static readonly SegeoPictogram DefenderApp = new SegeoPictogram(0xE83D); // icon: DefenderApp

        /// <summary>
        /// BatteryCharging9 and Battery10 are declared here, ahead of the main battery block, so
        /// battery levels do not form one sequence. Battery0 to Battery9 are 0xE850 to 0xE859, but
        /// Battery10 is 0xE83F. BatteryCharging0 to 8 are 0xE85A to 0xE862, but BatteryCharging9 is
        /// 0xE83E and BatteryCharging10 is 0xEA93. Computing 0xE850 + n reaches the right field
        /// only for n from 0 to 9; n = 10 gives 0xE85A, which is BatteryCharging0.
        /// </summary>
        public static readonly SegeoPictogram BatteryCharging9 = new SegeoPictogram(0xE83E); // icon: BatteryCharging9
        public static readonly SegeoPictogram Battery10 = new SegeoPictogram(0xE83F); // icon: Battery10

        public static readonly SegeoPictogram Pinned = new SegeoPictogram(0xE840); // icon: Pinned
        public static readonly SegeoPictogram PinFill = new SegeoPictogram(0xE841); // icon: PinFill
        public static readonly SegeoPictogram PinnedFill = new SegeoPictogram(0xE842); // icon: PinnedFill

        /// <summary>
        /// PeriodKey through RightArrowKeyTime4 fill 0xE843 to 0xE84F. The RightArrowKeyTime glyphs
        /// are split: 1 and 2 are 0xE846 and 0xE847, 3 and 4 are 0xE84E and 0xE84F, and 0 is at
        /// 0xEBE7, so their number suffix is not an offset from any base.
        /// </summary>
        public static readonly SegeoPictogram PeriodKey = new SegeoPictogram(0xE843); // icon: PeriodKey
        public static readonly SegeoPictogram PuncKey = new SegeoPictogram(0xE844); // icon: PuncKey
        public static readonly SegeoPictogram RevToggleKey = new SegeoPictogram(0xE845); // icon: RevToggleKey
        public static readonly SegeoPictogram RightArrowKeyTime1 = new SegeoPictogram(0xE846); // icon: RightArrowKeyTime1
        public static readonly SegeoPictogram RightArrowKeyTime2 = new SegeoPictogram(0xE847); // icon: RightArrowKeyTime2
        public static readonly SegeoPictogram LeftQuote = new SegeoPictogram(0xE848); // icon: LeftQuote
        public static readonly SegeoPictogram RightQuote = new SegeoPictogram(0xE849); // icon: RightQuote
        public static readonly SegeoPictogram DownShiftKey = new SegeoPictogram(0xE84A); // icon: DownShiftKey
        public static readonly SegeoPictogram UpShiftKey = new SegeoPictogram(0xE84B); // icon: UpShiftKey
        public static readonly SegeoPictogram PuncKey0 = new SegeoPictogram(0xE84C); // icon: PuncKey0
        public static readonly SegeoPictogram PuncKeyLeftBottom = new SegeoPictogram(0xE84D); // icon: PuncKeyLeftBottom
        public static readonly SegeoPictogram RightArrowKeyTime3 = new SegeoPictogram(0xE84E); // icon: RightArrowKeyTime3
        public static readonly SegeoPictogram RightArrowKeyTime4 = new SegeoPictogram(0xE84F); // icon: RightArrowKeyTime4

        /// <summary>
        /// Worked example for this block: a level of 7 selects 0xE850 + 7 = 0xE857, Battery7. For a
        /// level of 10, take the Battery10 field declared above rather than the formula.
        /// </summary>
        public static readonly SegeoPictogram Battery0 = new SegeoPictogram(0xE850); // icon: Battery0
        public static readonly SegeoPictogram Battery1 = new SegeoPictogram(0xE851); // icon: Battery1
        public static readonly SegeoPictogram Battery2 = new SegeoPictogram(0xE852); // icon: Battery2
        public static readonly SegeoPictogram Battery3 = new SegeoPictogram(0xE853); // icon: Battery3
        public static readonly SegeoPictogram Battery4 = new SegeoPictogram(0xE854); // icon: Battery4
        public static readonly SegeoPictogram Battery5 = new SegeoPictogram(0xE855); // icon: Battery5
        public static readonly SegeoPictogram Battery6 = new SegeoPictogram(0xE856); // icon: Battery6
        public static readonly SegeoPictogram Battery7 = new SegeoPictogram(0xE857); // icon: Battery7
        public static readonly SegeoPictogram Battery8 = new SegeoPictogram(0xE858); // icon: Battery8
        public static readonly SegeoPictogram Battery9 = new SegeoPictogram(0xE859); // icon: Battery9
        /// <summary>
        /// BatteryCharging0 follows Battery9 without a gap, so for levels 0 to 8 the charging glyph
        /// is the plain one + 10; Battery4 at 0xE854 pairs with BatteryCharging4 at 0xE85E. Level 9
        /// breaks this: Battery9 + 10 is 0xE863, BatterySaver0.
        /// </summary>
        public static readonly SegeoPictogram BatteryCharging0 = new SegeoPictogram(0xE85A); // icon: BatteryCharging0
        public static readonly SegeoPictogram BatteryCharging1 = new SegeoPictogram(0xE85B); // icon: BatteryCharging1
        public static readonly SegeoPictogram BatteryCharging2 = new SegeoPictogram(0xE85C); // icon: BatteryCharging2
        public static readonly SegeoPictogram BatteryCharging3 = new SegeoPictogram(0xE85D); // icon: BatteryCharging3
        public static readonly SegeoPictogram BatteryCharging4 = new SegeoPictogram(0xE85E); // icon: BatteryCharging4
        public static readonly SegeoPictogram BatteryCharging5 = new SegeoPictogram(0xE85F); // icon: BatteryCharging5
        public static readonly SegeoPictogram BatteryCharging6 = new SegeoPictogram(0xE860); // icon: BatteryCharging6
        public static readonly SegeoPictogram BatteryCharging7 = new SegeoPictogram(0xE861); // icon: BatteryCharging7
        public static readonly SegeoPictogram BatteryCharging8 = new SegeoPictogram(0xE862); // icon: BatteryCharging8
        /// <summary>
        /// BatterySaver0 to BatterySaver8 are nine values, 0xE863 to 0xE86B. BatterySaver9 and
        /// BatterySaver10 are at 0xEA94 and 0xEA95, and BatteryUnknown is at 0xE996.
        /// </summary>
        public static readonly SegeoPictogram BatterySaver0 = new SegeoPictogram(0xE863); // icon: BatterySaver0
        public static readonly SegeoPictogram BatterySaver1 = new SegeoPictogram(0xE864); // icon: BatterySaver1
        public static readonly SegeoPictogram BatterySaver2 = new SegeoPictogram(0xE865); // icon: BatterySaver2
        public static readonly SegeoPictogram BatterySaver3 = new SegeoPictogram(0xE866); // icon: BatterySaver3
        public static readonly SegeoPictogram BatterySaver4 = new SegeoPictogram(0xE867); // icon: BatterySaver4
        public static readonly SegeoPictogram BatterySaver5 = new SegeoPictogram(0xE868); // icon: BatterySaver5
        public static readonly SegeoPictogram BatterySaver6 = new SegeoPictogram(0xE869); // icon: BatterySaver6
        public static readonly SegeoPictogram BatterySaver7 = new SegeoPictogram(0xE86A); // icon: BatterySaver7
        public static readonly SegeoPictogram BatterySaver8 = new SegeoPictogram(0xE86B); // icon: BatterySaver8
        /// <summary>
        /// SignalBars1 to SignalBars5 are consecutive, so a bar count n from 1 to 5 is 0xE86B + n;
        /// three bars give 0xE86E, SignalBars3. The sequence starts at 1: n = 0 would give 0xE86B,
        /// which is BatterySaver8, so zero has to be handled before adding. SignalNotConnected
        /// follows at 0xE871.
        /// </summary>
        public static readonly SegeoPictogram SignalBars1 = new SegeoPictogram(0xE86C); // icon: SignalBars1
        public static readonly SegeoPictogram SignalBars2 = new SegeoPictogram(0xE86D); // icon: SignalBars2
        public static readonly SegeoPictogram SignalBars3 = new SegeoPictogram(0xE86E); // icon: SignalBars3
        public static readonly SegeoPictogram SignalBars4 = new SegeoPictogram(0xE86F); // icon: SignalBars4
        public static readonly SegeoPictogram SignalBars5 = new SegeoPictogram(0xE870); // icon: SignalBars5
        public static readonly SegeoPictogram SignalNotConnected = new SegeoPictogram(0xE871); // icon: SignalNotConnected
        /// <summary>
        /// Wifi1 to Wifi3 give three levels, 0xE872 to 0xE874. MobWifi and MobWifiWarning each have
        /// four levels, 1 to 4, so one signal index cannot serve all three families without
        /// rescaling.
        /// </summary>
        public static readonly SegeoPictogram Wifi1 = new SegeoPictogram(0xE872); // icon: Wifi1
        public static readonly SegeoPictogram Wifi2 = new SegeoPictogram(0xE873); // icon: Wifi2
        public static readonly SegeoPictogram Wifi3 = new SegeoPictogram(0xE874); // icon: Wifi3
        /// <summary>
        /// MobSIMLock and MobSIMMissing are adjacent, lock first. SIMError, SIMMissing and SIMLock
        /// at 0xF618 to 0xF61A put lock last, and MobSIMError sits alone at 0xF5AB.
        /// </summary>
        public static readonly SegeoPictogram MobSIMLock = new SegeoPictogram(0xE875); // icon: MobSIMLock
        public static readonly SegeoPictogram MobSIMMissing = new SegeoPictogram(0xE876); // icon: MobSIMMissing
        public static readonly SegeoPictogram Vibrate = new SegeoPictogram(0xE877); // icon: Vibrate
        public static readonly SegeoPictogram RoamingInternational = new SegeoPictogram(0xE878); // icon: RoamingInternational
        public static readonly SegeoPictogram RoamingDomestic = new SegeoPictogram(0xE879); // icon: RoamingDomestic
        /// <summary>
        /// Both CallForward glyphs here are 0x1C9 below their mirrored forms at 0xEA43 and 0xEA44.
        /// That distance is not fixed across the class: CallForwarding (0xE7F2) to
        /// CallForwardingMirrored (0xEA97) is 0x2A5, and MobCallForwarding to its mirrored form is
        /// 1.
        /// </summary>
        public static readonly SegeoPictogram CallForwardInternational = new SegeoPictogram(0xE87A); // icon: CallForwardInternational
        public static readonly SegeoPictogram CallForwardRoaming = new SegeoPictogram(0xE87B); // icon: CallForwardRoaming
        public static readonly SegeoPictogram JpnRomanji = new SegeoPictogram(0xE87C); // icon: JpnRomanji
        public static readonly SegeoPictogram JpnRomanjiLock = new SegeoPictogram(0xE87D); // icon: JpnRomanjiLock
        public static readonly SegeoPictogram JpnRomanjiShift = new SegeoPictogram(0xE87E); // icon: JpnRomanjiShift
        public static readonly SegeoPictogram JpnRomanjiShiftLock = new SegeoPictogram(0xE87F); // icon: JpnRomanjiShiftLock
        /// <summary>
        /// The Status glyphs fill 0xE880 to 0xE889. Where a VPN form exists it follows its plain
        /// form directly, e.g. StatusDualSIM1 0xE884 and StatusDualSIM1VPN 0xE885. StatusSGLTE has
        /// a Cell form in between before StatusSGLTEDataVPN, so the pattern is not uniform there.
        /// </summary>
        public static readonly SegeoPictogram StatusDataTransfer = new SegeoPictogram(0xE880); // icon: StatusDataTransfer
        public static readonly SegeoPictogram StatusDataTransferVPN = new SegeoPictogram(0xE881); // icon: StatusDataTransferVPN
        public static readonly SegeoPictogram StatusDualSIM2 = new SegeoPictogram(0xE882); // icon: StatusDualSIM2
        public static readonly SegeoPictogram StatusDualSIM2VPN = new SegeoPictogram(0xE883); // icon: StatusDualSIM2VPN
        public static readonly SegeoPictogram StatusDualSIM1 = new SegeoPictogram(0xE884); // icon: StatusDualSIM1
        public static readonly SegeoPictogram StatusDualSIM1VPN = new SegeoPictogram(0xE885); // icon: StatusDualSIM1VPN
        public static readonly SegeoPictogram StatusSGLTE = new SegeoPictogram(0xE886); // icon: StatusSGLTE
        public static readonly SegeoPictogram StatusSGLTECell = new SegeoPictogram(0xE887); // icon: StatusSGLTECell
        public static readonly SegeoPictogram StatusSGLTEDataVPN = new SegeoPictogram(0xE888); // icon: StatusSGLTEDataVPN
        public static readonly SegeoPictogram StatusVPN = new SegeoPictogram(0xE889); // icon: StatusVPN

        public static readonly SegeoPictogram WifiHotspot = new SegeoPictogram(0xE88A); // icon: WifiHotspot

        public static readonly SegeoPictogram LanguageKor = new SegeoPictogram(0xE88B); // icon: LanguageKor
        public static readonly SegeoPictogram LanguageCht = new SegeoPictogram(0xE88C); // icon: LanguageCht
        public static readonly SegeoPictogram LanguageChs = new SegeoPictogram(0xE88D); // icon: LanguageChs
        public static readonly SegeoPictogram USB = new SegeoPictogram(0xE88E); // icon: USB
        public static readonly SegeoPictogram InkingToolFill = new SegeoPictogram(0xE88F); // icon: InkingToolFill

        /// <summary>
        /// View carries on the FolderOpen run; the blank line above is no gap, since InkingToolFill
        /// holds 0xE88F.
        /// </summary>
        public static readonly SegeoPictogram View = new SegeoPictogram(0xE890); // icon: View
        public static readonly SegeoPictogram HighlightFill = new SegeoPictogram(0xE891); // icon: HighlightFill
        public static readonly SegeoPictogram Previous = new SegeoPictogram(0xE892); // icon: Previous
        public static readonly SegeoPictogram Next = new SegeoPictogram(0xE893); // icon: Next
        public static readonly SegeoPictogram Clear = new SegeoPictogram(0xE894); // icon: Clear
        public static readonly SegeoPictogram Sync = new SegeoPictogram(0xE895); // icon: Sync
        public static readonly SegeoPictogram Download = new SegeoPictogram(0xE896); // icon: Download
        public static readonly SegeoPictogram Help = new SegeoPictogram(0xE897); // icon: Help
        public static readonly SegeoPictogram Upload = new SegeoPictogram(0xE898); // icon: Upload
        public static readonly SegeoPictogram Emoji = new SegeoPictogram(0xE899); // icon: Emoji
        public static readonly SegeoPictogram TwoPage = new SegeoPictogram(0xE89A); // icon: TwoPage
        public static readonly SegeoPictogram LeaveChat = new SegeoPictogram(0xE89B); // icon: LeaveChat
        /// <summary>
        /// MailForward ends the 101-value run, and 0xE89D is skipped before RotateCamera.
        /// </summary>
        public static readonly SegeoPictogram MailForward = new SegeoPictogram(0xE89C); // icon: MailForward

        /// <summary>
        /// RotateCamera starts a run of 50 values, 0xE89E to 0xE8CF, ending at ContactPresence;
        /// again the blank lines inside it mark no skipped numbers. ClosePane and OpenPane are
        /// adjacent here, but their mirrored forms are not: ClosePaneMirrored is 0xEA49 and
        /// OpenPaneMirrored 0xEA5B.
        /// </summary>
        public static readonly SegeoPictogram RotateCamera = new SegeoPictogram(0xE89E); // icon: RotateCamera
        public static readonly SegeoPictogram ClosePane = new SegeoPictogram(0xE89F); // icon: ClosePane
        public static readonly SegeoPictogram OpenPane = new SegeoPictogram(0xE8A0); // icon: OpenPane
        public static readonly SegeoPictogram PreviewLink = new SegeoPictogram(0xE8A1); // icon: PreviewLink
        public static readonly SegeoPictogram AttachCamera = new SegeoPictogram(0xE8A2); // icon: AttachCamera
        public static readonly SegeoPictogram ZoomIn = new SegeoPictogram(0xE8A3); // icon: ZoomIn
        public static readonly SegeoPictogram Bookmarks = new SegeoPictogram(0xE8A4); // icon: Bookmarks
        public static readonly SegeoPictogram Document = new SegeoPictogram(0xE8A5); // icon: Document
        public static readonly SegeoPictogram ProtectedDocument = new SegeoPictogram(0xE8A6); // icon: ProtectedDocument
        public static readonly SegeoPictogram OpenInNewWindow = new SegeoPictogram(0xE8A7); // icon: OpenInNewWindow
        public static readonly SegeoPictogram MailFill = new SegeoPictogram(0xE8A8); // icon: MailFill
        public static readonly SegeoPictogram ViewAll = new SegeoPictogram(0xE8A9); // icon: ViewAll
        public static readonly SegeoPictogram VideoChat = new SegeoPictogram(0xE8AA); // icon: VideoChat
        public static readonly SegeoPictogram Switch = new SegeoPictogram(0xE8AB); // icon: Switch
        public static readonly SegeoPictogram Rename = new SegeoPictogram(0xE8AC); // icon: Rename
        public static readonly SegeoPictogram Go = new SegeoPictogram(0xE8AD); // icon: Go
        public static readonly SegeoPictogram SurfaceHub = new SegeoPictogram(0xE8AE); // icon: SurfaceHub
        public static readonly SegeoPictogram Remote = new SegeoPictogram(0xE8AF); // icon: Remote
        public static readonly SegeoPictogram Click = new SegeoPictogram(0xE8B0); // icon: Click
        public static readonly SegeoPictogram Shuffle = new SegeoPictogram(0xE8B1); // icon: Shuffle
        public static readonly SegeoPictogram Movies = new SegeoPictogram(0xE8B2); // icon: Movies
        public static readonly SegeoPictogram SelectAll = new SegeoPictogram(0xE8B3); // icon: SelectAll
        public static readonly SegeoPictogram Orientation = new SegeoPictogram(0xE8B4); // icon: Orientation
        public static readonly SegeoPictogram Import = new SegeoPictogram(0xE8B5); // icon: Import
        public static readonly SegeoPictogram ImportAll = new SegeoPictogram(0xE8B6); // icon: ImportAll

        /// <summary>
        /// Folder holds 0xE8B7. Other folder glyphs are spread across the class: FolderOpen 0xE838,
        /// FolderFill 0xE8D5, NewFolder 0xE8F4, UnsyncFolder and SyncFolder 0xE8F6 and 0xE8F7,
        /// TreeFolderFolderOpen 0xED43 and FolderSelect 0xF89A.
        /// </summary>
        public static readonly SegeoPictogram Folder = new SegeoPictogram(0xE8B7); // icon: Folder
        public static readonly SegeoPictogram Webcam = new SegeoPictogram(0xE8B8); // icon: Webcam
        public static readonly SegeoPictogram Picture = new SegeoPictogram(0xE8B9); // icon: Picture
        public static readonly SegeoPictogram Caption = new SegeoPictogram(0xE8BA); // icon: Caption
        public static readonly SegeoPictogram ChromeClose = new SegeoPictogram(0xE8BB); // icon: ChromeClose
        public static readonly SegeoPictogram ShowResults = new SegeoPictogram(0xE8BC); // icon: ShowResults
        public static readonly SegeoPictogram Message = new SegeoPictogram(0xE8BD); // icon: Message
        public static readonly SegeoPictogram Leaf = new SegeoPictogram(0xE8BE); // icon: Leaf

        public static readonly SegeoPictogram CalendarDay = new SegeoPictogram(0xE8BF); // icon: CalendarDay
        public static readonly SegeoPictogram CalendarWeek = new SegeoPictogram(0xE8C0); // icon: CalendarWeek
        public static readonly SegeoPictogram Characters = new SegeoPictogram(0xE8C1); // icon: Characters
        /// <summary>
        /// MailReplyAll at 0xE8C2 and MailReply at 0xE8CA are eight apart, with Read, the Bcc pair,
        /// Cut, PaymentCard, Copy and Important between them.
        /// </summary>
        public static readonly SegeoPictogram MailReplyAll = new SegeoPictogram(0xE8C2); // icon: MailReplyAll

        public static readonly SegeoPictogram Read = new SegeoPictogram(0xE8C3); // icon: Read
        public static readonly SegeoPictogram ShowBcc = new SegeoPictogram(0xE8C4); // icon: ShowBcc
        public static readonly SegeoPictogram HideBcc = new SegeoPictogram(0xE8C5); // icon: HideBcc

        /// <summary>
        /// Cut and Copy are two apart, with PaymentCard between them. Paste is at 0xE77F and CopyTo
        /// at 0xF413, so no clipboard command can be derived from another.
        /// </summary>
        public static readonly SegeoPictogram Cut = new SegeoPictogram(0xE8C6); // icon: Cut
        public static readonly SegeoPictogram PaymentCard = new SegeoPictogram(0xE8C7); // icon: PaymentCard
        public static readonly SegeoPictogram Copy = new SegeoPictogram(0xE8C8); // icon: Copy
        public static readonly SegeoPictogram Important = new SegeoPictogram(0xE8C9); // icon: Important
        public static readonly SegeoPictogram MailReply = new SegeoPictogram(0xE8CA); // icon: MailReply
        public static readonly SegeoPictogram Sort = new SegeoPictogram(0xE8CB); // icon: Sort

        public static readonly SegeoPictogram MobileTablet = new SegeoPictogram(0xE8CC); // icon: MobileTablet
        public static readonly SegeoPictogram DisconnectDrive = new SegeoPictogram(0xE8CD); // icon: DisconnectDrive
        public static readonly SegeoPictogram MapDrive = new SegeoPictogram(0xE8CE); // icon: MapDrive
        public static readonly SegeoPictogram ContactPresence = new SegeoPictogram(0xE8CF); // icon: ContactPresence

        /// <summary>
        /// 0xE8D0 to 0xE8D3 are skipped. Contact2 opens a run of 37 values that ends at
        /// BlockContact, 0xE8D4 to 0xE8F8.
        /// </summary>
        public static readonly SegeoPictogram Contact2 = new SegeoPictogram(0xE8D4); // icon: Contact
        public static readonly SegeoPictogram FolderFill = new SegeoPictogram(0xE8D5); // icon: FolderFill
        public static readonly SegeoPictogram Audio = new SegeoPictogram(0xE8D6); // icon: Audio
        public static readonly SegeoPictogram Permissions = new SegeoPictogram(0xE8D7); // icon: Permissions
        public static readonly SegeoPictogram DisableUpdates = new SegeoPictogram(0xE8D8); // icon: DisableUpdates
        public static readonly SegeoPictogram Unfavorite = new SegeoPictogram(0xE8D9); // icon: Unfavorite
        public static readonly SegeoPictogram OpenLocal = new SegeoPictogram(0xE8DA); // icon: OpenLocal
        /// <summary>
        /// Italic, Underline and Bold are consecutive in that order, 0xE8DB to 0xE8DD. A formatting
        /// bar indexed 0 to 2 from Italic gets Bold at index 2, not 0.
        /// </summary>
        public static readonly SegeoPictogram Italic = new SegeoPictogram(0xE8DB); // icon: Italic
        public static readonly SegeoPictogram Underline = new SegeoPictogram(0xE8DC); // icon: Underline
        public static readonly SegeoPictogram Bold = new SegeoPictogram(0xE8DD); // icon: Bold
        public static readonly SegeoPictogram MoveToFolder = new SegeoPictogram(0xE8DE); // icon: MoveToFolder
        public static readonly SegeoPictogram LikeDislike = new SegeoPictogram(0xE8DF); // icon: LikeDislike
        public static readonly SegeoPictogram Dislike = new SegeoPictogram(0xE8E0); // icon: Dislike
        public static readonly SegeoPictogram Like = new SegeoPictogram(0xE8E1); // icon: Like
        /// <summary>
        /// AlignRight, AlignCenter and AlignLeft run right to left, 0xE8E2 to 0xE8E4. An alignment
        /// index counted from the left maps to 0xE8E4 minus the index: index 0 is AlignLeft and
        /// index 2 is AlignRight.
        /// </summary>
        public static readonly SegeoPictogram AlignRight = new SegeoPictogram(0xE8E2); // icon: AlignRight
        public static readonly SegeoPictogram AlignCenter = new SegeoPictogram(0xE8E3); // icon: AlignCenter
        public static readonly SegeoPictogram AlignLeft = new SegeoPictogram(0xE8E4); // icon: AlignLeft
        public static readonly SegeoPictogram OpenFile = new SegeoPictogram(0xE8E5); // icon: OpenFile
        public static readonly SegeoPictogram ClearSelection = new SegeoPictogram(0xE8E6); // icon: ClearSelection
        public static readonly SegeoPictogram FontDecrease = new SegeoPictogram(0xE8E7); // icon: FontDecrease
        public static readonly SegeoPictogram FontIncrease = new SegeoPictogram(0xE8E8); // icon: FontIncrease
        public static readonly SegeoPictogram FontSize = new SegeoPictogram(0xE8E9); // icon: FontSize
        public static readonly SegeoPictogram CellPhone = new SegeoPictogram(0xE8EA); // icon: CellPhone
        public static readonly SegeoPictogram Reshare = new SegeoPictogram(0xE8EB); // icon: Reshare
        public static readonly SegeoPictogram Tag = new SegeoPictogram(0xE8EC); // icon: Tag
        /// <summary>
        /// RepeatOne and RepeatAll are adjacent, but RepeatOff is at 0xF5E7, so cycling repeat
        /// modes means mapping each state to its field by name.
        /// </summary>
        public static readonly SegeoPictogram RepeatOne = new SegeoPictogram(0xE8ED); // icon: RepeatOne
        public static readonly SegeoPictogram RepeatAll = new SegeoPictogram(0xE8EE); // icon: RepeatAll
        public static readonly SegeoPictogram Calculator = new SegeoPictogram(0xE8EF); // icon: Calculator
        public static readonly SegeoPictogram Directions = new SegeoPictogram(0xE8F0); // icon: Directions
        public static readonly SegeoPictogram Library = new SegeoPictogram(0xE8F1); // icon: Library
        public static readonly SegeoPictogram ChatBubbles = new SegeoPictogram(0xE8F2); // icon: ChatBubbles
        public static readonly SegeoPictogram PostUpdate = new SegeoPictogram(0xE8F3); // icon: PostUpdate
        public static readonly SegeoPictogram NewFolder = new SegeoPictogram(0xE8F4); // icon: NewFolder
        public static readonly SegeoPictogram CalendarReply = new SegeoPictogram(0xE8F5); // icon: CalendarReply
        public static readonly SegeoPictogram UnsyncFolder = new SegeoPictogram(0xE8F6); // icon: UnsyncFolder
        public static readonly SegeoPictogram SyncFolder = new SegeoPictogram(0xE8F7); // icon: SyncFolder
        public static readonly SegeoPictogram BlockContact = new SegeoPictogram(0xE8F8); // icon: BlockContact

        /// <summary>
        /// 0xE8F9 is skipped before AddFriend. Accept, at 0xE8FB, ends this area; AcceptMedium is
        /// at 0xF78C.
        /// </summary>
        public static readonly SegeoPictogram AddFriend = new SegeoPictogram(0xE8FA); // icon: AddFriend
        public static readonly SegeoPictogram Accept = new SegeoPictogram(0xE8FB); // icon: Accept

        /// <summary>
        /// After Accept, declarations become isolated values with wide skips: 0xE90F, 0xE914,
        /// 0xE916, 0xE922, 0xE93E, 0xE943, 0xE946, 0xE950 and 0xE952, then Sensor and the run from
        /// Projector.
        /// </summary>
        public static readonly SegeoPictogram Repair = new SegeoPictogram(0xE90F); // icon: Repair

        public static readonly SegeoPictogram Printer3D = new SegeoPictogram(0xE914); // icon: Printer3D

        public static readonly SegeoPictogram Stopwatch = new SegeoPictogram(0xE916); // icon: Stopwatch

        public static readonly SegeoPictogram ChromeMaximize = new SegeoPictogram(0xE922); // icon: ChromeMaximize

        public static readonly SegeoPictogram Streaming = new SegeoPictogram(0xE93E); // icon: Streaming

        public static readonly SegeoPictogram Code = new SegeoPictogram(0xE943); // icon: Code

        /// <summary>
        /// Info at 0xE946 is one of several info glyphs, with Info2 0xEA1F, InfoSolid 0xF167,
        /// StatusInfo 0xF3CC and StatusInfoLeft 0xF3CD.
        /// </summary>
        public static readonly SegeoPictogram Info = new SegeoPictogram(0xE946); // icon: Info

        public static readonly SegeoPictogram Component = new SegeoPictogram(0xE950); // icon: Component

        public static readonly SegeoPictogram Dock = new SegeoPictogram(0xE952); // icon: Dock

        public static readonly SegeoPictogram Sensor = new SegeoPictogram(0xE957); // icon: Sensor
        public static readonly SegeoPictogram StorageOptical = new SegeoPictogram(0xE958); // icon: StorageOptical

        public static readonly SegeoPictogram Communications = new SegeoPictogram(0xE95A); // icon: Communications
        public static readonly SegeoPictogram Headset = new SegeoPictogram(0xE95B); // icon: Headset
        /// <summary>
        /// Projector opens a 14-value run to StorageTape at 0xE96A. Webcam2 in it (0xE960) and
        /// Webcam (0xE8B8) are separate fields and separate objects.
        /// </summary>
        public static readonly SegeoPictogram Projector = new SegeoPictogram(0xE95D); // icon: Projector
        public static readonly SegeoPictogram Health = new SegeoPictogram(0xE95E); // icon: Health
        public static readonly SegeoPictogram Wire = new SegeoPictogram(0xE95F); // icon: Wire
        public static readonly SegeoPictogram Webcam2 = new SegeoPictogram(0xE960); // icon: Webcam2
        public static readonly SegeoPictogram Input = new SegeoPictogram(0xE961); // icon: Input
        public static readonly SegeoPictogram Mouse = new SegeoPictogram(0xE962); // icon: Mouse
        public static readonly SegeoPictogram Smartcard = new SegeoPictogram(0xE963); // icon: Smartcard
        public static readonly SegeoPictogram SmartcardVirtual = new SegeoPictogram(0xE964); // icon: SmartcardVirtual
        public static readonly SegeoPictogram MediaStorageTower = new SegeoPictogram(0xE965); // icon: MediaStorageTower
        public static readonly SegeoPictogram ReturnKeySm = new SegeoPictogram(0xE966); // icon: ReturnKeySm
        public static readonly SegeoPictogram GameConsole = new SegeoPictogram(0xE967); // icon: GameConsole
        public static readonly SegeoPictogram Network = new SegeoPictogram(0xE968); // icon: Network
        public static readonly SegeoPictogram StorageNetworkWireless = new SegeoPictogram(0xE969); // icon: StorageNetworkWireless
        public static readonly SegeoPictogram StorageTape = new SegeoPictogram(0xE96A); // icon: StorageTape

        /// <summary>
        /// 0xE96B and 0xE96C are skipped. ChevronUpSmall opens a run of 30 values to ChinesePinyin
        /// at 0xE98A. The Small and Med chevrons both follow the order Up, Down, Left, Right, so
        /// each Med glyph is its Small glyph + 4; ChevronLeftSmall 0xE96F + 4 = 0xE973,
        /// ChevronLeftMed. The unsized chevrons use a different layout.
        /// </summary>
        public static readonly SegeoPictogram ChevronUpSmall = new SegeoPictogram(0xE96D); // icon: ChevronUpSmall
        public static readonly SegeoPictogram ChevronDownSmall = new SegeoPictogram(0xE96E); // icon: ChevronDownSmall
        public static readonly SegeoPictogram ChevronLeftSmall = new SegeoPictogram(0xE96F); // icon: ChevronLeftSmall
        public static readonly SegeoPictogram ChevronRightSmall = new SegeoPictogram(0xE970); // icon: ChevronRightSmall
        public static readonly SegeoPictogram ChevronUpMed = new SegeoPictogram(0xE971); // icon: ChevronUpMed
        public static readonly SegeoPictogram ChevronDownMed = new SegeoPictogram(0xE972); // icon: ChevronDownMed
        public static readonly SegeoPictogram ChevronLeftMed = new SegeoPictogram(0xE973); // icon: ChevronLeftMed
        public static readonly SegeoPictogram ChevronRightMed = new SegeoPictogram(0xE974);// icon: ChevronRightMed
        public static readonly SegeoPictogram Devices2 = new SegeoPictogram(0xE975); // icon: Devices2
        public static readonly SegeoPictogram ExpandTile = new SegeoPictogram(0xE976); // icon: ExpandTile
        public static readonly SegeoPictogram PC1 = new SegeoPictogram(0xE977); // icon: PC1
        public static readonly SegeoPictogram PresenceChicklet = new SegeoPictogram(0xE978); // icon: PresenceChicklet
        public static readonly SegeoPictogram PresenceChickletVideo = new SegeoPictogram(0xE979); // icon: PresenceChickletVideo
        public static readonly SegeoPictogram Reply = new SegeoPictogram(0xE97A); // icon: Reply
        public static readonly SegeoPictogram SetTile = new SegeoPictogram(0xE97B); // icon: SetTile
        /// <summary>
        /// Like System above, this field name wins over System.Type in expressions written inside
        /// this class body, such as Type.GetType(...), which would need global::System.Type there.
        /// Declarations that use Type as a type name are unaffected.
        /// </summary>
        public static readonly SegeoPictogram Type = new SegeoPictogram(0xE97C); // icon: Type
        /// <summary>
        /// Korean through ChinesePinyin are fourteen consecutive values, 0xE97D to 0xE98A. No
        /// arithmetic pattern is shared among them beyond QWERTYOn and QWERTYOff being adjacent, on
        /// first.
        /// </summary>
        public static readonly SegeoPictogram Korean = new SegeoPictogram(0xE97D); // icon: Korean
        public static readonly SegeoPictogram HalfAlpha = new SegeoPictogram(0xE97E); // icon: HalfAlpha
        public static readonly SegeoPictogram FullAlpha = new SegeoPictogram(0xE97F); // icon: FullAlpha
        public static readonly SegeoPictogram Key12On = new SegeoPictogram(0xE980); // icon: Key12On
        public static readonly SegeoPictogram ChineseChangjie = new SegeoPictogram(0xE981); // icon: ChineseChangjie
        public static readonly SegeoPictogram QWERTYOn = new SegeoPictogram(0xE982); // icon: QWERTYOn
        public static readonly SegeoPictogram QWERTYOff = new SegeoPictogram(0xE983); // icon: QWERTYOff
        public static readonly SegeoPictogram ChineseQuick = new SegeoPictogram(0xE984); // icon: ChineseQuick
        public static readonly SegeoPictogram Japanese = new SegeoPictogram(0xE985); // icon: Japanese
        public static readonly SegeoPictogram FullHiragana = new SegeoPictogram(0xE986); // icon: FullHiragana
        public static readonly SegeoPictogram FullKatakana = new SegeoPictogram(0xE987); // icon: FullKatakana
        public static readonly SegeoPictogram HalfKatakana = new SegeoPictogram(0xE988); // icon: HalfKatakana
        public static readonly SegeoPictogram ChineseBoPoMoFo = new SegeoPictogram(0xE989); // icon: ChineseBoPoMoFo
        public static readonly SegeoPictogram ChinesePinyin = new SegeoPictogram(0xE98A);  // icon: ChinesePinyin

        /// <summary>
        /// 0xE98B to 0xE98E are skipped. ConstructionCone and Construction (0xE822) are separate
        /// fields.
        /// </summary>
        public static readonly SegeoPictogram ConstructionCone = new SegeoPictogram(0xE98F); // icon: ConstructionCone
        public static readonly SegeoPictogram XboxOneConsole = new SegeoPictogram(0xE990); // icon: XboxOneConsole

        /// <summary>
        /// Volume0 to Volume3 are consecutive, so a level n from 0 to 3 selects 0xE992 + n; n = 2
        /// gives 0xE994, Volume2. A level outside 0 to 3 lands on 0xE991 or 0xE996, neither a
        /// volume glyph: the first has no field and the second is BatteryUnknown.
        /// </summary>
        public static readonly SegeoPictogram Volume0 = new SegeoPictogram(0xE992); // icon: Volume0
        public static readonly SegeoPictogram Volume1 = new SegeoPictogram(0xE993); // icon: Volume1
        public static readonly SegeoPictogram Volume2 = new SegeoPictogram(0xE994); // icon: Volume2
        public static readonly SegeoPictogram Volume3 = new SegeoPictogram(0xE995); // icon: Volume3

        /// <summary>
        /// BatteryUnknown ends this run. The other unknown-level battery glyphs are
        /// MobBatteryUnknown 0xEC02 and VerticalBatteryUnknown 0xF608.
        /// </summary>
        public static readonly SegeoPictogram BatteryUnknown = new SegeoPictogram(0xE996); // icon: BatteryUnknown

        /// <summary>
        /// From Frigid on, values are isolated and widely spaced: 0xE9CA, 0xE9CE, 0xE9D2, 0xE9D5,
        /// 0xE9D9, 0xE9E9, 0xE9F5, 0xE9F9 and 0xEA1F, until the short runs near 0xEA35.
        /// </summary>
        public static readonly SegeoPictogram Frigid = new SegeoPictogram(0xE9CA); // icon: Frigid

        /// <summary>
        /// Unknown is an ordinary pictogram at 0xE9CE, not a sentinel. The class defines no
        /// fallback instance, so code that needs a default must choose a field itself or handle
        /// null.
        /// </summary>
        public static readonly SegeoPictogram Unknown = new SegeoPictogram(0xE9CE); // icon: Unknown

        public static readonly SegeoPictogram AreaChart = new SegeoPictogram(0xE9D2); // icon: AreaChart

        public static readonly SegeoPictogram CheckList = new SegeoPictogram(0xE9D5); // icon: CheckList

        public static readonly SegeoPictogram Diagnostic = new SegeoPictogram(0xE9D9); // icon: Diagnostic

        public static readonly SegeoPictogram Egaliseur = new SegeoPictogram(0xE9E9); // icon: Egaliseur

        public static readonly SegeoPictogram Processing = new SegeoPictogram(0xE9F5); // icon: Processing

        public static readonly SegeoPictogram ObjetReportDocument = new SegeoPictogram(0xE9F9); // icon: ObjetReportDocument

        public static readonly SegeoPictogram Info2 = new SegeoPictogram(0xEA1F); // icon: Info2

        public static readonly SegeoPictogram SaveCopy = new SegeoPictogram(0xEA35); // icon: SaveCopy
        /// <summary>
        /// 0xEA36 is skipped after SaveCopy. List opens a seven-value run to PrivateCall at 0xEA3D.
        /// Then 0xEA3E is skipped, Record2 resumes at 0xEA3F, and 0xEA45 and 0xEA46 are skipped
        /// after CallForwardRoamingMirrored.
        /// </summary>
        public static readonly SegeoPictogram List = new SegeoPictogram(0xEA37); // icon: List
        public static readonly SegeoPictogram Asterisk = new SegeoPictogram(0xEA38); // icon: Asterisk
        /// <summary>
        /// Asterisk, ErrorBadge, CircleRing and CircleFill are matched in the same order by
        /// AsteriskBadge12 to CircleFillBadge12, each exactly 0x375 higher; CircleFill 0xEA3B +
        /// 0x375 = 0xEDB0, CircleFillBadge12.
        /// </summary>
        public static readonly SegeoPictogram ErrorBadge = new SegeoPictogram(0xEA39); // icon: ErrorBadge
        public static readonly SegeoPictogram CircleRing = new SegeoPictogram(0xEA3A); // icon: CircleRing
        public static readonly SegeoPictogram CircleFill = new SegeoPictogram(0xEA3B); // icon: CircleFill
        public static readonly SegeoPictogram MergeCall = new SegeoPictogram(0xEA3C); // icon: MergeCall
        public static readonly SegeoPictogram PrivateCall = new SegeoPictogram(0xEA3D); // icon: PrivateCall
        public static readonly SegeoPictogram Record2 = new SegeoPictogram(0xEA3F); // icon: Record2
        /// <summary>
        /// The Mirrored glyphs sit at no single distance from their plain forms: AllApps 0xE71D
        /// pairs with 0xEA40, Bookmarks 0xE8A4 with 0xEA41, and ContactInfo 0xE779 with 0xEA4A.
        /// Picking the mirrored form of a glyph needs a field-to-field mapping.
        /// </summary>
        public static readonly SegeoPictogram AllAppsMirrored = new SegeoPictogram(0xEA40); // icon: AllAppsMirrored
        public static readonly SegeoPictogram BookmarksMirrored = new SegeoPictogram(0xEA41); // icon: BookmarksMirrored
        public static readonly SegeoPictogram BulletedListMirrored = new SegeoPictogram(0xEA42); // icon: BulletedListMirrored
        public static readonly SegeoPictogram CallForwardInternationalMirrored = new SegeoPictogram(0xEA43); // icon: CallForwardInternationalMirrored
        public static readonly SegeoPictogram CallForwardRoamingMirrored = new SegeoPictogram(0xEA44); // icon: CallForwardRoamingMirrored

        public static readonly SegeoPictogram ChromeBackMirrored = new SegeoPictogram(0xEA47); // icon: ChromeBackMirrored
        public static readonly SegeoPictogram ClearSelectionMirrored = new SegeoPictogram(0xEA48); // icon: ClearSelectionMirrored
        public static readonly SegeoPictogram ClosePaneMirrored = new SegeoPictogram(0xEA49); // icon: ClosePaneMirrored
        public static readonly SegeoPictogram ContactInfoMirrored = new SegeoPictogram(0xEA4A); // icon: ContactInfoMirrored

        /// <summary>
        /// These four are declared between ContactInfoMirrored (0xEA4A) and OpenPaneMirrored
        /// (0xEA5B), though their values are 0xEB4F to 0xEB52. The declarations are not sorted by
        /// code point, so a search by value must check every field and cannot stop early.
        /// </summary>
        public static readonly SegeoPictogram ReminderFill = new SegeoPictogram(0xEB4F); // icon: ReminderFill
        public static readonly SegeoPictogram Reminder = new SegeoPictogram(0xEB50); // icon: Reminder
        public static readonly SegeoPictogram Heart = new SegeoPictogram(0xEB51); // icon: Heart
        public static readonly SegeoPictogram HeartFill = new SegeoPictogram(0xEB52); // icon: HeartFill

        /// <summary>
        /// OpenPaneMirrored and OpenWithMirrored are adjacent, although OpenPane (0xE8A0) and
        /// OpenWith (0xE7AC) are not.
        /// </summary>
        public static readonly SegeoPictogram OpenPaneMirrored = new SegeoPictogram(0xEA5B); // icon: OpenPaneMirrored
        public static readonly SegeoPictogram OpenWithMirrored = new SegeoPictogram(0xEA5C); // icon: OpenWithMirrored
        public static readonly SegeoPictogram Puzzle = new SegeoPictogram(0xEA86); // icon: Puzzle

        /// <summary>
        /// HeartBroken comes first, then three battery glyphs that complete sets begun earlier:
        /// BatteryCharging10, BatterySaver9 and BatterySaver10, at 0xEA93 to 0xEA95.
        /// </summary>
        public static readonly SegeoPictogram HeartBroken = new SegeoPictogram(0xEA92); // icon: HeartBroken
        public static readonly SegeoPictogram BatteryCharging10 = new SegeoPictogram(0xEA93); // icon: BatteryCharging10
        public static readonly SegeoPictogram BatterySaver9 = new SegeoPictogram(0xEA94); // icon: BatterySaver9
        public static readonly SegeoPictogram BatterySaver10 = new SegeoPictogram(0xEA95); // icon: BatterySaver10

        /// <summary>
        /// 0xEA96 is skipped. CallForwardingMirrored, MultiSelectMirrored and Broom are
        /// consecutive; MultiSelect itself is at 0xE762.
        /// </summary>
        public static readonly SegeoPictogram CallForwardingMirrored = new SegeoPictogram(0xEA97); // icon: CallForwardingMirrored
        public static readonly SegeoPictogram MultiSelectMirrored = new SegeoPictogram(0xEA98); // icon: MultiSelectMirrored
        public static readonly SegeoPictogram Broom = new SegeoPictogram(0xEA99); // icon: Broom

        /// <summary>
        /// ForwardCall, Trackers, Market, PieSingle, StockDown and StockUp are isolated values.
        /// StockDown and StockUp are two apart, 0xEB0F and 0xEB11.
        /// </summary>
        public static readonly SegeoPictogram ForwardCall = new SegeoPictogram(0xEAC2); // icon: ForwardCall

        public static readonly SegeoPictogram Trackers = new SegeoPictogram(0xEADF); // icon: Trackers

        public static readonly SegeoPictogram Market = new SegeoPictogram(0xEAFC); // icon: Marketplace/Store

        public static readonly SegeoPictogram PieSingle = new SegeoPictogram(0xEB05); // icon: PieSingle
        public static readonly SegeoPictogram StockDown = new SegeoPictogram(0xEB0F); // icon: StockDown
        public static readonly SegeoPictogram StockUp = new SegeoPictogram(0xEB11); // icon: StockUp

        public static readonly SegeoPictogram Design = new SegeoPictogram(0xEB3C); // icon: Design
        public static readonly SegeoPictogram Website = new SegeoPictogram(0xEB41); // icon: Website

        public static readonly SegeoPictogram Drop = new SegeoPictogram(0xEB42); // icon: Drop
        public static readonly SegeoPictogram EditMirrored = new SegeoPictogram(0xEB7E); // icon: EditMirrored

        /// <summary>
        /// The twelve NUIFP glyphs run from 0xEB82 to 0xEB8D as six pairs, each a Hand glyph
        /// followed by its Action glyph. In every pair the action is the hand value + 1;
        /// NUIFPPressHand 0xEB8A gives NUIFPPressAction 0xEB8B.
        /// </summary>
        public static readonly SegeoPictogram NUIFPStartSlideHand = new SegeoPictogram(0xEB82); // icon: NUIFPStartSlideHand
        public static readonly SegeoPictogram NUIFPStartSlideAction = new SegeoPictogram(0xEB83); // icon: NUIFPStartSlideAction
        public static readonly SegeoPictogram NUIFPContinueSlideHand = new SegeoPictogram(0xEB84); // icon: NUIFPContinueSlideHand
        public static readonly SegeoPictogram NUIFPContinueSlideAction = new SegeoPictogram(0xEB85); // icon: NUIFPContinueSlideAction
        public static readonly SegeoPictogram NUIFPRollRightHand = new SegeoPictogram(0xEB86); // icon: NUIFPRollRightHand
        public static readonly SegeoPictogram NUIFPRollRightHandAction = new SegeoPictogram(0xEB87); // icon: NUIFPRollRightHandAction
        public static readonly SegeoPictogram NUIFPRollLeftHand = new SegeoPictogram(0xEB88); // icon: NUIFPRollLeftHand
        public static readonly SegeoPictogram NUIFPRollLeftAction = new SegeoPictogram(0xEB89); // icon: NUIFPRollLeftAction
        public static readonly SegeoPictogram NUIFPPressHand = new SegeoPictogram(0xEB8A); // icon: NUIFPPressHand
        public static readonly SegeoPictogram NUIFPPressAction = new SegeoPictogram(0xEB8B); // icon: NUIFPPressAction
        public static readonly SegeoPictogram NUIFPPressRepeatHand = new SegeoPictogram(0xEB8C); // icon: NUIFPPressRepeatHand
        public static readonly SegeoPictogram NUIFPPressRepeatAction = new SegeoPictogram(0xEB8D); // icon: NUIFPPressRepeatAction

        /// <summary>
        /// 0xEB8E and 0xEB8F are skipped. TaskViewExpanded (0xEB91) is related by name to TaskView
        /// (0xE7C4) and TaskViewSettings (0xEE40), and each of the three is independent.
        /// </summary>
        public static readonly SegeoPictogram StatusErrorFull = new SegeoPictogram(0xEB90); // icon: StatusErrorFull
        public static readonly SegeoPictogram TaskViewExpanded = new SegeoPictogram(0xEB91); // icon: TaskViewExpanded

        /// <summary>
        /// Certificate, BackSpaceQWERTYLg and ReturnKeyLg are consecutive, and 0xEB98 to 0xEB9C are
        /// skipped after them.
        /// </summary>
        public static readonly SegeoPictogram Certificate = new SegeoPictogram(0xEB95); // icon: Certificate
        public static readonly SegeoPictogram BackSpaceQWERTYLg = new SegeoPictogram(0xEB96); // icon: BackSpaceQWERTYLg
        public static readonly SegeoPictogram ReturnKeyLg = new SegeoPictogram(0xEB97); // icon: ReturnKeyLg

        /// <summary>
        /// FastForward opens a run of 36 values, 0xEB9D to 0xEBC0, that ends at the last
        /// MobBatterySaver glyph. Rewind follows FastForward directly, and Photo2 sits just before
        /// the battery block.
        /// </summary>
        public static readonly SegeoPictogram FastForward = new SegeoPictogram(0xEB9D); // icon: FastForward
        public static readonly SegeoPictogram Rewind = new SegeoPictogram(0xEB9E); // icon: Rewind
        public static readonly SegeoPictogram Photo2 = new SegeoPictogram(0xEB9F); // icon: Photo

        /// <summary>
        /// MobBattery0 to MobBattery10 are eleven consecutive values, so, unlike Battery, a level n
        /// from 0 to 10 is simply 0xEBA0 + n, and n = 10 gives 0xEBAA. The charging set follows at
        /// 0xEBAB and the saver set at 0xEBB6, so for any level the charging glyph is the plain one
        /// + 11 and the saver glyph the plain one + 22; MobBattery10 + 22 = 0xEBC0,
        /// MobBatterySaver10.
        /// </summary>
        public static readonly SegeoPictogram MobBattery0 = new SegeoPictogram(0xEBA0); // icon: MobBattery0
        public static readonly SegeoPictogram MobBattery1 = new SegeoPictogram(0xEBA1); // icon: MobBattery1
        public static readonly SegeoPictogram MobBattery2 = new SegeoPictogram(0xEBA2); // icon: MobBattery2
        public static readonly SegeoPictogram MobBattery3 = new SegeoPictogram(0xEBA3); // icon: MobBattery3
        public static readonly SegeoPictogram MobBattery4 = new SegeoPictogram(0xEBA4); // icon: MobBattery4
        public static readonly SegeoPictogram MobBattery5 = new SegeoPictogram(0xEBA5); // icon: MobBattery5
        public static readonly SegeoPictogram MobBattery6 = new SegeoPictogram(0xEBA6); // icon: MobBattery6
        public static readonly SegeoPictogram MobBattery7 = new SegeoPictogram(0xEBA7); // icon: MobBattery7
        public static readonly SegeoPictogram MobBattery8 = new SegeoPictogram(0xEBA8); // icon: MobBattery8
        public static readonly SegeoPictogram MobBattery9 = new SegeoPictogram(0xEBA9); // icon: MobBattery9
        public static readonly SegeoPictogram MobBattery10 = new SegeoPictogram(0xEBAA); // icon: MobBattery10
        public static readonly SegeoPictogram MobBatteryCharging0 = new SegeoPictogram(0xEBAB); // icon: MobBatteryCharging0
        public static readonly SegeoPictogram MobBatteryCharging1 = new SegeoPictogram(0xEBAC); // icon: MobBatteryCharging1
        public static readonly SegeoPictogram MobBatteryCharging2 = new SegeoPictogram(0xEBAD); // icon: MobBatteryCharging2
        public static readonly SegeoPictogram MobBatteryCharging3 = new SegeoPictogram(0xEBAE); // icon: MobBatteryCharging3
        public static readonly SegeoPictogram MobBatteryCharging4 = new SegeoPictogram(0xEBAF); // icon: MobBatteryCharging4
        public static readonly SegeoPictogram MobBatteryCharging5 = new SegeoPictogram(0xEBB0); // icon: MobBatteryCharging5
        public static readonly SegeoPictogram MobBatteryCharging6 = new SegeoPictogram(0xEBB1); // icon: MobBatteryCharging6
        public static readonly SegeoPictogram MobBatteryCharging7 = new SegeoPictogram(0xEBB2); // icon: MobBatteryCharging7
        public static readonly SegeoPictogram MobBatteryCharging8 = new SegeoPictogram(0xEBB3); // icon: MobBatteryCharging8
        public static readonly SegeoPictogram MobBatteryCharging9 = new SegeoPictogram(0xEBB4); // icon: MobBatteryCharging9
        public static readonly SegeoPictogram MobBatteryCharging10 = new SegeoPictogram(0xEBB5); // icon: MobBatteryCharging10
        public static readonly SegeoPictogram MobBatterySaver0 = new SegeoPictogram(0xEBB6); // icon: MobBatterySaver0
        public static readonly SegeoPictogram MobBatterySaver1 = new SegeoPictogram(0xEBB7); // icon: MobBatterySaver1
        public static readonly SegeoPictogram MobBatterySaver2 = new SegeoPictogram(0xEBB8); // icon: MobBatterySaver2
        public static readonly SegeoPictogram MobBatterySaver3 = new SegeoPictogram(0xEBB9); // icon: MobBatterySaver3
        public static readonly SegeoPictogram MobBatterySaver4 = new SegeoPictogram(0xEBBA); // icon: MobBatterySaver4
        public static readonly SegeoPictogram MobBatterySaver5 = new SegeoPictogram(0xEBBB); // icon: MobBatterySaver5
        public static readonly SegeoPictogram MobBatterySaver6 = new SegeoPictogram(0xEBBC); // icon: MobBatterySaver6
        public static readonly SegeoPictogram MobBatterySaver7 = new SegeoPictogram(0xEBBD); // icon: MobBatterySaver7
        public static readonly SegeoPictogram MobBatterySaver8 = new SegeoPictogram(0xEBBE); // icon: MobBatterySaver8
        public static readonly SegeoPictogram MobBatterySaver9 = new SegeoPictogram(0xEBBF); // icon: MobBatterySaver9
        public static readonly SegeoPictogram MobBatterySaver10 = new SegeoPictogram(0xEBC0); // icon: MobBatterySaver10

        /// <summary>
        /// 0xEBC1 and 0xEBC2 are skipped. DictionaryCloud to Project fill 0xEBC3 to 0xEBC6;
        /// ResetDrive here is distinct from ResetDevice at 0xED10.
        /// </summary>
        public static readonly SegeoPictogram DictionaryCloud = new SegeoPictogram(0xEBC3); // icon: DictionaryCloud
        public static readonly SegeoPictogram ResetDrive = new SegeoPictogram(0xEBC4); // icon: ResetDrive
        public static readonly SegeoPictogram VolumeBars = new SegeoPictogram(0xEBC5); // icon: VolumeBars
        public static readonly SegeoPictogram Project = new SegeoPictogram(0xEBC6); // icon: Project

        public static readonly SegeoPictogram AdjustHologram = new SegeoPictogram(0xEBD2); // icon: AdjustHologram

        /// <summary>
        /// 0xEBD3 is skipped. WifiCallBars comes before five level glyphs, WifiCall0 to WifiCall4,
        /// so a level n from 0 to 4 is 0xEBD5 + n, and n = 4 gives 0xEBD9. Level 5 would land on
        /// Family at 0xEBDA.
        /// </summary>
        public static readonly SegeoPictogram WifiCallBars = new SegeoPictogram(0xEBD4); // icon: WifiCallBars
        public static readonly SegeoPictogram WifiCall0 = new SegeoPictogram(0xEBD5); // icon: WifiCall0
        public static readonly SegeoPictogram WifiCall1 = new SegeoPictogram(0xEBD6); // icon: WifiCall1
        public static readonly SegeoPictogram WifiCall2 = new SegeoPictogram(0xEBD7); // icon: WifiCall2
        public static readonly SegeoPictogram WifiCall3 = new SegeoPictogram(0xEBD8); // icon: WifiCall3
        public static readonly SegeoPictogram WifiCall4 = new SegeoPictogram(0xEBD9); // icon: WifiCall4

        /// <summary>
        /// Family and LockFeedback continue straight on from WifiCall4, so the blank line above
        /// marks no skip; 0xEBDC and 0xEBDD are skipped after them.
        /// </summary>
        public static readonly SegeoPictogram Family = new SegeoPictogram(0xEBDA); // icon: Family
        public static readonly SegeoPictogram LockFeedback = new SegeoPictogram(0xEBDB); // icon: LockFeedback

        public static readonly SegeoPictogram DeviceDiscovery = new SegeoPictogram(0xEBDE); // icon: DeviceDiscovery

        public static readonly SegeoPictogram WindDirection = new SegeoPictogram(0xEBE6); // icon: WindDirection
        public static readonly SegeoPictogram RightArrowKeyTime0 = new SegeoPictogram(0xEBE7); // icon: RightArrowKeyTime0
        public static readonly SegeoPictogram Bug = new SegeoPictogram(0xEBE8); // icon: Bug

        /// <summary>
        /// TabletMode and four status glyphs are consecutive, 0xEBFC to 0xEC00, with the Left
        /// status glyphs in the order Circle, Triangle, Error, Warning. StatusInfoLeft, at 0xF3CD,
        /// is not part of this block.
        /// </summary>
        public static readonly SegeoPictogram TabletMode = new SegeoPictogram(0xEBFC); // icon: TabletMode
        public static readonly SegeoPictogram StatusCircleLeft = new SegeoPictogram(0xEBFD); // icon: StatusCircleLeft
        public static readonly SegeoPictogram StatusTriangleLeft = new SegeoPictogram(0xEBFE); // icon: StatusTriangleLeft
        public static readonly SegeoPictogram StatusErrorLeft = new SegeoPictogram(0xEBFF); // icon: StatusErrorLeft
        public static readonly SegeoPictogram StatusWarningLeft = new SegeoPictogram(0xEC00); // icon: StatusWarningLeft

        public static readonly SegeoPictogram MobBatteryUnknown = new SegeoPictogram(0xEC02); // icon: MobBatteryUnknown

        /// <summary>
        /// NetworkTower to BuildingEnergy are seven consecutive values, 0xEC05 to 0xEC0B, after
        /// 0xEC03 and 0xEC04 are skipped.
        /// </summary>
        public static readonly SegeoPictogram NetworkTower = new SegeoPictogram(0xEC05); // icon: NetworkTower
        public static readonly SegeoPictogram CityNext = new SegeoPictogram(0xEC06); // icon: CityNext
        public static readonly SegeoPictogram CityNext2 = new SegeoPictogram(0xEC07); // icon: CityNext2
        public static readonly SegeoPictogram Courthouse = new SegeoPictogram(0xEC08); // icon: Courthouse
        public static readonly SegeoPictogram Groceries = new SegeoPictogram(0xEC09); // icon: Groceries
        public static readonly SegeoPictogram Sustainable = new SegeoPictogram(0xEC0A); // icon: Sustainable
        public static readonly SegeoPictogram BuildingEnergy = new SegeoPictogram(0xEC0B); // icon: BuildingEnergy

        /// <summary>
        /// 0xEC0C to 0xEC10 are skipped. ToggleFilled, ToggleBorder, SliderThumb, ToggleThumb and
        /// MiracastLogoSmall are consecutive from 0xEC11.
        /// </summary>
        public static readonly SegeoPictogram ToggleFilled = new SegeoPictogram(0xEC11); // icon: ToggleFilled
        public static readonly SegeoPictogram ToggleBorder = new SegeoPictogram(0xEC12); // icon: ToggleBorder
        public static readonly SegeoPictogram SliderThumb = new SegeoPictogram(0xEC13); // icon: SliderThumb
        public static readonly SegeoPictogram ToggleThumb = new SegeoPictogram(0xEC14); // icon: ToggleThumb
        public static readonly SegeoPictogram MiracastLogoSmall = new SegeoPictogram(0xEC15); // icon: MiracastLogoSmall

        /// <summary>
        /// MyNetwork is a separate network glyph, alongside Network 0xE968, NetworkTower 0xEC05,
        /// NetworkAdapter 0xEDA3 and the three at 0xF384 to 0xF386.
        /// </summary>
        public static readonly SegeoPictogram MyNetwork = new SegeoPictogram(0xEC27); // icon: MyNetwork

        public static readonly SegeoPictogram KeyboardFull = new SegeoPictogram(0xEC31); // icon: KeyboardFull
        public static readonly SegeoPictogram Cafe = new SegeoPictogram(0xEC32); // icon: Cafe

        /// <summary>
        /// MobSignal1 opens a run of 20 values through SpeedHigh at 0xEC4A; the blank line after
        /// MobSignal5 does not break it. As with SignalBars but from another base, a bar count n
        /// from 1 to 5 is 0xEC36 + n, so n = 5 gives 0xEC3B.
        /// </summary>
        public static readonly SegeoPictogram MobSignal1 = new SegeoPictogram(0xEC37); // icon: MobSignal1
        public static readonly SegeoPictogram MobSignal2 = new SegeoPictogram(0xEC38); // icon: MobSignal2
        public static readonly SegeoPictogram MobSignal3 = new SegeoPictogram(0xEC39); // icon: MobSignal3
        public static readonly SegeoPictogram MobSignal4 = new SegeoPictogram(0xEC3A); // icon: MobSignal4
        public static readonly SegeoPictogram MobSignal5 = new SegeoPictogram(0xEC3B); // icon: MobSignal5

        /// <summary>
        /// MobWifi1 to MobWifi4 follow MobSignal5 directly. MobWifiWarning1 to 4 at 0xF473 are each
        /// 0x837 higher, so MobWifi2 at 0xEC3D gives MobWifiWarning2 at 0xF474.
        /// </summary>
        public static readonly SegeoPictogram MobWifi1 = new SegeoPictogram(0xEC3C); // icon: MobWifi1
        public static readonly SegeoPictogram MobWifi2 = new SegeoPictogram(0xEC3D); // icon: MobWifi2
        public static readonly SegeoPictogram MobWifi3 = new SegeoPictogram(0xEC3E); // icon: MobWifi3
        public static readonly SegeoPictogram MobWifi4 = new SegeoPictogram(0xEC3F); // icon: MobWifi4
        /// <summary>
        /// MobAirplane to MobDrivingMode sit at varying distances from their plain-named relatives,
        /// e.g. Airplane 0xE709 and MobAirplane 0xEC40 versus Bluetooth 0xE702 and MobBluetooth
        /// 0xEC41, so no offset converts between them.
        /// </summary>
        public static readonly SegeoPictogram MobAirplane = new SegeoPictogram(0xEC40); // icon: MobAirplane
        public static readonly SegeoPictogram MobBluetooth = new SegeoPictogram(0xEC41); // icon: MobBluetooth
        public static readonly SegeoPictogram MobActionCenter = new SegeoPictogram(0xEC42); // icon: MobActionCenter
        public static readonly SegeoPictogram MobLocation = new SegeoPictogram(0xEC43); // icon: MobLocation
        public static readonly SegeoPictogram MobWifiHotspot = new SegeoPictogram(0xEC44); // icon: MobWifiHotspot
        public static readonly SegeoPictogram LanguageJpn = new SegeoPictogram(0xEC45); // icon: LanguageJpn
        public static readonly SegeoPictogram MobQuietHours = new SegeoPictogram(0xEC46); // icon: MobQuietHours
        public static readonly SegeoPictogram MobDrivingMode = new SegeoPictogram(0xEC47); // icon: MobDrivingMode
        /// <summary>
        /// SpeedOff, SpeedMedium and SpeedHigh are consecutive, so a speed index 0 to 2 maps to
        /// 0xEC48 + index.
        /// </summary>
        public static readonly SegeoPictogram SpeedOff = new SegeoPictogram(0xEC48); // icon: SpeedOff
        public static readonly SegeoPictogram SpeedMedium = new SegeoPictogram(0xEC49); // icon: SpeedMedium
        public static readonly SegeoPictogram SpeedHigh = new SegeoPictogram(0xEC4A); // icon: SpeedHigh

        /// <summary>
        /// 0xEC4B to 0xEC4D are skipped. ThisPC at 0xEC4E starts five consecutive values up to
        /// LeftArrowKeyTime0; the blank line after it marks no skip.
        /// </summary>
        public static readonly SegeoPictogram ThisPC = new SegeoPictogram(0xEC4E); // icon: ThisPC

        public static readonly SegeoPictogram MusicNote = new SegeoPictogram(0xEC4F); // icon: MusicNote
        public static readonly SegeoPictogram FileExplorer = new SegeoPictogram(0xEC50); // icon: FileExplorer
        public static readonly SegeoPictogram FileExplorerApp = new SegeoPictogram(0xEC51); // icon: FileExplorerApp
        public static readonly SegeoPictogram LeftArrowKeyTime0 = new SegeoPictogram(0xEC52); // icon: LeftArrowKeyTime0

        /// <summary>
        /// 0xEC53 is skipped. MicOff to MagStripeReader are nine consecutive values, 0xEC54 to
        /// 0xEC5C. Microphone state glyphs are split: Off, Sleep and Error here, On and Clipping at
        /// 0xEC71 and 0xEC72, Microphone at 0xE720 and MicOff2 at 0xF781.
        /// </summary>
        public static readonly SegeoPictogram MicOff = new SegeoPictogram(0xEC54); // icon: MicOff
        public static readonly SegeoPictogram MicSleep = new SegeoPictogram(0xEC55); // icon: MicSleep
        public static readonly SegeoPictogram MicError = new SegeoPictogram(0xEC56); // icon: MicError
        public static readonly SegeoPictogram PlaybackRate1x = new SegeoPictogram(0xEC57); // icon: PlaybackRate1x
        public static readonly SegeoPictogram PlaybackRateOther = new SegeoPictogram(0xEC58); // icon: PlaybackRateOther
        public static readonly SegeoPictogram CashDrawer = new SegeoPictogram(0xEC59); // icon: CashDrawer
        public static readonly SegeoPictogram BarcodeScanner = new SegeoPictogram(0xEC5A); // icon: BarcodeScanner
        public static readonly SegeoPictogram ReceiptPrinter = new SegeoPictogram(0xEC5B); // icon: ReceiptPrinter
        public static readonly SegeoPictogram MagStripeReader = new SegeoPictogram(0xEC5C); // icon: MagStripeReader

        /// <summary>
        /// CompletedSolid 0xEC61, CompanionApp 0xEC64, then Favicon2 and SwipeRevealArt adjacent at
        /// 0xEC6C and 0xEC6D. Favicon2 and Favicon (0xE737) are separate fields.
        /// </summary>
        public static readonly SegeoPictogram CompletedSolid = new SegeoPictogram(0xEC61); // icon: CompletedSolid
        public static readonly SegeoPictogram CompanionApp = new SegeoPictogram(0xEC64); // icon: CompanionApp
        public static readonly SegeoPictogram Favicon2 = new SegeoPictogram(0xEC6C); // icon: Favicon
        public static readonly SegeoPictogram SwipeRevealArt = new SegeoPictogram(0xEC6D); // icon: SwipeRevealArt

        public static readonly SegeoPictogram MicOn = new SegeoPictogram(0xEC71); // icon: MicOn
        public static readonly SegeoPictogram MicClipping = new SegeoPictogram(0xEC72); // icon: MicClipping

        /// <summary>
        /// The four Selected device glyphs are consecutive, 0xEC74 to 0xEC77. SurfaceHubSelected
        /// and HoloLensSelected, at 0xF4BE and 0xF4BF, share the naming but not the block.
        /// </summary>
        public static readonly SegeoPictogram TabletSelected = new SegeoPictogram(0xEC74); // icon: TabletSelected
        public static readonly SegeoPictogram MobileSelected = new SegeoPictogram(0xEC75); // icon: MobileSelected
        public static readonly SegeoPictogram LaptopSelected = new SegeoPictogram(0xEC76); // icon: LaptopSelected
        public static readonly SegeoPictogram TVMonitorSelected = new SegeoPictogram(0xEC77); // icon: TVMonitorSelected

        public static readonly SegeoPictogram DeveloperTools = new SegeoPictogram(0xEC7A); // icon: DeveloperTools

        /// <summary>
        /// MobCallForwarding, its mirrored form, BodyCam and PoliceCar are four consecutive values
        /// from 0xEC7E.
        /// </summary>
        public static readonly SegeoPictogram MobCallForwarding = new SegeoPictogram(0xEC7E); // icon: MobCallForwarding
        public static readonly SegeoPictogram MobCallForwardingMirrored = new SegeoPictogram(0xEC7F); // icon: MobCallForwardingMirrored
        public static readonly SegeoPictogram BodyCam = new SegeoPictogram(0xEC80); // icon: BodyCam
        public static readonly SegeoPictogram PoliceCar = new SegeoPictogram(0xEC81); // icon: PoliceCar

        public static readonly SegeoPictogram Draw = new SegeoPictogram(0xEC87); // icon: Draw
        public static readonly SegeoPictogram DrawSolid = new SegeoPictogram(0xEC88); // icon: DrawSolid

        public static readonly SegeoPictogram LowerBrightness = new SegeoPictogram(0xEC8A); // icon: LowerBrightness

        public static readonly SegeoPictogram ScrollUpDown = new SegeoPictogram(0xEC8F); // icon: ScrollUpDown

        /// <summary>
        /// Like System and Type, this name wins in expressions written inside this class body, so
        /// something like DateTime.Now there resolves to this field and needs
        /// global::System.DateTime. Declarations using DateTime as a type are unaffected.
        /// </summary>
        public static readonly SegeoPictogram DateTime = new SegeoPictogram(0xEC92); // icon: DateTime

        /// <summary>
        /// Tiles, PartyLeader, AppIconDefault and Calories are isolated values: 0xECA5, 0xECA7,
        /// 0xECAA and 0xECAD.
        /// </summary>
        public static readonly SegeoPictogram Tiles = new SegeoPictogram(0xECA5); // icon: Tiles

        public static readonly SegeoPictogram PartyLeader = new SegeoPictogram(0xECA7); // icon: PartyLeader

        public static readonly SegeoPictogram AppIconDefault = new SegeoPictogram(0xECAA); // icon: AppIconDefault

        public static readonly SegeoPictogram Calories = new SegeoPictogram(0xECAD); // icon: calories

        /// <summary>
        /// BandBattery0 to BandBattery6 are seven consecutive values, so a level n from 0 to 6 is
        /// 0xECB9 + n, and n = 6 gives 0xECBF. This set ends at 6, unlike the sets that reach 10.
        /// </summary>
        public static readonly SegeoPictogram BandBattery0 = new SegeoPictogram(0xECB9); // icon: BandBattery0
        public static readonly SegeoPictogram BandBattery1 = new SegeoPictogram(0xECBA); // icon: BandBattery1
        public static readonly SegeoPictogram BandBattery2 = new SegeoPictogram(0xECBB); // icon: BandBattery2
        public static readonly SegeoPictogram BandBattery3 = new SegeoPictogram(0xECBC); // icon: BandBattery3
        public static readonly SegeoPictogram BandBattery4 = new SegeoPictogram(0xECBD); // icon: BandBattery4
        public static readonly SegeoPictogram BandBattery5 = new SegeoPictogram(0xECBE); // icon: BandBattery5
        public static readonly SegeoPictogram BandBattery6 = new SegeoPictogram(0xECBF); // icon: BandBattery6

        /// <summary>
        /// AddSurfaceHub, DevUpdate and Unit are 0xECC4 to 0xECC6. 0xECC7 is skipped, and AddTo
        /// resumes at 0xECC8, directly before RemoveFrom.
        /// </summary>
        public static readonly SegeoPictogram AddSurfaceHub = new SegeoPictogram(0xECC4); // icon: AddSurfaceHub
        public static readonly SegeoPictogram DevUpdate = new SegeoPictogram(0xECC5); // icon: DevUpdate
        public static readonly SegeoPictogram Unit = new SegeoPictogram(0xECC6); // icon: Unit
        public static readonly SegeoPictogram AddTo = new SegeoPictogram(0xECC8); // icon: AddTo
        public static readonly SegeoPictogram RemoveFrom = new SegeoPictogram(0xECC9); // icon: RemoveFrom
        /// <summary>
        /// RadioBtnOff and RadioBtnOn are adjacent, off first, so a boolean b maps to 0xECCA + (b ?
        /// 1 : 0). RadioBullet2 follows at 0xECCC.
        /// </summary>
        public static readonly SegeoPictogram RadioBtnOff = new SegeoPictogram(0xECCA); // icon: RadioBtnOff
        public static readonly SegeoPictogram RadioBtnOn = new SegeoPictogram(0xECCB); // icon: RadioBtnOn
        public static readonly SegeoPictogram RadioBullet2 = new SegeoPictogram(0xECCC); // icon: RadioBullet2
        /// <summary>
        /// ExploreContent is at 0xECCD. ExploreContentSingle, CollapseContent and
        /// CollapseContentSingle are at 0xF164 to 0xF166, not next to it.
        /// </summary>
        public static readonly SegeoPictogram ExploreContent = new SegeoPictogram(0xECCD); // icon: ExploreContent

        public static readonly SegeoPictogram Blocked2 = new SegeoPictogram(0xECE4); // icon: Blocked2

        public static readonly SegeoPictogram ResetDevice = new SegeoPictogram(0xED10); // icon: ResetDevice

        public static readonly SegeoPictogram TreeFolderFolderOpen = new SegeoPictogram(0xED43); // icon: TreeFolderFolderOpen
        public static readonly SegeoPictogram TreeFolderFolderOpenFill = new SegeoPictogram(0xED44); // icon: TreeFolderFolderOpenFill

        /// <summary>
        /// Narrator is at 0xED4D. NarratorForward and its mirrored form are at 0xEDA9 and 0xEDAA,
        /// and NarratorApp is at 0xF83B.
        /// </summary>
        public static readonly SegeoPictogram Narrator = new SegeoPictogram(0xED4D); // icon: Narrator

        /// <summary>
        /// ClearAllInk's value, 0xED62, falls inside the run declared below it. ConnectApp to
        /// PointErase are 0xED5C to 0xED61, and Pencil resumes at 0xED63, so the twelve values
        /// 0xED5C to 0xED67 are contiguous although declared in three places.
        /// </summary>
        public static readonly SegeoPictogram ClearAllInk = new SegeoPictogram(0xED62); // icon: ClearAllInk

        /// <summary>
        /// PlayBadge12 and HardDrive are declared ahead of their numeric neighbours. PlayBadge12
        /// (0xEDB5) comes right after PauseBadge12 (0xEDB4), which is declared further down, and
        /// HardDrive (0xEDA2) comes right before NetworkAdapter (0xEDA3).
        /// </summary>
        public static readonly SegeoPictogram PlayBadge12 = new SegeoPictogram(0xEDB5); // icon: PlayBadge12
        public static readonly SegeoPictogram HardDrive = new SegeoPictogram(0xEDA2); // icon: HardDrive
        public static readonly SegeoPictogram ConnectApp = new SegeoPictogram(0xED5C); // icon: ConnectApp
        public static readonly SegeoPictogram CompanionDeviceFramework = new SegeoPictogram(0xED5D); // icon: CompanionDeviceFramework
        public static readonly SegeoPictogram Ruler = new SegeoPictogram(0xED5E); // icon: Ruler
        public static readonly SegeoPictogram FingerInking = new SegeoPictogram(0xED5F); // icon: FingerInking
        public static readonly SegeoPictogram StrokeErase = new SegeoPictogram(0xED60); // icon: StrokeErase
        public static readonly SegeoPictogram PointErase = new SegeoPictogram(0xED61); // icon: PointErase

        public static readonly SegeoPictogram Pencil = new SegeoPictogram(0xED63);
        public static readonly SegeoPictogram Marker = new SegeoPictogram(0xED64);
        public static readonly SegeoPictogram InkingCaret = new SegeoPictogram(0xED65);
        public static readonly SegeoPictogram InkingColorOutline = new SegeoPictogram(0xED66);
        public static readonly SegeoPictogram InkingColorFill = new SegeoPictogram(0xED67);
        /// <summary>
        /// NetworkAdapter continues from HardDrive. The values then run without a skip to
        /// ImportantBadge12 at 0xEDB1: 16 values, counting HardDrive.
        /// </summary>
        public static readonly SegeoPictogram NetworkAdapter = new SegeoPictogram(0xEDA3);
        public static readonly SegeoPictogram Touchscreen = new SegeoPictogram(0xEDA4);
        public static readonly SegeoPictogram NetworkPrinter = new SegeoPictogram(0xEDA5);
        public static readonly SegeoPictogram CloudPrinter = new SegeoPictogram(0xEDA6);
        public static readonly SegeoPictogram KeyboardShortcut = new SegeoPictogram(0xEDA7);
        public static readonly SegeoPictogram BrushSize = new SegeoPictogram(0xEDA8);
        public static readonly SegeoPictogram NarratorForward = new SegeoPictogram(0xEDA9);
        public static readonly SegeoPictogram NarratorForwardMirrored = new SegeoPictogram(0xEDAA);
        public static readonly SegeoPictogram SyncBadge12 = new SegeoPictogram(0xEDAB);
        public static readonly SegeoPictogram RingerBadge12 = new SegeoPictogram(0xEDAC);

        /// <summary>
        /// The blank line above marks no skip; AsteriskBadge12 continues at 0xEDAD. The 0x375
        /// offset from the unbadged glyphs holds from AsteriskBadge12 to CircleFillBadge12 but not
        /// for ImportantBadge12: Important 0xE8C9 + 0x375 = 0xEC3E, which is MobWifi3.
        /// </summary>
        public static readonly SegeoPictogram AsteriskBadge12 = new SegeoPictogram(0xEDAD);
        public static readonly SegeoPictogram ErrorBadge12 = new SegeoPictogram(0xEDAE);
        public static readonly SegeoPictogram CircleRingBadge12 = new SegeoPictogram(0xEDAF);
        public static readonly SegeoPictogram CircleFillBadge12 = new SegeoPictogram(0xEDB0);
        public static readonly SegeoPictogram ImportantBadge12 = new SegeoPictogram(0xEDB1);
        public static readonly SegeoPictogram MailBadge12 = new SegeoPictogram(0xEDB3);

        public static readonly SegeoPictogram PauseBadge12 = new SegeoPictogram(0xEDB4);
        public static readonly SegeoPictogram PenWorkspace = new SegeoPictogram(0xEDC6);

        /// <summary>
        /// CaretRight8 is at 0xEDD6, then 0xEDD7 and 0xEDD8 are skipped. The solid carets run Left,
        /// Right, Up, Down from 0xEDD9 to 0xEDDC, not in the Up, Down, Left, Right order of the
        /// sized chevrons.
        /// </summary>
        public static readonly SegeoPictogram CaretRight8 = new SegeoPictogram(0xEDD6);
        public static readonly SegeoPictogram CaretLeftSolid8 = new SegeoPictogram(0xEDD9);
        public static readonly SegeoPictogram CaretRightSolid8 = new SegeoPictogram(0xEDDA);
        public static readonly SegeoPictogram CaretUpSolid8 = new SegeoPictogram(0xEDDB);
        public static readonly SegeoPictogram CaretDownSolid8 = new SegeoPictogram(0xEDDC);
        public static readonly SegeoPictogram Export = new SegeoPictogram(0xEDE1);
        public static readonly SegeoPictogram ExportMirrored = new SegeoPictogram(0xEDE2);

        /// <summary>
        /// ButtonMenu continues from ExportMirrored at 0xEDE3, so 0xEDE1 to 0xEDE5 are contiguous
        /// despite the blank line.
        /// </summary>
        public static readonly SegeoPictogram ButtonMenu = new SegeoPictogram(0xEDE3);
        public static readonly SegeoPictogram CloudSearch = new SegeoPictogram(0xEDE4);
        public static readonly SegeoPictogram PinyinIMELogo = new SegeoPictogram(0xEDE5);

        /// <summary>
        /// From CalligraphyPen on, values are again isolated or in short pairs (0xEDFB, 0xEE35,
        /// 0xEE3F and 0xEE40, and so on) up to ArrowLeft8 at 0xF0B0. ArrowRight8 comes one below
        /// ArrowLeft8.
        /// </summary>
        public static readonly SegeoPictogram CalligraphyPen = new SegeoPictogram(0xEDFB);
        public static readonly SegeoPictogram ReplyMirrored = new SegeoPictogram(0xEE35);
        public static readonly SegeoPictogram LockscreenDesktop = new SegeoPictogram(0xEE3F);
        public static readonly SegeoPictogram TaskViewSettings = new SegeoPictogram(0xEE40);
        public static readonly SegeoPictogram Play36 = new SegeoPictogram(0xEE4A);
        public static readonly SegeoPictogram PenPalette = new SegeoPictogram(0xEE56);
        public static readonly SegeoPictogram GuestUser = new SegeoPictogram(0xEE57);
        public static readonly SegeoPictogram SettingsBattery = new SegeoPictogram(0xEE63);
        public static readonly SegeoPictogram PlayerSettings = new SegeoPictogram(0xEF58);
        /// <summary>
        /// LandscapeOrientation (0xEF6B) and LandscapeOrientationMirrored (0xF56F) are 0x604 apart,
        /// and Orientation is at 0xE8B4.
        /// </summary>
        public static readonly SegeoPictogram LandscapeOrientation = new SegeoPictogram(0xEF6B);
        public static readonly SegeoPictogram Flow = new SegeoPictogram(0xEF90);
        public static readonly SegeoPictogram Touchpad = new SegeoPictogram(0xEFA5);
        public static readonly SegeoPictogram Speech = new SegeoPictogram(0xEFA9);
        public static readonly SegeoPictogram KnowledgeArticle = new SegeoPictogram(0xF000);
        public static readonly SegeoPictogram Relationship = new SegeoPictogram(0xF003);
        public static readonly SegeoPictogram DefaultAPN = new SegeoPictogram(0xF080);
        public static readonly SegeoPictogram UserAPN = new SegeoPictogram(0xF081);
        public static readonly SegeoPictogram DoublePinyin = new SegeoPictogram(0xF085);
        public static readonly SegeoPictogram BlueLight = new SegeoPictogram(0xF08C);
        public static readonly SegeoPictogram ButtonA = new SegeoPictogram(0xF093);
        public static readonly SegeoPictogram ButtonB = new SegeoPictogram(0xF094);
        public static readonly SegeoPictogram ArrowRight8 = new SegeoPictogram(0xF0AF);
        public static readonly SegeoPictogram ArrowLeft8 = new SegeoPictogram(0xF0B0);

        public static readonly SegeoPictogram ChecklistMirrored = new SegeoPictogram(0xF0B5);

        public static readonly SegeoPictogram ChromeBackContrast = new SegeoPictogram(0xF0D5);
        public static readonly SegeoPictogram ChromeBackContrastMirrored = new SegeoPictogram(0xF0D6);
        /// <summary>
        /// GridView, ClipboardList and ClipboardListMirrored open a run of 13 values from 0xF0E2 to
        /// SpatialVolume3 at 0xF0EE.
        /// </summary>
        public static readonly SegeoPictogram GridView = new SegeoPictogram(0xF0E2);
        public static readonly SegeoPictogram ClipboardList = new SegeoPictogram(0xF0E3);
        public static readonly SegeoPictogram ClipboardListMirrored = new SegeoPictogram(0xF0E4);
        /// <summary>
        /// The outline partial stars come in left/right pairs, right = left + 1, in the order
        /// quarter, half, three-quarter. The left glyph for k quarters, with k from 1 to 3, is
        /// 0xF0E3 + 2k, so k = 2 gives 0xF0E7, OutlineHalfStarLeft.
        /// </summary>
        public static readonly SegeoPictogram OutlineQuarterStarLeft = new SegeoPictogram(0xF0E5);
        public static readonly SegeoPictogram OutlineQuarterStarRight = new SegeoPictogram(0xF0E6);
        public static readonly SegeoPictogram OutlineHalfStarLeft = new SegeoPictogram(0xF0E7);
        public static readonly SegeoPictogram OutlineHalfStarRight = new SegeoPictogram(0xF0E8);
        public static readonly SegeoPictogram OutlineThreeQuarterStarLeft = new SegeoPictogram(0xF0E9);
        public static readonly SegeoPictogram OutlineThreeQuarterStarRight = new SegeoPictogram(0xF0EA);
        /// <summary>
        /// SpatialVolume0 to SpatialVolume3 are consecutive, and each lies 0x759 above the matching
        /// Volume level: Volume2 0xE994 + 0x759 = 0xF0ED, SpatialVolume2.
        /// </summary>
        public static readonly SegeoPictogram SpatialVolume0 = new SegeoPictogram(0xF0EB);
        public static readonly SegeoPictogram SpatialVolume1 = new SegeoPictogram(0xF0EC);
        public static readonly SegeoPictogram SpatialVolume2 = new SegeoPictogram(0xF0ED);
        public static readonly SegeoPictogram SpatialVolume3 = new SegeoPictogram(0xF0EE);
        /// <summary>
        /// The StatusCircle glyphs are not contiguous: 0xF13C to 0xF13E, then StatusCircleBlock at
        /// 0xF140 and StatusCircleQuestionMark at 0xF142, with 0xF13F and 0xF141 skipped, then
        /// StatusCircleSync at 0xF143.
        /// </summary>
        public static readonly SegeoPictogram StatusCircleExclamation = new SegeoPictogram(0xF13C);
        public static readonly SegeoPictogram StatusCircleErrorX = new SegeoPictogram(0xF13D);
        public static readonly SegeoPictogram StatusCircleCheckmark = new SegeoPictogram(0xF13E);
        public static readonly SegeoPictogram StatusCircleBlock = new SegeoPictogram(0xF140);
        public static readonly SegeoPictogram StatusCircleQuestionMark = new SegeoPictogram(0xF142);
        public static readonly SegeoPictogram StatusCircleSync = new SegeoPictogram(0xF143);
        /// <summary>
        /// Dial1 to Dial16 are sixteen consecutive values, so n from 1 to 16 is 0xF145 + n, and
        /// Dial16 is 0xF155. DialShape1 to DialShape4 continue directly from 0xF156, so n = 17
        /// lands on DialShape1, not on a dial.
        /// </summary>
        public static readonly SegeoPictogram Dial1 = new SegeoPictogram(0xF146);
        public static readonly SegeoPictogram Dial2 = new SegeoPictogram(0xF147);
        public static readonly SegeoPictogram Dial3 = new SegeoPictogram(0xF148);
        public static readonly SegeoPictogram Dial4 = new SegeoPictogram(0xF149);
        public static readonly SegeoPictogram Dial5 = new SegeoPictogram(0xF14A);
        public static readonly SegeoPictogram Dial6 = new SegeoPictogram(0xF14B);
        public static readonly SegeoPictogram Dial7 = new SegeoPictogram(0xF14C);
        public static readonly SegeoPictogram Dial8 = new SegeoPictogram(0xF14D);
        public static readonly SegeoPictogram Dial9 = new SegeoPictogram(0xF14E);
        public static readonly SegeoPictogram Dial10 = new SegeoPictogram(0xF14F);
        public static readonly SegeoPictogram Dial11 = new SegeoPictogram(0xF150);
        public static readonly SegeoPictogram Dial12 = new SegeoPictogram(0xF151);
        public static readonly SegeoPictogram Dial13 = new SegeoPictogram(0xF152);
        public static readonly SegeoPictogram Dial14 = new SegeoPictogram(0xF153);
        public static readonly SegeoPictogram Dial15 = new SegeoPictogram(0xF154);
        public static readonly SegeoPictogram Dial16 = new SegeoPictogram(0xF155);
        public static readonly SegeoPictogram DialShape1 = new SegeoPictogram(0xF156);
        public static readonly SegeoPictogram DialShape2 = new SegeoPictogram(0xF157);
        public static readonly SegeoPictogram DialShape3 = new SegeoPictogram(0xF158);
        public static readonly SegeoPictogram DialShape4 = new SegeoPictogram(0xF159);
        /// <summary>
        /// TollSolid is at 0xF161. 0xF162 is skipped, and TrafficCongestionSolid starts a run of
        /// twelve values to CheckboxIndeterminateCombo at 0xF16E.
        /// </summary>
        public static readonly SegeoPictogram TollSolid = new SegeoPictogram(0xF161);
        public static readonly SegeoPictogram TrafficCongestionSolid = new SegeoPictogram(0xF163);
        public static readonly SegeoPictogram ExploreContentSingle = new SegeoPictogram(0xF164);
        public static readonly SegeoPictogram CollapseContent = new SegeoPictogram(0xF165);
        public static readonly SegeoPictogram CollapseContentSingle = new SegeoPictogram(0xF166);
        public static readonly SegeoPictogram InfoSolid = new SegeoPictogram(0xF167);
        public static readonly SegeoPictogram GroupList = new SegeoPictogram(0xF168);
        public static readonly SegeoPictogram CaretBottomRightSolidCenter8 = new SegeoPictogram(0xF169);
        public static readonly SegeoPictogram ProgressRingDots = new SegeoPictogram(0xF16A);
        public static readonly SegeoPictogram Checkbox14 = new SegeoPictogram(0xF16B);
        public static readonly SegeoPictogram CheckboxComposite14 = new SegeoPictogram(0xF16C);
        public static readonly SegeoPictogram CheckboxIndeterminateCombo14 = new SegeoPictogram(0xF16D);
        public static readonly SegeoPictogram CheckboxIndeterminateCombo = new SegeoPictogram(0xF16E);
        public static readonly SegeoPictogram IOT = new SegeoPictogram(0xF22C);
        public static readonly SegeoPictogram ExploitProtectionSettings = new SegeoPictogram(0xF259);
        /// <summary>
        /// NetworkOffline, NetworkConnected and NetworkConnectedCheckmark are consecutive, so a
        /// connection index 0 to 2 maps to 0xF384 + index.
        /// </summary>
        public static readonly SegeoPictogram NetworkOffline = new SegeoPictogram(0xF384);
        public static readonly SegeoPictogram NetworkConnected = new SegeoPictogram(0xF385);
        public static readonly SegeoPictogram NetworkConnectedCheckmark = new SegeoPictogram(0xF386);
        public static readonly SegeoPictogram SignOut = new SegeoPictogram(0xF3B1);
        public static readonly SegeoPictogram StatusInfo = new SegeoPictogram(0xF3CC);
        public static readonly SegeoPictogram StatusInfoLeft = new SegeoPictogram(0xF3CD);
        public static readonly SegeoPictogram NearbySharing = new SegeoPictogram(0xF3E2);

        /// <summary>
        /// CtrlSpatialLeft to DynamicLock are spaced-out singles, except ClippingTool,
        /// RectangularClipping and FreeFormClipping, which are consecutive from 0xF406.
        /// </summary>
        public static readonly SegeoPictogram CtrlSpatialLeft = new SegeoPictogram(0xF3E7);
        public static readonly SegeoPictogram InteractiveDashboard = new SegeoPictogram(0xF404);
        public static readonly SegeoPictogram ClippingTool = new SegeoPictogram(0xF406);
        public static readonly SegeoPictogram RectangularClipping = new SegeoPictogram(0xF407);
        public static readonly SegeoPictogram FreeFormClipping = new SegeoPictogram(0xF408);
        public static readonly SegeoPictogram CopyTo = new SegeoPictogram(0xF413);
        public static readonly SegeoPictogram DynamicLock = new SegeoPictogram(0xF439);
        public static readonly SegeoPictogram PenTips = new SegeoPictogram(0xF45E);
        public static readonly SegeoPictogram PenTipsMirrored = new SegeoPictogram(0xF45F);
        /// <summary>
        /// PenTips and PenTipsMirrored lead without a skip into seven HWP glyphs, 0xF460 to 0xF466,
        /// in the order Join, Insert, StrikeThrough, ScratchOut, Split, NewLine, Overwrite. The
        /// word-edit glyphs from 0xF7AD use another order and give each glyph a Fill form.
        /// </summary>
        public static readonly SegeoPictogram HWPJoin = new SegeoPictogram(0xF460);
        public static readonly SegeoPictogram HWPInsert = new SegeoPictogram(0xF461);
        public static readonly SegeoPictogram HWPStrikeThrough = new SegeoPictogram(0xF462);
        public static readonly SegeoPictogram HWPScratchOut = new SegeoPictogram(0xF463);
        public static readonly SegeoPictogram HWPSplit = new SegeoPictogram(0xF464);
        public static readonly SegeoPictogram HWPNewLine = new SegeoPictogram(0xF465);
        public static readonly SegeoPictogram HWPOverwrite = new SegeoPictogram(0xF466);
        /// <summary>
        /// MobWifiWarning1 to 4 are consecutive, so a level n from 1 to 4 is 0xF472 + n.
        /// </summary>
        public static readonly SegeoPictogram MobWifiWarning1 = new SegeoPictogram(0xF473);
        public static readonly SegeoPictogram MobWifiWarning2 = new SegeoPictogram(0xF474);
        public static readonly SegeoPictogram MobWifiWarning3 = new SegeoPictogram(0xF475);
        public static readonly SegeoPictogram MobWifiWarning4 = new SegeoPictogram(0xF476);
        public static readonly SegeoPictogram Globe2 = new SegeoPictogram(0xF49A);
        public static readonly SegeoPictogram GIF = new SegeoPictogram(0xF4A9);
        public static readonly SegeoPictogram Sticker2 = new SegeoPictogram(0xF4AA);

        /// <summary>
        /// SurfaceHubSelected, HoloLensSelected and Earbud are consecutive from 0xF4BE. 0xF4C1 and
        /// 0xF4C2 are skipped before MixVolumes.
        /// </summary>
        public static readonly SegeoPictogram SurfaceHubSelected = new SegeoPictogram(0xF4BE);
        public static readonly SegeoPictogram HoloLensSelected = new SegeoPictogram(0xF4BF);
        public static readonly SegeoPictogram Earbud = new SegeoPictogram(0xF4C0);
        public static readonly SegeoPictogram MixVolumes = new SegeoPictogram(0xF4C3);

        public static readonly SegeoPictogram Safe = new SegeoPictogram(0xF540);
        public static readonly SegeoPictogram LaptopSecure = new SegeoPictogram(0xF552);

        /// <summary>
        /// PrintDefault opens a run of 66 consecutive values that ends at
        /// StaplingPortraitBottomLeft, 0xF56D to 0xF5AE. It holds the page, margin, collate,
        /// duplex, PPS, hole punch and stapling glyphs.
        /// </summary>
        public static readonly SegeoPictogram PrintDefault = new SegeoPictogram(0xF56D); // icon: PrintDefault
        public static readonly SegeoPictogram PageMirrored = new SegeoPictogram(0xF56E); // icon: PageMirrored
        public static readonly SegeoPictogram LandscapeOrientationMirrored = new SegeoPictogram(0xF56F); // icon: LandscapeOrientationMirrored
        public static readonly SegeoPictogram ColorOff = new SegeoPictogram(0xF570); // icon: ColorOff
        public static readonly SegeoPictogram PrintAllPages = new SegeoPictogram(0xF571); // icon: PrintAllPages
        public static readonly SegeoPictogram PrintCustomRange = new SegeoPictogram(0xF572); // icon: PrintCustomRange
        /// <summary>
        /// The margin glyphs list Portrait before Landscape, each in the order Narrow, Normal,
        /// Moderate, Wide, so a landscape margin is its portrait one + 4:
        /// PageMarginPortraitModerate 0xF575 + 4 = 0xF579, PageMarginLandscapeModerate.
        /// </summary>
        public static readonly SegeoPictogram PageMarginPortraitNarrow = new SegeoPictogram(0xF573); // icon: PageMarginPortraitNarrow
        public static readonly SegeoPictogram PageMarginPortraitNormal = new SegeoPictogram(0xF574); // icon: PageMarginPortraitNormal
        public static readonly SegeoPictogram PageMarginPortraitModerate = new SegeoPictogram(0xF575); // icon: PageMarginPortraitModerate
        public static readonly SegeoPictogram PageMarginPortraitWide = new SegeoPictogram(0xF576); // icon: PageMarginPortraitWide
        public static readonly SegeoPictogram PageMarginLandscapeNarrow = new SegeoPictogram(0xF577); // icon: PageMarginLandscapeNarrow
        public static readonly SegeoPictogram PageMarginLandscapeNormal = new SegeoPictogram(0xF578); // icon: PageMarginLandscapeNormal
        public static readonly SegeoPictogram PageMarginLandscapeModerate = new SegeoPictogram(0xF579); // icon: PageMarginLandscapeModerate
        public static readonly SegeoPictogram PageMarginLandscapeWide = new SegeoPictogram(0xF57A); // icon: PageMarginLandscapeWide
        /// <summary>
        /// CollateLandscape, CollatePortrait and CollatePortraitSeparated are consecutive, but
        /// CollateLandscapeSeparated is at 0xF5AC, so the separated forms do not share one offset
        /// from the plain ones.
        /// </summary>
        public static readonly SegeoPictogram CollateLandscape = new SegeoPictogram(0xF57B); // icon: CollateLandscape
        public static readonly SegeoPictogram CollatePortrait = new SegeoPictogram(0xF57C); // icon: CollatePortrait
        public static readonly SegeoPictogram CollatePortraitSeparated = new SegeoPictogram(0xF57D); // icon: CollatePortraitSeparated
        /// <summary>
        /// The twelve duplex glyphs pair each plain form with its Mirrored form at +1, and all six
        /// landscape forms come before the six portrait ones. A portrait duplex glyph is its
        /// landscape counterpart + 6: DuplexLandscapeTwoSidedShortEdge 0xF582 + 6 = 0xF588,
        /// DuplexPortraitTwoSidedShortEdge.
        /// </summary>
        public static readonly SegeoPictogram DuplexLandscapeOneSided = new SegeoPictogram(0xF57E); // icon: DuplexLandscapeOneSided
        public static readonly SegeoPictogram DuplexLandscapeOneSidedMirrored = new SegeoPictogram(0xF57F); // icon: DuplexLandscapeOneSidedMirrored
        public static readonly SegeoPictogram DuplexLandscapeTwoSidedLongEdge = new SegeoPictogram(0xF580); // icon: DuplexLandscapeTwoSidedLongEdge
        public static readonly SegeoPictogram DuplexLandscapeTwoSidedLongEdgeMirrored = new SegeoPictogram(0xF581); // icon: DuplexLandscapeTwoSidedLongEdgeMirrored
        public static readonly SegeoPictogram DuplexLandscapeTwoSidedShortEdge = new SegeoPictogram(0xF582); // icon: DuplexLandscapeTwoSidedShortEdge
        public static readonly SegeoPictogram DuplexLandscapeTwoSidedShortEdgeMirrored = new SegeoPictogram(0xF583); // icon: DuplexLandscapeTwoSidedShortEdgeMirrored
        public static readonly SegeoPictogram DuplexPortraitOneSided = new SegeoPictogram(0xF584); // icon: DuplexPortraitOneSided
        public static readonly SegeoPictogram DuplexPortraitOneSidedMirrored = new SegeoPictogram(0xF585); // icon: DuplexPortraitOneSidedMirrored
        public static readonly SegeoPictogram DuplexPortraitTwoSidedLongEdge = new SegeoPictogram(0xF586); // icon: DuplexPortraitTwoSidedLongEdge
        public static readonly SegeoPictogram DuplexPortraitTwoSidedLongEdgeMirrored = new SegeoPictogram(0xF587); // icon: DuplexPortraitTwoSidedLongEdgeMirrored
        public static readonly SegeoPictogram DuplexPortraitTwoSidedShortEdge = new SegeoPictogram(0xF588); // icon: DuplexPortraitTwoSidedShortEdge
        public static readonly SegeoPictogram DuplexPortraitTwoSidedShortEdgeMirrored = new SegeoPictogram(0xF589); // icon: DuplexPortraitTwoSidedShortEdgeMirrored
        /// <summary>
        /// Five PPS glyphs are consecutive here in the order OneLandscape, TwoLandscape,
        /// TwoPortrait, FourLandscape, FourPortrait. PPSOnePortrait is at 0xF5AD, so no single
        /// offset turns each landscape form into its portrait form.
        /// </summary>
        public static readonly SegeoPictogram PPSOneLandscape = new SegeoPictogram(0xF58A); // icon: PPSOneLandscape
        public static readonly SegeoPictogram PPSTwoLandscape = new SegeoPictogram(0xF58B); // icon: PPSTwoLandscape
        public static readonly SegeoPictogram PPSTwoPortrait = new SegeoPictogram(0xF58C); // icon: PPSTwoPortrait
        public static readonly SegeoPictogram PPSFourLandscape = new SegeoPictogram(0xF58D); // icon: PPSFourLandscape
        public static readonly SegeoPictogram PPSFourPortrait = new SegeoPictogram(0xF58E); // icon: PPSFourPortrait
        /// <summary>
        /// HolePunchOff comes before the portrait and landscape sets, each in the order Left,
        /// Right, Top, Bottom, so a landscape hole punch glyph is its portrait one + 4.
        /// </summary>
        public static readonly SegeoPictogram HolePunchOff = new SegeoPictogram(0xF58F); // icon: HolePunchOff
        public static readonly SegeoPictogram HolePunchPortraitLeft = new SegeoPictogram(0xF590); // icon: HolePunchPortraitLeft
        public static readonly SegeoPictogram HolePunchPortraitRight = new SegeoPictogram(0xF591); // icon: HolePunchPortraitRight
        public static readonly SegeoPictogram HolePunchPortraitTop = new SegeoPictogram(0xF592); // icon: HolePunchPortraitTop
        public static readonly SegeoPictogram HolePunchPortraitBottom = new SegeoPictogram(0xF593); // icon: HolePunchPortraitBottom
        public static readonly SegeoPictogram HolePunchLandscapeLeft = new SegeoPictogram(0xF594); // icon: HolePunchLandscapeLeft
        public static readonly SegeoPictogram HolePunchLandscapeRight = new SegeoPictogram(0xF595); // icon: HolePunchLandscapeRight
        public static readonly SegeoPictogram HolePunchLandscapeTop = new SegeoPictogram(0xF596); // icon: HolePunchLandscapeTop
        public static readonly SegeoPictogram HolePunchLandscapeBottom = new SegeoPictogram(0xF597); // icon: HolePunchLandscapeBottom
        /// <summary>
        /// StaplingOff comes before the portrait set: TopLeft, TopRight, BottomRight, the four Two
        /// variants, then BookBinding. The landscape set adds BottomLeft after TopRight, so the two
        /// sets shift against each other: portrait to landscape is +8 for TopLeft (0xF599 to
        /// 0xF5A1) but +9 for TwoLeft (0xF59C to 0xF5A5). StaplingPortraitBottomLeft sits at
        /// 0xF5AE.
        /// </summary>
        public static readonly SegeoPictogram StaplingOff = new SegeoPictogram(0xF598); // icon: StaplingOff
        public static readonly SegeoPictogram StaplingPortraitTopLeft = new SegeoPictogram(0xF599); // icon: StaplingPortraitTopLeft
        public static readonly SegeoPictogram StaplingPortraitTopRight = new SegeoPictogram(0xF59A); // icon: StaplingPortraitTopRight
        public static readonly SegeoPictogram StaplingPortraitBottomRight = new SegeoPictogram(0xF59B); // icon: StaplingPortraitBottomRight
        public static readonly SegeoPictogram StaplingPortraitTwoLeft = new SegeoPictogram(0xF59C); // icon: StaplingPortraitTwoLeft
        public static readonly SegeoPictogram StaplingPortraitTwoRight = new SegeoPictogram(0xF59D); // icon: StaplingPortraitTwoRight
        public static readonly SegeoPictogram StaplingPortraitTwoTop = new SegeoPictogram(0xF59E); // icon: StaplingPortraitTwoTop
        public static readonly SegeoPictogram StaplingPortraitTwoBottom = new SegeoPictogram(0xF59F); // icon: StaplingPortraitTwoBottom
        public static readonly SegeoPictogram StaplingPortraitBookBinding = new SegeoPictogram(0xF5A0); // icon: StaplingPortraitBookBinding
        public static readonly SegeoPictogram StaplingLandscapeTopLeft = new SegeoPictogram(0xF5A1); // icon: StaplingLandscapeTopLeft
        public static readonly SegeoPictogram StaplingLandscapeTopRight = new SegeoPictogram(0xF5A2); // icon: StaplingLandscapeTopRight
        public static readonly SegeoPictogram StaplingLandscapeBottomLeft = new SegeoPictogram(0xF5A3); // icon: StaplingLandscapeBottomLeft
        public static readonly SegeoPictogram StaplingLandscapeBottomRight = new SegeoPictogram(0xF5A4); // icon: StaplingLandscapeBottomRight
        public static readonly SegeoPictogram StaplingLandscapeTwoLeft = new SegeoPictogram(0xF5A5); // icon: StaplingLandscapeTwoLeft
        public static readonly SegeoPictogram StaplingLandscapeTwoRight = new SegeoPictogram(0xF5A6); // icon: StaplingLandscapeTwoRight
        public static readonly SegeoPictogram StaplingLandscapeTwoTop = new SegeoPictogram(0xF5A7); // icon: StaplingLandscapeTwoTop
        public static readonly SegeoPictogram StaplingLandscapeTwoBottom = new SegeoPictogram(0xF5A8); // icon: StaplingLandscapeTwoBottom
        public static readonly SegeoPictogram StaplingLandscapeBookBinding = new SegeoPictogram(0xF5A9); // icon: StaplingLandscapeBookBinding
        /// <summary>
        /// The end of the run mixes families: StatusDataTransferRoaming, MobSIMError,
        /// CollateLandscapeSeparated, PPSOnePortrait and StaplingPortraitBottomLeft take 0xF5AA to
        /// 0xF5AE. 0xF5AF is then skipped before PlaySolid.
        /// </summary>
        public static readonly SegeoPictogram StatusDataTransferRoaming = new SegeoPictogram(0xF5AA); // icon: StatusDataTransferRoaming
        public static readonly SegeoPictogram MobSIMError = new SegeoPictogram(0xF5AB); // icon: MobSIMError
        public static readonly SegeoPictogram CollateLandscapeSeparated = new SegeoPictogram(0xF5AC); // icon: CollateLandscapeSeparated
        public static readonly SegeoPictogram PPSOnePortrait = new SegeoPictogram(0xF5AD); // icon: PPSOnePortrait
        public static readonly SegeoPictogram StaplingPortraitBottomLeft = new SegeoPictogram(0xF5AE); // icon: StaplingPortraitBottomLeft
        public static readonly SegeoPictogram PlaySolid = new SegeoPictogram(0xF5B0);


        /// <summary>
        /// RepeatOff stands alone at 0xF5E7. Set, SetSolid and FuzzyReading are consecutive from
        /// 0xF5ED, and 0xF5F0 and 0xF5F1 are skipped before the vertical battery block.
        /// </summary>
        public static readonly SegeoPictogram RepeatOff = new SegeoPictogram(0xF5E7); // icon: RepeatOff
        public static readonly SegeoPictogram Set = new SegeoPictogram(0xF5ED); // icon: Set
        public static readonly SegeoPictogram SetSolid = new SegeoPictogram(0xF5EE); // icon: SetSolid
        public static readonly SegeoPictogram FuzzyReading = new SegeoPictogram(0xF5EF); // icon: FuzzyReading

        /// <summary>
        /// VerticalBattery0 to VerticalBattery10 are eleven consecutive values, so a level n from 0
        /// to 10 is 0xF5F2 + n, and the charging glyph for the same level is 11 higher. Level 5
        /// gives 0xF5F7, and its charging form is 0xF602. VerticalBatteryUnknown follows at 0xF608.
        /// </summary>
        public static readonly SegeoPictogram VerticalBattery0 = new SegeoPictogram(0xF5F2); // icon: VerticalBattery0
        public static readonly SegeoPictogram VerticalBattery1 = new SegeoPictogram(0xF5F3); // icon: VerticalBattery1
        public static readonly SegeoPictogram VerticalBattery2 = new SegeoPictogram(0xF5F4); // icon: VerticalBattery2
        public static readonly SegeoPictogram VerticalBattery3 = new SegeoPictogram(0xF5F5); // icon: VerticalBattery3
        public static readonly SegeoPictogram VerticalBattery4 = new SegeoPictogram(0xF5F6); // icon: VerticalBattery4
        public static readonly SegeoPictogram VerticalBattery5 = new SegeoPictogram(0xF5F7); // icon: VerticalBattery5
        public static readonly SegeoPictogram VerticalBattery6 = new SegeoPictogram(0xF5F8); // icon: VerticalBattery6
        public static readonly SegeoPictogram VerticalBattery7 = new SegeoPictogram(0xF5F9); // icon: VerticalBattery7
        public static readonly SegeoPictogram VerticalBattery8 = new SegeoPictogram(0xF5FA); // icon: VerticalBattery8
        public static readonly SegeoPictogram VerticalBattery9 = new SegeoPictogram(0xF5FB); // icon: VerticalBattery9
        public static readonly SegeoPictogram VerticalBattery10 = new SegeoPictogram(0xF5FC); // icon: VerticalBattery10
        public static readonly SegeoPictogram VerticalBatteryCharging0 = new SegeoPictogram(0xF5FD); // icon: VerticalBatteryCharging0
        public static readonly SegeoPictogram VerticalBatteryCharging1 = new SegeoPictogram(0xF5FE); // icon: VerticalBatteryCharging1
        public static readonly SegeoPictogram VerticalBatteryCharging2 = new SegeoPictogram(0xF5FF); // icon: VerticalBatteryCharging2
        public static readonly SegeoPictogram VerticalBatteryCharging3 = new SegeoPictogram(0xF600); // icon: VerticalBatteryCharging3
        public static readonly SegeoPictogram VerticalBatteryCharging4 = new SegeoPictogram(0xF601); // icon: VerticalBatteryCharging4
        public static readonly SegeoPictogram VerticalBatteryCharging5 = new SegeoPictogram(0xF602); // icon: VerticalBatteryCharging5
        public static readonly SegeoPictogram VerticalBatteryCharging6 = new SegeoPictogram(0xF603); // icon: VerticalBatteryCharging6
        public static readonly SegeoPictogram VerticalBatteryCharging7 = new SegeoPictogram(0xF604); // icon: VerticalBatteryCharging7
        public static readonly SegeoPictogram VerticalBatteryCharging8 = new SegeoPictogram(0xF605); // icon: VerticalBatteryCharging8
        public static readonly SegeoPictogram VerticalBatteryCharging9 = new SegeoPictogram(0xF606); // icon: VerticalBatteryCharging9
        public static readonly SegeoPictogram VerticalBatteryCharging10 = new SegeoPictogram(0xF607); // icon: VerticalBatteryCharging10
        public static readonly SegeoPictogram VerticalBatteryUnknown = new SegeoPictogram(0xF608); // icon: VerticalBatteryUnknown
        /// <summary>
        /// 0xF609 to 0xF613 are skipped. DoublePortrait, DoubleLandscape, SinglePortrait and
        /// SingleLandscape are consecutive in that order.
        /// </summary>
        public static readonly SegeoPictogram DoublePortrait = new SegeoPictogram(0xF614); // icon: DoublePortrait
        public static readonly SegeoPictogram DoubleLandscape = new SegeoPictogram(0xF615); // icon: DoubleLandscape
        public static readonly SegeoPictogram SinglePortrait = new SegeoPictogram(0xF616); // icon: SinglePortrait
        public static readonly SegeoPictogram SingleLandscape = new SegeoPictogram(0xF617); // icon: SingleLandscape
        /// <summary>
        /// SIMError, SIMMissing and SIMLock lead straight into the four eSIM glyphs: seven
        /// consecutive values from 0xF618 to 0xF61E.
        /// </summary>
        public static readonly SegeoPictogram SIMError = new SegeoPictogram(0xF618); // icon: SIMError
        public static readonly SegeoPictogram SIMMissing = new SegeoPictogram(0xF619); // icon: SIMMissing
        public static readonly SegeoPictogram SIMLock = new SegeoPictogram(0xF61A); // icon: SIMLock
        public static readonly SegeoPictogram eSIM = new SegeoPictogram(0xF61B); // icon: eSIM
        public static readonly SegeoPictogram eSIMNoProfile = new SegeoPictogram(0xF61C); // icon: eSIMNoProfile
        public static readonly SegeoPictogram eSIMLocked = new SegeoPictogram(0xF61D); // icon: eSIMLocked
        public static readonly SegeoPictogram eSIMBusy = new SegeoPictogram(0xF61E); // icon: eSIMBusy

        /// <summary>
        /// NoiseCancelation and its Off form are adjacent, and so are MusicSharing and its Off
        /// form, with 0xF621 and 0xF622 skipped between the pairs. In both pairs the Off form is
        /// the plain value + 1.
        /// </summary>
        public static readonly SegeoPictogram NoiseCancelation = new SegeoPictogram(0xF61F);
        public static readonly SegeoPictogram NoiseCancelationOff = new SegeoPictogram(0xF620);
        public static readonly SegeoPictogram MusicSharing = new SegeoPictogram(0xF623);
        public static readonly SegeoPictogram MusicSharingOff = new SegeoPictogram(0xF624);

        public static readonly SegeoPictogram CircleShapeSolid = new SegeoPictogram(0xF63C);

        public static readonly SegeoPictogram CHTLanguageBar = new SegeoPictogram(0xF69E);
        public static readonly SegeoPictogram EmojiTabMoreSymbols = new SegeoPictogram(0xF6BA);

        public static readonly SegeoPictogram WebSearch = new SegeoPictogram(0xF6FA);

        public static readonly SegeoPictogram Kiosk = new SegeoPictogram(0xF712);

        /// <summary>
        /// RTTLogo, VoiceCall and GoToMessage are consecutive from 0xF714, and ReturnToCall is at
        /// 0xF71A. StartPresenting, StopPresenting and ProductivityMode are consecutive from
        /// 0xF71C, start before stop.
        /// </summary>
        public static readonly SegeoPictogram RTTLogo = new SegeoPictogram(0xF714);
        public static readonly SegeoPictogram VoiceCall = new SegeoPictogram(0xF715);
        public static readonly SegeoPictogram GoToMessage = new SegeoPictogram(0xF716);
        public static readonly SegeoPictogram ReturnToCall = new SegeoPictogram(0xF71A);
        public static readonly SegeoPictogram StartPresenting = new SegeoPictogram(0xF71C);
        public static readonly SegeoPictogram StopPresenting = new SegeoPictogram(0xF71D);
        public static readonly SegeoPictogram ProductivityMode = new SegeoPictogram(0xF71E);

        public static readonly SegeoPictogram SetHistoryStatus = new SegeoPictogram(0xF738);
        public static readonly SegeoPictogram SetHistoryStatus2 = new SegeoPictogram(0xF739);

        /// <summary>
        /// Keyboardsettings20 opens ten consecutive values up to CheveronRight32 at 0xF746. The
        /// Cheveron glyphs alternate the 20 and 32 forms, left pair first, so for one direction the
        /// 32 form is the 20 form + 1.
        /// </summary>
        public static readonly SegeoPictogram Keyboardsettings20 = new SegeoPictogram(0xF73D);
        public static readonly SegeoPictogram OneHandedRight20 = new SegeoPictogram(0xF73E);
        public static readonly SegeoPictogram OneHandedLeft20 = new SegeoPictogram(0xF73F);
        public static readonly SegeoPictogram Split20 = new SegeoPictogram(0xF740);
        public static readonly SegeoPictogram Full20 = new SegeoPictogram(0xF741);
        public static readonly SegeoPictogram Handwriting20 = new SegeoPictogram(0xF742);
        public static readonly SegeoPictogram CheveronLeft20 = new SegeoPictogram(0xF743);
        public static readonly SegeoPictogram CheveronLeft32 = new SegeoPictogram(0xF744);
        public static readonly SegeoPictogram CheveronRight20 = new SegeoPictogram(0xF745);
        public static readonly SegeoPictogram CheveronRight32 = new SegeoPictogram(0xF746);

        public static readonly SegeoPictogram MicOff2 = new SegeoPictogram(0xF781);
        public static readonly SegeoPictogram DeliveryOptimization = new SegeoPictogram(0xF785);

        /// <summary>
        /// The four Medium glyphs are consecutive, 0xF78A to 0xF78D. Cancel, Search and Accept are
        /// at 0xE711, 0xE721 and 0xE8FB, so a medium form is not an offset of its plain one.
        /// </summary>
        public static readonly SegeoPictogram CancelMedium = new SegeoPictogram(0xF78A);
        public static readonly SegeoPictogram SearchMedium = new SegeoPictogram(0xF78B);
        public static readonly SegeoPictogram AcceptMedium = new SegeoPictogram(0xF78C);
        public static readonly SegeoPictogram RevealPasswordMedium = new SegeoPictogram(0xF78D);

        /// <summary>
        /// DeleteWord through OverwriteWordsFillKorean are seven consecutive base/Fill pairs,
        /// 0xF7AD to 0xF7BA, and in every pair the Fill form is the base + 1; JoinWords 0xF7B3
        /// gives JoinWordsFill 0xF7B4. EducationIcon follows at 0xF7BB.
        /// </summary>
        public static readonly SegeoPictogram DeleteWord = new SegeoPictogram(0xF7AD);
        public static readonly SegeoPictogram DeleteWordFill = new SegeoPictogram(0xF7AE);
        public static readonly SegeoPictogram DeleteLines = new SegeoPictogram(0xF7AF);
        public static readonly SegeoPictogram DeleteLinesFill = new SegeoPictogram(0xF7B0);
        public static readonly SegeoPictogram InstertWords = new SegeoPictogram(0xF7B1);
        public static readonly SegeoPictogram InstertWordsFill = new SegeoPictogram(0xF7B2);
        public static readonly SegeoPictogram JoinWords = new SegeoPictogram(0xF7B3);
        public static readonly SegeoPictogram JoinWordsFill = new SegeoPictogram(0xF7B4);
        public static readonly SegeoPictogram OverwriteWords = new SegeoPictogram(0xF7B5);
        public static readonly SegeoPictogram OverwriteWordsFill = new SegeoPictogram(0xF7B6);
        public static readonly SegeoPictogram AddNewLine = new SegeoPictogram(0xF7B7);
        public static readonly SegeoPictogram AddNewLineFill = new SegeoPictogram(0xF7B8);
        public static readonly SegeoPictogram OverwriteWordsKorean = new SegeoPictogram(0xF7B9);
        public static readonly SegeoPictogram OverwriteWordsFillKorean = new SegeoPictogram(0xF7BA);
        public static readonly SegeoPictogram EducationIcon = new SegeoPictogram(0xF7BB);

        public static readonly SegeoPictogram WindowSnipping = new SegeoPictogram(0xF7ED);
        public static readonly SegeoPictogram VideoCapture = new SegeoPictogram(0xF7EE);

        public static readonly SegeoPictogram StatusSecured = new SegeoPictogram(0xF809);

        public static readonly SegeoPictogram NarratorApp = new SegeoPictogram(0xF83B);

        /// <summary>
        /// PowerButtonUpdate, RestartUpdate and UpdateStatusDot are consecutive from 0xF83D.
        /// </summary>
        public static readonly SegeoPictogram PowerButtonUpdate = new SegeoPictogram(0xF83D);
        public static readonly SegeoPictogram RestartUpdate = new SegeoPictogram(0xF83E);
        public static readonly SegeoPictogram UpdateStatusDot = new SegeoPictogram(0xF83F);

        public static readonly SegeoPictogram Eject = new SegeoPictogram(0xF847);

        public static readonly SegeoPictogram Spelling = new SegeoPictogram(0xF87B);
        public static readonly SegeoPictogram SpellingKorean = new SegeoPictogram(0xF87C);
        public static readonly SegeoPictogram SpellingSerbian = new SegeoPictogram(0xF87D);
        public static readonly SegeoPictogram SpellingChinese = new SegeoPictogram(0xF87E);

        public static readonly SegeoPictogram FolderSelect = new SegeoPictogram(0xF89A);

        public static readonly SegeoPictogram SmartScreen = new SegeoPictogram(0xF8A5);
        public static readonly SegeoPictogram ExploitProtection = new SegeoPictogram(0xF8A6);

        /// <summary>
        /// AddBold opens the final run of ten values, 0xF8AA to 0xF8B3, which holds the highest
        /// code point in the class. 0xF8B3 is 63667, 76 below 0xF8FF (63743), the top of the
        /// Private Use Area block that every value here falls in.
        /// </summary>
        public static readonly SegeoPictogram AddBold = new SegeoPictogram(0xF8AA);
        public static readonly SegeoPictogram SubtractBold = new SegeoPictogram(0xF8AB);
        public static readonly SegeoPictogram BackSolidBold = new SegeoPictogram(0xF8AC);
        public static readonly SegeoPictogram ForwardSolidBold = new SegeoPictogram(0xF8AD);
        public static readonly SegeoPictogram PauseBold = new SegeoPictogram(0xF8AE);
        public static readonly SegeoPictogram ClickSolid = new SegeoPictogram(0xF8AF);
        public static readonly SegeoPictogram SettingsSolid = new SegeoPictogram(0xF8B0);
        public static readonly SegeoPictogram MicrophoneSolidBold = new SegeoPictogram(0xF8B1);
        public static readonly SegeoPictogram SpeechSolidBold = new SegeoPictogram(0xF8B2);
        /// <summary>
        /// The class keeps no list, count or switch over its fields, so a new pictogram is added by
        /// declaring one more field with its code point. Whether it renders depends on the font;
        /// whether StrValue gives one char depends on the range rules noted at that getter.
        /// </summary>
        public static readonly SegeoPictogram ClickedOutLoudSolidBold = new SegeoPictogram(0xF8B3);
        #endregion
    }
}
