/*
 * Drives Form1 as a user would and checks what it shows. xUnit creates a new instance for every
 * test, so each test gets its own shown form, with the demo-image folder redirected, and its own
 * temporary output path. Dispose closes the form and deletes that file afterwards. Controls are
 * found by their designer names through Get, buttons are pressed with Click, and buttons that open
 * a modal dialog go through ClickAnswering, which answers the dialog from a timer. Images and the
 * video come from the data folder beside this file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFaceDetectionControlLib;
using WindowsApplication1;
using Xunit;

namespace FaceDetectionDemo.Tests
{
    /// <summary>
    /// The window's jobs as a person does them: Form1 shown with its wrapper and the control's stand-in,
    /// its buttons clicked and its dialogs answered, and what it shows read back.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The folder three levels above the test output folder is taken as the root. Data and the
        /// FacePhoto folder are both found from it, so a different output depth breaks every test.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        private static readonly string Data = Path.Combine(Root, "tests", "FaceDetectionDemo.Tests", "data");
        private readonly Form1 form = new Form1();
        /// <summary>
        /// A fresh Guid name per test keeps output files apart, and File.Delete in Dispose does
        /// nothing when detection never wrote the file.
        /// </summary>
        private readonly string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
        /// <summary>
        /// Holds the folder Load chose, read before the constructor overwrites it, so the start
        /// test can check it.
        /// </summary>
        private readonly string demoFolderOfLoad;

        public Form1Tests()
        {
            this.form.Show();
            // Lets the window messages queued by Show be handled before any test looks at the
            // form.
            Application.DoEvents();
            // Under the test host Application.StartupPath holds no "Examples": point Form1 at the
            // demo images as its Load does when run from Examples/.
            FieldInfo strApp = typeof(Form1).GetField("strApp", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetField returns null if the field is renamed, and this line then throws in every
            // test.
            this.demoFolderOfLoad = (string)strApp.GetValue(this.form);
            strApp.SetValue(this.form, Path.Combine(Root, "FacePhoto"));
        }

        public void Dispose()
        {
            // Disposing the form also disposes its child controls, the hosted face detection
            // control among them.
            this.form.Dispose();
            File.Delete(this.output);
        }

        [Fact]
        public void StartOpensTheWindowThroughTheWrapperAndRunsLoad()
        {
            Assert.True(this.form.Visible);
            Assert.Equal("Face Detection Demo", this.form.Text);
            // Load fills the neighbours box with five choices and selects 4, and no rectangle
            // exists before the first detection.
            Assert.Equal(5, this.Get<ComboBox>("cbominneighbors").Items.Count);
            Assert.Equal("4", this.Get<ComboBox>("cbominneighbors").Text);
            Assert.Equal(0, this.Get<AxFaceDetectionControl>("AxFaceDetectionControl1").DetectedRectGetCount());
            // Run from a folder without "Examples", as here, the demo images are looked for in the program's folder.
            Assert.Equal(Application.StartupPath, this.demoFolderOfLoad);
        }

        [Fact]
        public void DemoImageGivesItsFacesAndRectangles()
        {
            // The first demo image holds three faces. The label shows that count, the list has one
            // row per rectangle, and the blacklist button is enabled after the detection.
            this.DetectImage("RadioButton1");
            Assert.Equal("3", this.Get<Label>("lbltotalface").Text);
            Assert.Equal(3, this.Get<ListBox>("ListBox1").Items.Count);
            Assert.True(this.Get<Button>("btnblacklist").Enabled);
        }

        [Fact]
        public void CustomImageIsChosenAndDetected()
        {
            this.Click("radioInputImage");
            this.Click("RadioButton3");
            // The file dialog is answered with face.png, and the chosen path must appear in the
            // source box.
            this.ClickAnswering("BtnSourceImage", Path.Combine(Data, "face.png"));
            Assert.Equal(Path.Combine(Data, "face.png"), this.Get<TextBox>("txtsourceimage").Text);
            this.Get<TextBox>("txtoutputimage").Text = this.output;
            this.Click("Button2");
            Assert.Equal("1", this.Get<Label>("lbltotalface").Text);
            Assert.Single(this.Get<ListBox>("ListBox1").Items);
        }

        [Fact]
        public void VideoShowsItsDurationAndTheFacesAtTheSnapshotTime()
        {
            // Button4 opens the video file dialog; once a file is chosen, its duration is shown as
            // 2.
            this.ClickAnswering("Button4", Path.Combine(Data, "face.avi"));
            Assert.Equal("2", this.Get<TextBox>("textBoxDur").Text);
            this.Get<TextBox>("txtoutputimage").Text = this.output;
            // The test video has no face at 0.5 and one at 1.5, so the two runs must give
            // different counts.
            this.Get<TextBox>("textBoxSnapshotTime").Text = "0.5";
            this.Click("Button2");
            Assert.Equal("0", this.Get<Label>("lbltotalface").Text);
            this.Get<TextBox>("textBoxSnapshotTime").Text = "1.5";
            this.Click("Button2");
            Assert.Equal("1", this.Get<Label>("lbltotalface").Text);
            Assert.Single(this.Get<ListBox>("ListBox1").Items);
            // A snapshot time that is not a number stops the blacklist button with a message and
            // leaves the last result shown.
            this.Get<TextBox>("textBoxSnapshotTime").Text = "one";
            Assert.Equal("Please input a valid snapshot time first", this.ClickAnswering("btnblacklist"));
            Assert.Equal("1", this.Get<Label>("lbltotalface").Text);
        }

        [Fact]
        public void MarkedPictureIsWrittenAndShown()
        {
            this.Click("radioInputImage");
            // Button3 opens the save dialog, and the file typed there becomes the output path.
            this.ClickAnswering("Button3", this.output);
            Assert.Equal(this.output, this.Get<TextBox>("txtoutputimage").Text);
            this.Click("Button2");
            Bitmap shown = (Bitmap)this.Get<PictureBox>("PictureBox1").Image;
            Assert.Equal(new Size(330, 110), shown.Size);
            var rect = this.Get<AxFaceDetectionControl>("AxFaceDetectionControl1");
            // The shown picture's pixel at the first rectangle's top-left corner must be pure red.
            // That shows the marked file is what is displayed and that the rectangles are drawn at
            // the reported coordinates. ToArgb compares only the colour value, because Color
            // equality also compares how a Color was made.
            Color corner = shown.GetPixel(rect.DetectedRectGetX(0), rect.DetectedRectGetY(0));
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), corner.ToArgb());
        }

        [Fact]
        public void BlackListTakesOutTheFirstTwoRectanglesAndDetectsAgain()
        {
            this.DetectImage("RadioButton1");
            // The rows are copied before blacklisting, because the list is refilled by the next
            // detection.
            List<object> before = new List<object>(this.Get<ListBox>("ListBox1").Items.Cast<object>());
            this.Get<TextBox>("txtminsizewidth").Text = "wide";
            // A non-numeric size stops the blacklist run with a message, so the count checked
            // later comes from the run with 0.
            Assert.Equal("Please input numbers for scale factor, minimum neighbors and object sizes first", this.ClickAnswering("btnblacklist"));
            this.Get<TextBox>("txtminsizewidth").Text = "0";
            // Of the three rectangles, blacklisting leaves only the one that was third before, and
            // the button is then disabled.
            this.Click("btnblacklist");
            Assert.Equal("1", this.Get<Label>("lbltotalface").Text);
            Assert.Equal(new[] { before[2] }, this.Get<ListBox>("ListBox1").Items.Cast<object>());
            Assert.False(this.Get<Button>("btnblacklist").Enabled);
        }

        [Fact]
        public void TiltedFrontalFaceIsFoundOnlyWhenAsked()
        {
            this.Click("radioInputImage");
            this.Click("RadioButton3");
            this.Get<TextBox>("txtsourceimage").Text = Path.Combine(Data, "tilted.png");
            this.Get<TextBox>("txtoutputimage").Text = this.output;
            // The same picture is detected with the tilted frontal option off and then on; only
            // the second run may find the face.
            this.Get<CheckBox>("chktiltedfrontalface").Checked = false;
            this.Click("Button2");
            Assert.Equal("0", this.Get<Label>("lbltotalface").Text);
            this.Get<CheckBox>("chktiltedfrontalface").Checked = true;
            this.Click("Button2");
            Assert.Equal("1", this.Get<Label>("lbltotalface").Text);
            // Mapped back onto the picture: the face's centre is that of the 110x110 picture.
            var control = this.Get<AxFaceDetectionControl>("AxFaceDetectionControl1");
            // The range 45 to 65 allows 10 pixels either way around the centre, 55.
            Assert.InRange(control.DetectedRectGetX(0) + control.DetectedRectGetWidth(0) / 2, 45, 65);
            Assert.InRange(control.DetectedRectGetY(0) + control.DetectedRectGetHeight(0) / 2, 45, 65);
        }

        [Fact]
        public void WrongCascadeGivesNoFacesAndTheProgramGoesOn()
        {
            // A cascade name with no file gives zero faces and an empty list, and restoring the
            // name must bring back all three faces.
            this.Get<TextBox>("txtfrontalcascade").Text = "missing.xml";
            this.DetectImage("RadioButton1");
            Assert.Equal("0", this.Get<Label>("lbltotalface").Text);
            Assert.Empty(this.Get<ListBox>("ListBox1").Items);
            this.Get<TextBox>("txtfrontalcascade").Text = "haarcascade_frontalface_alt.xml";
            this.Click("Button2");
            Assert.Equal("3", this.Get<Label>("lbltotalface").Text);
        }

        [Fact]
        public void DetectAsksForWhatIsMissingFirst()
        {
            // With no clicks the form is in video mode, so the video is asked for first. The later
            // checks come in this order: snapshot time, source image for a custom image, output
            // path, then the numeric fields.
            Assert.Equal("Please input video first", this.ClickAnswering("Button2"));
            this.Get<TextBox>("textBoxVideo").Text = Path.Combine(Data, "face.avi");
            this.Get<TextBox>("textBoxSnapshotTime").Text = "";
            Assert.Equal("Please input a valid snapshot time first", this.ClickAnswering("Button2"));
            this.Click("radioInputImage");
            this.Click("RadioButton3");
            Assert.Equal("Please input source image first", this.ClickAnswering("Button2"));
            this.Click("RadioButton1");
            Assert.Equal("Please select the path of output detected image first", this.ClickAnswering("Button2"));
            this.Get<TextBox>("txtoutputimage").Text = this.output;
            this.Get<TextBox>("txtscalefactor").Text = "";
            Assert.Equal("Please input numbers for scale factor, minimum neighbors and object sizes first", this.ClickAnswering("Button2"));
            // None of the refused runs changed the face count.
            Assert.Equal("0", this.Get<Label>("lbltotalface").Text);
        }

        [Fact]
        public void DemoImageButtonsSetTheMaximumSize()
        {
            // The second demo image sets the maximum size to 50 by 50, and the first sets it back
            // to 0.
            this.Click("RadioButton2");
            Assert.Equal("50", this.Get<TextBox>("txtmaxsizewidth").Text);
            Assert.Equal("50", this.Get<TextBox>("txtmaxsizeheight").Text);
            this.Click("RadioButton1");
            Assert.Equal("0", this.Get<TextBox>("txtmaxsizewidth").Text);
            Assert.Equal("0", this.Get<TextBox>("txtmaxsizeheight").Text);
        }

        /// <summary>
        /// Runs a detection on a demo image: image mode, the given demo button, an output path,
        /// then the detect button.
        /// </summary>
        private void DetectImage(string demo)
        {
            this.Click("radioInputImage");
            this.Click(demo);
            this.Get<TextBox>("txtoutputimage").Text = this.output;
            this.Click("Button2");
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested containers too. Indexing with [0] throws when no control has the
            // name, and the cast throws when the control has another type.
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private void Click(string name)
        {
            // Only radio buttons and buttons are expected; any other control makes the Button cast
            // throw.
            Control control = this.Get<Control>(name);
            if (control is RadioButton)
            {
                ((RadioButton)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        /// <summary>
        /// Clicks the button and answers the modal dialog it opens from within its message loop: a file
        /// dialog with the file typed in and accepted, a message box with OK. Returns the message.
        /// </summary>
        private string ClickAnswering(string button, string file = null)
        {
            // Stays null when the dialog answered was a file dialog.
            string message = null;
            // A Windows Forms timer ticks from whichever message loop is running, so it keeps
            // ticking inside the modal dialog's loop while the Click below is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // OpenForms is copied because closing a dialog changes it during the loop.
                foreach (Form dialog in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (dialog.Modal)
                    {
                        // The timer is stopped first so that a later tick does not answer the same
                        // dialog twice.
                        timer.Stop();
                        // A modal form with a private msgbox_text field is treated as a message
                        // box and its text is returned; any other modal form is taken to be a file
                        // dialog.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            message = (string)text.GetValue(dialog);
                            dialog.Close();
                        }
                        else
                        {
                            // The dialog's focused control is taken to be the file name box, and
                            // its accept button then confirms the file.
                            dialog.ActiveControl.Text = file;
                            ((IButtonControl)dialog.AcceptButton).PerformClick();
                        }
                    }
                }
            };
            timer.Start();
            // This returns only after the dialog closes; if the button opens none, the timer is
            // disposed here without answering anything.
            this.Click(button);
            timer.Dispose();
            return message;
        }
    }
}
