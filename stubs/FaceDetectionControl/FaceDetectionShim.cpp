// Stands in for the FaceDetectionControl ActiveX control, a native COM component that is not in this
// project: the detection behind FaceDetectionControlCtrl.cs, handed to OpenCV. No C++ exception
// leaves an extern "C" function, since Mono cannot catch one.
#include <algorithm>
#include <vector>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/imgproc.hpp>
#include <opencv2/objdetect.hpp>
#include <opencv2/videoio.hpp>

using namespace cv;

enum { EqualizeHistogram = 1, FrontalFace = 2, ProfileFace = 4, TiltedFrontalFace = 8, TiltedProfileFace = 16 };

// Runs the cascade on the grey picture turned by angle degrees (counter-clockwise) or mirrored, and
// maps what it finds back onto the grey picture.
static void Detect(CascadeClassifier& cascade, const Mat& grey, double angle, bool mirror, double scale,
                   int neighbors, Size minSize, Size maxSize, std::vector<Rect>& found)
{
    Mat picture = grey, back;
    if (mirror)
    {
        flip(grey, picture, 1);
    }
    else if (angle != 0)
    {
        Point2f centre(grey.cols / 2.0f, grey.rows / 2.0f);
        Rect2f bounds = RotatedRect(centre, grey.size(), (float)angle).boundingRect2f();
        Mat turn = getRotationMatrix2D(centre, angle, 1);
        turn.at<double>(0, 2) += bounds.width / 2 - centre.x;
        turn.at<double>(1, 2) += bounds.height / 2 - centre.y;
        warpAffine(grey, picture, turn, bounds.size());
        invertAffineTransform(turn, back);
    }
    std::vector<Rect> rects;
    cascade.detectMultiScale(picture, rects, scale, neighbors, 0, minSize, maxSize);
    for (Rect r : rects)
    {
        if (mirror)
        {
            r.x = grey.cols - r.x - r.width;
        }
        else if (!back.empty())
        {
            std::vector<Point2f> centre(1, Point2f(r.x + r.width / 2.0f, r.y + r.height / 2.0f));
            transform(centre, centre, back);
            r.x = cvRound(centre[0].x - r.width / 2.0f);
            r.y = cvRound(centre[0].y - r.height / 2.0f);
            r &= Rect(0, 0, grey.cols, grey.rows);
        }
        found.push_back(r);
    }
}

// Detects the faces in the picture, or in the video's frame at that time when seconds is not
// negative. Writes the kept rectangles, four shorts each, and returns their count: a face found by
// more than one pass counts once, and one that equals a black-listed rectangle is left out. With a
// save file, writes the picture with the kept rectangles drawn on it. Anything that can't be read
// gives 0.
extern "C" int fdc_detect(const char* file, double seconds, const char* frontalCascade, const char* profileCascade,
                          int options, double scale, int neighbors, int minWidth, int minHeight, int maxWidth,
                          int maxHeight, const short* blackList, int blackCount, const char* saveFile, short* rects,
                          int maxRects)
{
    try
    {
        Mat picture, grey;
        if (seconds < 0)
        {
            picture = imread(file);
        }
        else
        {
            VideoCapture video(file);
            video.set(CAP_PROP_POS_MSEC, seconds * 1000);
            video.read(picture);
        }
        if (picture.empty())
        {
            return 0;
        }
        cvtColor(picture, grey, COLOR_BGR2GRAY);
        if (options & EqualizeHistogram)
        {
            equalizeHist(grey, grey);
        }
        Size minSize(minWidth, minHeight), maxSize(maxWidth, maxHeight);
        std::vector<Rect> found;
        CascadeClassifier cascade;
        if (options & FrontalFace)
        {
            if (!cascade.load(frontalCascade))
            {
                return 0;
            }
            Detect(cascade, grey, 0, false, scale, neighbors, minSize, maxSize, found);
            if (options & TiltedFrontalFace)
            {
                Detect(cascade, grey, -30, false, scale, neighbors, minSize, maxSize, found);
                Detect(cascade, grey, 30, false, scale, neighbors, minSize, maxSize, found);
            }
        }
        if (options & ProfileFace)
        {
            if (!cascade.load(profileCascade))
            {
                return 0;
            }
            Detect(cascade, grey, 0, false, scale, neighbors, minSize, maxSize, found);
            if (options & TiltedProfileFace)
            {
                Detect(cascade, grey, 0, true, scale, neighbors, minSize, maxSize, found);
            }
        }
        std::vector<Rect> faces, kept;
        for (const Rect& r : found)
        {
            bool counted = false;
            for (const Rect& face : faces)
            {
                counted = counted || (r & face).area() * 2 > std::min(r.area(), face.area());
            }
            if (!counted)
            {
                faces.push_back(r);
            }
        }
        for (const Rect& r : faces)
        {
            bool black = false;
            for (int i = 0; i < blackCount; i++)
            {
                const short* b = blackList + 4 * i;
                black = black || r == Rect(b[0], b[1], b[2], b[3]);
            }
            if (!black && (int)kept.size() < maxRects)
            {
                kept.push_back(r);
                rectangle(picture, r, Scalar(0, 0, 255), 2);
            }
        }
        if (saveFile && *saveFile)
        {
            imwrite(saveFile, picture);
        }
        for (size_t i = 0; i < kept.size(); i++)
        {
            short* r = rects + 4 * i;
            r[0] = (short)kept[i].x;
            r[1] = (short)kept[i].y;
            r[2] = (short)kept[i].width;
            r[3] = (short)kept[i].height;
        }
        return (int)kept.size();
    }
    catch (...)
    {
        return 0;
    }
}

// The video's length in seconds, or 0 when it can't be read.
extern "C" double fdc_video_duration(const char* file)
{
    try
    {
        VideoCapture video(file);
        double fps = video.get(CAP_PROP_FPS);
        return fps > 0 ? video.get(CAP_PROP_FRAME_COUNT) / fps : 0;
    }
    catch (...)
    {
        return 0;
    }
}
