/*
 * Implements the face detection control's COM event interface and keeps the AxFaceDetectionControl
 * passed to its constructor.
 */
using System.Runtime.InteropServices;
using FaceDetectionControlLib;

namespace AxFaceDetectionControlLib
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, with no
    /// automatically generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxFaceDetectionControlEventMulticaster : _DFaceDetectionControlEvents
    {
        private AxFaceDetectionControl parent;
        public AxFaceDetectionControlEventMulticaster(AxFaceDetectionControl parent)
        {
            this.parent = parent;
        }
    }
}
