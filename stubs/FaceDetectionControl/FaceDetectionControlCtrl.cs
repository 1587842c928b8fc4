// Stands in for the FaceDetectionControl ActiveX control, a native COM component that is not in this
// project: the same members, created by the same ProgId, with the detection handed to OpenCV through
// FaceDetectionShim.cpp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using FaceDetectionControlLib;

namespace FaceDetectionControl
{
    [ProgId("FaceDetectionControl.FaceDetectionControlCtrl.1")]
    public class FaceDetectionControlCtrl : _DFaceDetectionControl
    {
        [DllImport("FaceDetectionShim")]
        private static extern int fdc_detect(string file, double seconds, string frontalCascade, string profileCascade,
            int options, double scale, int neighbors, int minWidth, int minHeight, int maxWidth, int maxHeight,
            short[] blackList, int blackCount, string saveFile, short[] rects, int maxRects);
        [DllImport("FaceDetectionShim")]
        private static extern double fdc_video_duration(string file);

        private string frontalCascade;
        private string profileCascade;
        private string saveFile;
        private double scale;
        private int neighbors;
        private int minWidth, minHeight, maxWidth, maxHeight;
        private readonly List<short> blackList = new List<short>();
        private short[] rects = new short[0];

        public FaceDetectionControlCtrl()
        {
            this.SetDefaults();
        }
        public bool EnableEqualizeHistogram { get; set; }
        public bool EnableFrontalFace { get; set; }
        public bool EnableProfileFace { get; set; }
        public bool EnableTiltedFrontalFace { get; set; }
        public bool EnableTiltedProfileFace { get; set; }
        public void AboutBox()
        {
        }
        public void SetDefaults()
        {
            this.SetFrontalFaceCascade("haarcascade_frontalface_alt.xml");
            this.SetProfileFaceCascade("haarcascade_profileface.xml");
            this.scale = 1.1;
            this.neighbors = 3;
            this.EnableFrontalFace = true;
        }
        public int CountFaces(string imageFile)
        {
            return this.Detect(imageFile, -1);
        }
        public int CountFacesFromVideo(string strVideoFile, double dTime)
        {
            return this.Detect(strVideoFile, dTime);
        }
        public double GetVideoDuration(string strVideoFile)
        {
            return fdc_video_duration(Local(strVideoFile));
        }
        public void SetScaleFactor(double scale)
        {
            this.scale = scale;
        }
        public void SetMinNeighbors(int neighbors)
        {
            this.neighbors = neighbors;
        }
        public void SetMinSize(int cx, int cy)
        {
            this.minWidth = cx;
            this.minHeight = cy;
        }
        public void SetMaxSize(int cx, int cy)
        {
            this.maxWidth = cx;
            this.maxHeight = cy;
        }
        public void SetSaveResults(string imageFile)
        {
            this.saveFile = Local(imageFile);
        }
        /// <summary>
        /// A relative cascade name is found beside the stand-in.
        /// </summary>
        public void SetFrontalFaceCascade(string cascadeFile)
        {
            this.frontalCascade = Path.Combine(Path.GetDirectoryName(typeof(FaceDetectionControlCtrl).Assembly.Location), Local(cascadeFile));
        }
        public void SetProfileFaceCascade(string cascadeFile)
        {
            this.profileCascade = Path.Combine(Path.GetDirectoryName(typeof(FaceDetectionControlCtrl).Assembly.Location), Local(cascadeFile));
        }
        public void Add2BlackList(short iX, short iY, short iWidth, short iHeight)
        {
            this.blackList.AddRange(new short[] { iX, iY, iWidth, iHeight });
        }
        public void ClearBlackList()
        {
            this.blackList.Clear();
        }
        public short DetectedRectGetCount()
        {
            return (short)(this.rects.Length / 4);
        }
        public short DetectedRectGetX(short iIndex)
        {
            return this.rects[4 * iIndex];
        }
        public short DetectedRectGetY(short iIndex)
        {
            return this.rects[4 * iIndex + 1];
        }
        public short DetectedRectGetWidth(short iIndex)
        {
            return this.rects[4 * iIndex + 2];
        }
        public short DetectedRectGetHeight(short iIndex)
        {
            return this.rects[4 * iIndex + 3];
        }
        private int Detect(string file, double seconds)
        {
            int options = (this.EnableEqualizeHistogram ? 1 : 0) | (this.EnableFrontalFace ? 2 : 0) | (this.EnableProfileFace ? 4 : 0)
                | (this.EnableTiltedFrontalFace ? 8 : 0) | (this.EnableTiltedProfileFace ? 16 : 0);
            short[] found = new short[4 * short.MaxValue];
            int count = fdc_detect(Local(file), seconds, this.frontalCascade, this.profileCascade, options, this.scale, this.neighbors,
                this.minWidth, this.minHeight, this.maxWidth, this.maxHeight, this.blackList.ToArray(), this.blackList.Count / 4,
                this.saveFile, found, short.MaxValue);
            this.rects = new short[4 * count];
            Array.Copy(found, this.rects, this.rects.Length);
            return count;
        }
        /// <summary>
        /// The program builds its paths with backslashes, which the native library takes as they are.
        /// </summary>
        private static string Local(string path)
        {
            return path == null ? null : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
