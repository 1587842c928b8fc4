/*
 * Lets .NET code create a COM face detection component and call it through dispatch.
 * FaceDetectionControlClass is the creatable class; its extern members carry no managed body, and
 * the runtime forwards each call to the COM object by DispId. _DFaceDetectionControl declares the
 * same members with the same DispIds, and FaceDetectionControl joins that interface to the class
 * through CoClass. The event side pairs an empty dispatch interface with a provider class that
 * wraps the object's IConnectionPointContainer. The members fall into settings, detection calls on
 * an image or video file, and getters that read detected rectangles by index.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace FaceDetectionControlLib
{
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface, not a generated
    /// class interface. FHidden keeps the type out of type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DFaceDetectionControlEvents_SinkHelper : _DFaceDetectionControlEvents
    {
        /// <summary>
        /// Public and read or written by nothing in this class besides the constructor, which sets
        /// it to zero.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal _DFaceDetectionControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    /// <summary>
    /// The runtime finds this type through the ComEventInterface attribute on
    /// _DFaceDetectionControlEvents_Event. It creates the type with the COM object it wraps. The
    /// event interface has no members, so there are no add or remove handlers to forward.
    /// </summary>
    internal sealed class _DFaceDetectionControlEvents_EventProvider : _DFaceDetectionControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never replaced; Init reads it to locate the connection
        /// point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Starts as an empty list when Init runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The Guid byte-array constructor needs exactly 16 bytes and throws ArgumentException
            // for any other length.
            Guid iID = new Guid(new byte[]
			{
				218,
				25,
				86,
				139,
				80,
				91,
				163,
				71,
				187,
				244,
				195,
				15,
				242,
				167,
				255,
				66
			});
            // The IID goes in by ref and the point comes back through the out argument. The
            // ComTypes declaration returns void, so a failing HRESULT surfaces as a COMException
            // rather than as a null point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iID, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// pUnk is the COM object the runtime hands over. The constructor only stores the
        /// container; the connection point and sink list are filled in by Init.
        /// </summary>
        public _DFaceDetectionControlEvents_EventProvider(object pUnk)
        {
            // The cast queries the COM object for IConnectionPointContainer and throws
            // InvalidCastException if the object does not support it.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pUnk;
        }
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The string form of ComSourceInterfaces lists event interface names separated by a null
    /// character and ends with two nulls; dropping the trailing pair breaks the list.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FaceDetectionControlLib._DFaceDetectionControlEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E79E2820-CCD3-41F9-AD61-E749F935341D")]
    public class FaceDetectionControlClass : _DFaceDetectionControl, FaceDetectionControl, _DFaceDetectionControlEvents_Event
    {
        /// <summary>
        /// With extern plus InternalCall and MethodCodeType.Runtime, the runtime supplies each
        /// getter and setter body and dispatches it to the COM object under DispId 22. The five
        /// Enable flags take DispIds 22 to 26 in order.
        /// </summary>
        [DispId(22)]
        public virtual extern bool EnableEqualizeHistogram { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [DispId(23)]
        public virtual extern bool EnableFrontalFace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        /// <summary>
        /// DispId 24 must equal the id on _DFaceDetectionControl.EnableProfileFace, because that
        /// interface and this class reach the same dispatch member.
        /// </summary>
        [DispId(24)]
        public virtual extern bool EnableProfileFace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [DispId(25)]
        public virtual extern bool EnableTiltedFrontalFace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [DispId(26)]
        public virtual extern bool EnableTiltedProfileFace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        /// <summary>
        /// -552 is the standard dispatch id for an About box, kept negative so hosts recognize it.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Each DispId here must equal the one on the matching _DFaceDetectionControl member. The
        /// numbering skips values on purpose, so never renumber to close the gaps.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        public virtual extern int CountFaces([MarshalAs(UnmanagedType.BStr)] string imageFile);
        /// <summary>
        /// Takes a double, so a fractional scale such as 1.1 reaches the component unrounded.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        public virtual extern void SetScaleFactor(double scale);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetMinNeighbors(int neighbors);
        /// <summary>
        /// Sizes are int here while the rectangle getters return short. A minimum of 40000 passes
        /// this call, but no returned width or height can exceed 32767.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
        public virtual extern void SetMinSize(int cx, int cy);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
        public virtual extern void SetMaxSize(int cx, int cy);
        /// <summary>
        /// MarshalAs BStr turns the managed string into a BSTR for the call; a null string is
        /// passed as a null BSTR.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void SetSaveResults([MarshalAs(UnmanagedType.BStr)] string imageFile);
        /// <summary>
        /// Takes a cascade file path as a BSTR. The profile cascade setter below has the same shape
        /// under DispId 10.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetFrontalFaceCascade([MarshalAs(UnmanagedType.BStr)] string cascadeFile);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        public virtual extern void SetProfileFaceCascade([MarshalAs(UnmanagedType.BStr)] string cascadeFile);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        public virtual extern void SetDefaults();
        /// <summary>
        /// All four arguments are short, so callers holding int values must cast. An explicit
        /// (short)40000 wraps to 40000 - 65536 = -25536 rather than failing, so check the range
        /// first.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(15)]
        public virtual extern void Add2BlackList(short iX, short iY, short iWidth, short iHeight);
        /// <summary>
        /// Takes no arguments and has its own DispId, 16, apart from Add2BlackList's 15.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
        public virtual extern void ClearBlackList();
        /// <summary>
        /// The count and the rectangle getters below are all short, so a caller cannot hold more
        /// than 32767 results or describe rectangles past that size.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
        public virtual extern short DetectedRectGetCount();
        /// <summary>
        /// The index is a short like the count. Callers should read the count first and pass only
        /// indexes below it.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern short DetectedRectGetX(short iIndex);
        /// <summary>
        /// Like X, the index must be below DetectedRectGetCount.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
        public virtual extern short DetectedRectGetY(short iIndex);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        public virtual extern short DetectedRectGetWidth(short iIndex);
        /// <summary>
        /// C# adds two shorts as int, so a right or bottom edge such as X 30000 plus Width 5000
        /// gives 35000 without wrapping. Casting that sum back to short would give -30536.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        public virtual extern short DetectedRectGetHeight(short iIndex);
        /// <summary>
        /// The time is in seconds and is a double: pass fractional values as they are rather than
        /// rounding them to an integer.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(27)]
        public virtual extern int CountFacesFromVideo([MarshalAs(UnmanagedType.BStr)] string strVideoFile, double dTime);
        /// <summary>
        /// Returns a double, like the dTime argument of CountFacesFromVideo just above.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(28)]
        public virtual extern double GetVideoDuration([MarshalAs(UnmanagedType.BStr)] string strVideoFile);
    }
    /// <summary>
    /// Dispatch-only interface: callers reach each member through IDispatch::Invoke by its DispId,
    /// so the DispIds are the contract and member order here does not matter.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("65F19686-86CA-4A33-813A-AAF14BA2E4A5")]
    public interface _DFaceDetectionControl
    {
        /// <summary>
        /// FaceDetectionControlClass implements this interface, and any dispatch call through it is
        /// routed by these DispIds. A DispId changed here but not on the class, or the reverse,
        /// sends one of the two paths to a different member.
        /// </summary>
        [DispId(22)]
        bool EnableEqualizeHistogram { get; set; }
        [DispId(23)]
        bool EnableFrontalFace { get; set; }
        [DispId(24)]
        bool EnableProfileFace { get; set; }
        [DispId(25)]
        bool EnableTiltedFrontalFace { get; set; }
        [DispId(26)]
        bool EnableTiltedProfileFace { get; set; }
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AboutBox();
        /// <summary>
        /// Returns int, while DetectedRectGetCount returns short; the two are separate calls with
        /// separate DispIds, 1 and 17.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        int CountFaces([MarshalAs(UnmanagedType.BStr)] string imageFile);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetScaleFactor(double scale);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetMinNeighbors(int neighbors);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetMinSize(int cx, int cy);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetMaxSize(int cx, int cy);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetSaveResults([MarshalAs(UnmanagedType.BStr)] string imageFile);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetFrontalFaceCascade([MarshalAs(UnmanagedType.BStr)] string cascadeFile);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetProfileFaceCascade([MarshalAs(UnmanagedType.BStr)] string cascadeFile);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SetDefaults();
        /// <summary>
        /// Same four short arguments and DispId 15 as on the class; the argument order x, y, width,
        /// height must match it.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Add2BlackList(short iX, short iY, short iWidth, short iHeight);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ClearBlackList();
        /// <summary>
        /// Read this before indexing the getters below it, whose indexes range from 0 to the count
        /// minus one.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        short DetectedRectGetCount();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        short DetectedRectGetX(short iIndex);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        short DetectedRectGetY(short iIndex);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        short DetectedRectGetWidth(short iIndex);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        short DetectedRectGetHeight(short iIndex);
        /// <summary>
        /// The video path is marshaled as a BSTR, like the image path of CountFaces.
        /// </summary>
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        int CountFacesFromVideo([MarshalAs(UnmanagedType.BStr)] string strVideoFile, double dTime);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        double GetVideoDuration([MarshalAs(UnmanagedType.BStr)] string strVideoFile);
    }
    /// <summary>
    /// The Guid is the interface's IID. The interface has no members, so these declarations give
    /// managed code no events to handle.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("8B5619DA-5B50-47A3-BBF4-C30FF2A7FF42")]
    public interface _DFaceDetectionControlEvents
    {
    }
    /// <summary>
    /// ComEventInterface names the source interface and the provider type the runtime builds for
    /// it. ComVisible(false) and FHidden keep this interface out of what COM and type-library
    /// browsers see.
    /// </summary>
    [ComEventInterface(typeof(_DFaceDetectionControlEvents), typeof(_DFaceDetectionControlEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DFaceDetectionControlEvents_Event
    {
    }
    /// <summary>
    /// CoClass makes C# new FaceDetectionControl() create a FaceDetectionControlClass. The Guid
    /// equals the one on _DFaceDetectionControl, so asking the object for either interface asks for
    /// the same IID.
    /// </summary>
    [ComImport, CoClass(typeof(FaceDetectionControlClass)), Guid("65F19686-86CA-4A33-813A-AAF14BA2E4A5")]
    public interface FaceDetectionControl : _DFaceDetectionControl, _DFaceDetectionControlEvents_Event
    {
    }
}
