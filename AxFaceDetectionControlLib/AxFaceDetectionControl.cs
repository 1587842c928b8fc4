/*
 * Hosts the face detection ActiveX control in Windows Forms and forwards every property and method
 * to its COM interface. Each member gets that interface through Ocx, which throws
 * InvalidActiveXStateException until ocx is set. On Windows, AxHost creates the COM object from
 * the class id and then calls AttachInterfaces; elsewhere, CreateHandle creates it by its ProgId.
 * CreateSink connects the control's event interface to an event multicaster, and DetachSink
 * disconnects it through the stored cookie. Detected rectangles are read back one field at a time,
 * by index, with the DetectedRectGet methods.
 */
using System;
using System.ComponentModel;
using AxHost = System.Windows.Forms.AxHost;
using FaceDetectionControlLib;
using Microsoft.VisualBasic;

namespace AxFaceDetectionControlLib
{
    /// <summary>
    /// The class id in this attribute and the string passed to the base constructor must name the
    /// same COM class, because AxHost creates the object from the constructor's string.
    /// </summary>
    [AxHost.Clsid("{e79e2820-ccd3-41f9-ad61-e749f935341d}")]
    [DesignTimeVisible(true)]
    public class AxFaceDetectionControl : AxHost
    {
        /// <summary>
        /// The control's COM interface. It is set by AttachInterfaces or, off Windows, by
        /// CreateHandle. It stays null if AttachInterfaces fails, because that method swallows its
        /// exception.
        /// </summary>
        private _DFaceDetectionControl ocx;
        /// <summary>
        /// Receives the control's events; it is created in CreateSink and held here while the
        /// connection lasts.
        /// </summary>
        private AxFaceDetectionControlEventMulticaster eventMulticaster;
        /// <summary>
        /// The connection made by CreateSink, which DetachSink uses to disconnect; it stays null if
        /// CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        public AxFaceDetectionControl() : base("e79e2820-ccd3-41f9-ad61-e749f935341d")
        {
        }
        /// <summary>
        /// Each property reads and writes through Ocx, passing PropertyGet or PropertySet, so an
        /// access made before the control exists is named in the exception.
        /// </summary>
        public virtual bool EnableEqualizeHistogram
        {
            get { return this.Ocx("EnableEqualizeHistogram", AxHost.ActiveXInvokeKind.PropertyGet).EnableEqualizeHistogram; }
            set { this.Ocx("EnableEqualizeHistogram", AxHost.ActiveXInvokeKind.PropertySet).EnableEqualizeHistogram = value; }
        }
        public virtual bool EnableFrontalFace
        {
            get { return this.Ocx("EnableFrontalFace", AxHost.ActiveXInvokeKind.PropertyGet).EnableFrontalFace; }
            set { this.Ocx("EnableFrontalFace", AxHost.ActiveXInvokeKind.PropertySet).EnableFrontalFace = value; }
        }
        public virtual bool EnableProfileFace
        {
            get { return this.Ocx("EnableProfileFace", AxHost.ActiveXInvokeKind.PropertyGet).EnableProfileFace; }
            set { this.Ocx("EnableProfileFace", AxHost.ActiveXInvokeKind.PropertySet).EnableProfileFace = value; }
        }
        public virtual bool EnableTiltedFrontalFace
        {
            get { return this.Ocx("EnableTiltedFrontalFace", AxHost.ActiveXInvokeKind.PropertyGet).EnableTiltedFrontalFace; }
            set { this.Ocx("EnableTiltedFrontalFace", AxHost.ActiveXInvokeKind.PropertySet).EnableTiltedFrontalFace = value; }
        }
        public virtual bool EnableTiltedProfileFace
        {
            get { return this.Ocx("EnableTiltedProfileFace", AxHost.ActiveXInvokeKind.PropertyGet).EnableTiltedProfileFace; }
            set { this.Ocx("EnableTiltedProfileFace", AxHost.ActiveXInvokeKind.PropertySet).EnableTiltedProfileFace = value; }
        }
        public virtual int CountFaces(string imageFile)
        {
            return this.Ocx("CountFaces", AxHost.ActiveXInvokeKind.MethodInvoke).CountFaces(imageFile);
        }
        public virtual int CountFacesFromVideo(string strVideoFile, double dTime)
        {
            return this.Ocx("CountFacesFromVideo", AxHost.ActiveXInvokeKind.MethodInvoke).CountFacesFromVideo(strVideoFile, dTime);
        }
        public virtual double GetVideoDuration(string strVideoFile)
        {
            return this.Ocx("GetVideoDuration", AxHost.ActiveXInvokeKind.MethodInvoke).GetVideoDuration(strVideoFile);
        }
        public virtual void SetFrontalFaceCascade(string cascadeFile)
        {
            this.Ocx("SetFrontalFaceCascade", AxHost.ActiveXInvokeKind.MethodInvoke).SetFrontalFaceCascade(cascadeFile);
        }
        public virtual void SetProfileFaceCascade(string cascadeFile)
        {
            this.Ocx("SetProfileFaceCascade", AxHost.ActiveXInvokeKind.MethodInvoke).SetProfileFaceCascade(cascadeFile);
        }
        public virtual void SetSaveResults(string imageFile)
        {
            this.Ocx("SetSaveResults", AxHost.ActiveXInvokeKind.MethodInvoke).SetSaveResults(imageFile);
        }
        public virtual void SetMinNeighbors(int neighbors)
        {
            this.Ocx("SetMinNeighbors", AxHost.ActiveXInvokeKind.MethodInvoke).SetMinNeighbors(neighbors);
        }
        public virtual void SetScaleFactor(double scale)
        {
            this.Ocx("SetScaleFactor", AxHost.ActiveXInvokeKind.MethodInvoke).SetScaleFactor(scale);
        }
        public virtual void SetMinSize(int cx, int cy)
        {
            this.Ocx("SetMinSize", AxHost.ActiveXInvokeKind.MethodInvoke).SetMinSize(cx, cy);
        }
        public virtual void SetMaxSize(int cx, int cy)
        {
            this.Ocx("SetMaxSize", AxHost.ActiveXInvokeKind.MethodInvoke).SetMaxSize(cx, cy);
        }
        public virtual void ClearBlackList()
        {
            this.Ocx("ClearBlackList", AxHost.ActiveXInvokeKind.MethodInvoke).ClearBlackList();
        }
        /// <summary>
        /// Coordinates are passed to the control as short, so callers holding int values must
        /// narrow them before the call.
        /// </summary>
        public virtual void Add2BlackList(short iX, short iY, short iWidth, short iHeight)
        {
            this.Ocx("Add2BlackList", AxHost.ActiveXInvokeKind.MethodInvoke).Add2BlackList(iX, iY, iWidth, iHeight);
        }
        /// <summary>
        /// Results come back as a count plus one call per field, and each is a separate COM call:
        /// reading 3 rectangles takes 1 + 4 × 3 = 13 calls.
        /// </summary>
        public virtual short DetectedRectGetCount()
        {
            return this.Ocx("DetectedRectGetCount", AxHost.ActiveXInvokeKind.MethodInvoke).DetectedRectGetCount();
        }
        public virtual short DetectedRectGetX(short iIndex)
        {
            return this.Ocx("DetectedRectGetX", AxHost.ActiveXInvokeKind.MethodInvoke).DetectedRectGetX(iIndex);
        }
        public virtual short DetectedRectGetY(short iIndex)
        {
            return this.Ocx("DetectedRectGetY", AxHost.ActiveXInvokeKind.MethodInvoke).DetectedRectGetY(iIndex);
        }
        public virtual short DetectedRectGetWidth(short iIndex)
        {
            return this.Ocx("DetectedRectGetWidth", AxHost.ActiveXInvokeKind.MethodInvoke).DetectedRectGetWidth(iIndex);
        }
        public virtual short DetectedRectGetHeight(short iIndex)
        {
            return this.Ocx("DetectedRectGetHeight", AxHost.ActiveXInvokeKind.MethodInvoke).DetectedRectGetHeight(iIndex);
        }
        /// <summary>
        /// Every forwarding member goes through here; name and kind serve only to describe the
        /// failed access in the exception thrown while no COM object is attached.
        /// </summary>
        private _DFaceDetectionControl Ocx(string name, AxHost.ActiveXInvokeKind kind)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException(name, kind);
            }
            return this.ocx;
        }
        /// <summary>
        /// Off Windows there is no COM and AxHost cannot create a window: the control is created
        /// once by its ProgId and has no window of its own.
        /// </summary>
        protected override void CreateHandle()
        {
            // Win32NT is the platform id of every NT-based Windows, so only non-Windows runs take
            // the ProgId branch below.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                base.CreateHandle();
            }
            else if (this.ocx == null)
            {
                // The null check keeps one object, and the settings already made on it, when the
                // handle is created again. An unregistered ProgId throws here and is not
                // swallowed.
                this.ocx = (_DFaceDetectionControl)Interaction.CreateObject("FaceDetectionControl.FaceDetectionControlCtrl.1");
            }
        }
        /// <summary>
        /// Any failure is swallowed, leaving cookie unset and the control working without events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxFaceDetectionControlEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DFaceDetectionControlEvents));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Failures are swallowed here, including the one from the null cookie left when CreateSink
        /// failed.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// GetOcx returns the created COM object. If the cast fails, the exception is swallowed,
        /// ocx stays null, and every member then throws from Ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (_DFaceDetectionControl)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
