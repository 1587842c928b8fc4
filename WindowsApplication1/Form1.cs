/*
 * Windows Forms front end that reads face-detection settings from the form and pushes them into
 * the AxFaceDetectionControl ActiveX host. It then counts faces in a video snapshot, a bundled
 * demo image or a user-chosen image, and shows the count, the detected rectangles and, when one
 * was written, the annotated output image. The control fields are reached through properties whose
 * setters attach the Click handlers, so the assignments in InitializeComponent are what connect
 * the buttons to their handlers. Form1_Load fills strApp, the demo-image folder that
 * ControlCountFace reads. Detect Face must run before the blacklist button: it enables that
 * button, and BlackList reads the rectangles left by the previous detection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AxFaceDetectionControlLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
	[DesignerGenerated]
	public class Form1 : Form
	{
		/// <summary>
		/// Folder that holds demo1.png and demo2.png. It is set once in Form1_Load and read by
		/// ControlCountFace, so it is null until the form has loaded.
		/// </summary>
		private string strApp;

		private IContainer components;

		/// <summary>
		/// Face-detection ActiveX control. It keeps the settings, the blacklist and the rectangles
		/// of the last detection between calls, and every handler below relies on that stored
		/// state.
		/// </summary>
		private AxFaceDetectionControl _AxFaceDetectionControl1;

		private TextBox _txtsourceimage;

		private Label _Label2;

		private Label _lbltotalface;

		private Label _Label3;

		private TextBox _txtfrontalcascade;

		private CheckBox _chkequalize;

		private TextBox _txtprofilecascade;

		private Label _Label4;

		private Label _Label5;

		private TextBox _txtscalefactor;

		private Label _Label6;

		private ComboBox _cbominneighbors;

		private Label _Label7;

		private TextBox _txtminsizewidth;

		private Label _Label8;

		private Label _Label9;

		private TextBox _txtminsizeheight;

		private Label _Label10;

		private TextBox _txtmaxsizeheight;

		private Label _Label11;

		private TextBox _txtmaxsizewidth;

		private Label _Label12;

		private Button _Button2;

		private OpenFileDialog _OpenFileDialog1;

		private PictureBox _PictureBox1;

		private TextBox _txtoutputimage;

		private Button _Button3;

		private SaveFileDialog _SaveFileDialog1;

		private CheckBox _chkoutputdetectedimage;

		private Label _Label13;

		private ListBox _ListBox1;

		private Button _btnblacklist;

		private Label _Label14;

		private CheckBox _chktiltedprofileface;

		private CheckBox _chktiltedfrontalface;

		private CheckBox _chkprofileface;

		private CheckBox _chkfrontalface;

		private Label _label17;

		private TextBox _textBoxSnapshotTime;

		private Label _label16;

		private Label _label15;

		private TextBox _textBoxVideo;

		private GroupBox _groupBox2;

		private RadioButton _radioInputImage;

		private RadioButton _radioInputVideo;

		private TextBox _textBoxDur;

		private Button _Button4;

		private GroupBox _GroupBox3;

		private RadioButton _RadioButton3;

		private RadioButton _RadioButton2;

		private RadioButton _RadioButton1;

		private Label _Label18;

		private Button _BtnSourceImage;

		/// <summary>
		/// Plain accessor. The Synchronized setter locks on the form instance, and unlike the
		/// button properties below it attaches no event handler.
		/// </summary>
		internal virtual AxFaceDetectionControl AxFaceDetectionControl1
		{
			get
			{
				return this._AxFaceDetectionControl1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._AxFaceDetectionControl1 = value;
			}
		}

		internal virtual TextBox txtsourceimage
		{
			get
			{
				return this._txtsourceimage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtsourceimage = value;
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal virtual Label lbltotalface
		{
			get
			{
				return this._lbltotalface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lbltotalface = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		internal virtual TextBox txtfrontalcascade
		{
			get
			{
				return this._txtfrontalcascade;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtfrontalcascade = value;
			}
		}

		internal virtual CheckBox chkequalize
		{
			get
			{
				return this._chkequalize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._chkequalize = value;
			}
		}

		internal virtual TextBox txtprofilecascade
		{
			get
			{
				return this._txtprofilecascade;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtprofilecascade = value;
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return this._Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}

		internal virtual Label Label5
		{
			get
			{
				return this._Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label5 = value;
			}
		}

		internal virtual TextBox txtscalefactor
		{
			get
			{
				return this._txtscalefactor;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtscalefactor = value;
			}
		}

		internal virtual Label Label6
		{
			get
			{
				return this._Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label6 = value;
			}
		}

		internal virtual ComboBox cbominneighbors
		{
			get
			{
				return this._cbominneighbors;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cbominneighbors = value;
			}
		}

		internal virtual Label Label7
		{
			get
			{
				return this._Label7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label7 = value;
			}
		}

		internal virtual TextBox txtminsizewidth
		{
			get
			{
				return this._txtminsizewidth;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtminsizewidth = value;
			}
		}

		internal virtual Label Label8
		{
			get
			{
				return this._Label8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label8 = value;
			}
		}

		internal virtual Label Label9
		{
			get
			{
				return this._Label9;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label9 = value;
			}
		}

		internal virtual TextBox txtminsizeheight
		{
			get
			{
				return this._txtminsizeheight;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtminsizeheight = value;
			}
		}

		internal virtual Label Label10
		{
			get
			{
				return this._Label10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label10 = value;
			}
		}

		internal virtual TextBox txtmaxsizeheight
		{
			get
			{
				return this._txtmaxsizeheight;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtmaxsizeheight = value;
			}
		}

		internal virtual Label Label11
		{
			get
			{
				return this._Label11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label11 = value;
			}
		}

		internal virtual TextBox txtmaxsizewidth
		{
			get
			{
				return this._txtmaxsizewidth;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtmaxsizewidth = value;
			}
		}

		internal virtual Label Label12
		{
			get
			{
				return this._Label12;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label12 = value;
			}
		}

		internal virtual Button Button2
		{
			get
			{
				return this._Button2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A delegate built from the same target and method compares equal to the one added
				// earlier, so it can be removed from the old button and added to the new one.
				// Reassigning the property therefore always leaves exactly one Click subscription.
				EventHandler eventHandler = new EventHandler(this.Button2_Click);
				if (this._Button2 != null)
				{
					this._Button2.Click -= eventHandler;
				}
				this._Button2 = value;
				if (this._Button2 != null)
				{
					this._Button2.Click += eventHandler;
				}
			}
		}

		internal virtual OpenFileDialog OpenFileDialog1
		{
			get
			{
				return this._OpenFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OpenFileDialog1 = value;
			}
		}

		internal virtual PictureBox PictureBox1
		{
			get
			{
				return this._PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._PictureBox1 = value;
			}
		}

		internal virtual TextBox txtoutputimage
		{
			get
			{
				return this._txtoutputimage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtoutputimage = value;
			}
		}

		internal virtual Button Button3
		{
			get
			{
				return this._Button3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.Button3_Click);
				if (this._Button3 != null)
				{
					this._Button3.Click -= eventHandler;
				}
				this._Button3 = value;
				if (this._Button3 != null)
				{
					this._Button3.Click += eventHandler;
				}
			}
		}

		internal virtual SaveFileDialog SaveFileDialog1
		{
			get
			{
				return this._SaveFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SaveFileDialog1 = value;
			}
		}

		internal virtual CheckBox chkoutputdetectedimage
		{
			get
			{
				return this._chkoutputdetectedimage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.chkoutputdetectedimage_Click);
				if (this._chkoutputdetectedimage != null)
				{
					this._chkoutputdetectedimage.Click -= eventHandler;
				}
				this._chkoutputdetectedimage = value;
				if (this._chkoutputdetectedimage != null)
				{
					this._chkoutputdetectedimage.Click += eventHandler;
				}
			}
		}

		internal virtual Label Label13
		{
			get
			{
				return this._Label13;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label13 = value;
			}
		}

		internal virtual ListBox ListBox1
		{
			get
			{
				return this._ListBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ListBox1 = value;
			}
		}

		internal virtual Button btnblacklist
		{
			get
			{
				return this._btnblacklist;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.btnblacklist_Click);
				if (this._btnblacklist != null)
				{
					this._btnblacklist.Click -= eventHandler;
				}
				this._btnblacklist = value;
				if (this._btnblacklist != null)
				{
					this._btnblacklist.Click += eventHandler;
				}
			}
		}

		internal virtual Label Label14
		{
			get
			{
				return this._Label14;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label14 = value;
			}
		}

		private CheckBox chktiltedprofileface
		{
			get
			{
				return this._chktiltedprofileface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._chktiltedprofileface = value;
			}
		}

		private CheckBox chktiltedfrontalface
		{
			get
			{
				return this._chktiltedfrontalface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._chktiltedfrontalface = value;
			}
		}

		private CheckBox chkprofileface
		{
			get
			{
				return this._chkprofileface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._chkprofileface = value;
			}
		}

		private CheckBox chkfrontalface
		{
			get
			{
				return this._chkfrontalface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._chkfrontalface = value;
			}
		}

		private Label label17
		{
			get
			{
				return this._label17;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._label17 = value;
			}
		}

		private TextBox textBoxSnapshotTime
		{
			get
			{
				return this._textBoxSnapshotTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._textBoxSnapshotTime = value;
			}
		}

		private Label label16
		{
			get
			{
				return this._label16;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._label16 = value;
			}
		}

		private Label label15
		{
			get
			{
				return this._label15;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._label15 = value;
			}
		}

		private TextBox textBoxVideo
		{
			get
			{
				return this._textBoxVideo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._textBoxVideo = value;
			}
		}

		private GroupBox groupBox2
		{
			get
			{
				return this._groupBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._groupBox2 = value;
			}
		}

		private RadioButton radioInputImage
		{
			get
			{
				return this._radioInputImage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._radioInputImage = value;
			}
		}

		private RadioButton radioInputVideo
		{
			get
			{
				return this._radioInputVideo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._radioInputVideo = value;
			}
		}

		private TextBox textBoxDur
		{
			get
			{
				return this._textBoxDur;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._textBoxDur = value;
			}
		}

		private Button Button4
		{
			get
			{
				return this._Button4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.Button4_Click);
				if (this._Button4 != null)
				{
					this._Button4.Click -= eventHandler;
				}
				this._Button4 = value;
				if (this._Button4 != null)
				{
					this._Button4.Click += eventHandler;
				}
			}
		}

		internal virtual GroupBox GroupBox3
		{
			get
			{
				return this._GroupBox3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox3 = value;
			}
		}

		internal virtual RadioButton RadioButton3
		{
			get
			{
				return this._RadioButton3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Two handlers are wired here. Click sets the size defaults, and CheckedChanged
				// also fires when another radio button takes the selection, which is how
				// BtnSourceImage gets disabled again.
				EventHandler eventHandler = new EventHandler(this.RadioButton3_CheckedChanged);
				EventHandler eventHandler2 = new EventHandler(this.RadioButton3_Click);
				if (this._RadioButton3 != null)
				{
					this._RadioButton3.CheckedChanged -= eventHandler;
					this._RadioButton3.Click -= eventHandler2;
				}
				this._RadioButton3 = value;
				if (this._RadioButton3 != null)
				{
					this._RadioButton3.CheckedChanged += eventHandler;
					this._RadioButton3.Click += eventHandler2;
				}
			}
		}

		internal virtual RadioButton RadioButton2
		{
			get
			{
				return this._RadioButton2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.RadioButton2_Click);
				if (this._RadioButton2 != null)
				{
					this._RadioButton2.Click -= eventHandler;
				}
				this._RadioButton2 = value;
				if (this._RadioButton2 != null)
				{
					this._RadioButton2.Click += eventHandler;
				}
			}
		}

		internal virtual RadioButton RadioButton1
		{
			get
			{
				return this._RadioButton1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.RadioButton1_Click);
				if (this._RadioButton1 != null)
				{
					this._RadioButton1.Click -= eventHandler;
				}
				this._RadioButton1 = value;
				if (this._RadioButton1 != null)
				{
					this._RadioButton1.Click += eventHandler;
				}
			}
		}

		internal virtual Label Label18
		{
			get
			{
				return this._Label18;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label18 = value;
			}
		}

		internal virtual Button BtnSourceImage
		{
			get
			{
				return this._BtnSourceImage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = new EventHandler(this.BtnSourceImage_Click);
				if (this._BtnSourceImage != null)
				{
					this._BtnSourceImage.Click -= eventHandler;
				}
				this._BtnSourceImage = value;
				if (this._BtnSourceImage != null)
				{
					this._BtnSourceImage.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Load is attached before InitializeComponent, but Form1_Load only runs when the form is
		/// first shown, after every control exists.
		/// </summary>
		public Form1()
		{
			base.Load += new EventHandler(this.Form1_Load);
			this.InitializeComponent();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			this.OpenFileDialog1.Filter = "All Files (*.*)|*.*|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|TIF (*.tif)|*.tif";
			if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtsourceimage.Text = this.OpenFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Runs the actual detection and writes the count into lbltotalface. Video mode wins over
		/// the demo and custom radios. The image branch picks the path from whichever of
		/// RadioButton1–3 is checked, and if none is checked the label keeps its old value.
		/// </summary>
		private void ControlCountFace()
		{
			if (this.radioInputVideo.Checked)
			{
				// double.Parse throws on bad text. Both callers check the snapshot time with
				// TryParse first, so a new caller must do the same.
				this.lbltotalface.Text = this.AxFaceDetectionControl1.CountFacesFromVideo(this.textBoxVideo.Text, double.Parse(this.textBoxSnapshotTime.Text)).ToString();
			}
			else
			{
				if (this.RadioButton1.Checked)
				{
					// strApp has no trailing separator, hence the explicit backslash before the
					// file name.
					this.lbltotalface.Text = Conversions.ToString(this.AxFaceDetectionControl1.CountFaces(this.strApp + "\\demo1.png"));
				}
				if (this.RadioButton2.Checked)
				{
					this.lbltotalface.Text = Conversions.ToString(this.AxFaceDetectionControl1.CountFaces(this.strApp + "\\demo2.png"));
				}
				if (this.RadioButton3.Checked)
				{
					this.lbltotalface.Text = Conversions.ToString(this.AxFaceDetectionControl1.CountFaces(this.txtsourceimage.Text));
				}
			}
		}

		/// <summary>
		/// Rebuilds the blacklist from the rectangles of the previous detection, keeping only
		/// indices 0 and 1. For example, with 3 rectangles lastIndex is 2: indices 0 and 1 are
		/// added and 2 is read but skipped. With 0 rectangles lastIndex is -1, the loop never runs
		/// and the blacklist stays empty. It must run before ControlCountFace, because the next
		/// detection replaces these rectangles.
		/// </summary>
		private void BlackList()
		{
			this.AxFaceDetectionControl1.ClearBlackList();
			int lastIndex = this.AxFaceDetectionControl1.DetectedRectGetCount() - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				// checked casts make an index above 32767 throw OverflowException instead of
				// wrapping to a negative index.
				short x = this.AxFaceDetectionControl1.DetectedRectGetX(checked((short)i));
				short y = this.AxFaceDetectionControl1.DetectedRectGetY(checked((short)i));
				short width = this.AxFaceDetectionControl1.DetectedRectGetWidth(checked((short)i));
				short height = this.AxFaceDetectionControl1.DetectedRectGetHeight(checked((short)i));
				if (i == 0 || i == 1)
				{
					this.AxFaceDetectionControl1.Add2BlackList(x, y, width, height);
				}
			}
		}

		/// <summary>
		/// Validates the input, copies every setting into the control, clears any earlier
		/// blacklist, detects, then shows the output image and the rectangle list. Each check
		/// returns early with a message box, so the control is only reconfigured when all inputs
		/// pass.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			if (this.radioInputVideo.Checked)
			{
				if (this.textBoxVideo.Text.Length == 0)
				{
					MessageBox.Show("Please input video first");
					return;
				}
				// The parsed value is discarded here. This TryParse only guards the later
				// double.Parse in ControlCountFace.
				double snapshotTime;
				if (!double.TryParse(this.textBoxSnapshotTime.Text, out snapshotTime))
				{
					MessageBox.Show("Please input a valid snapshot time first");
					return;
				}
			}
			if (this.RadioButton3.Checked)
			{
				if (Operators.CompareString(this.txtsourceimage.Text, "", false) == 0)
				{
					MessageBox.Show("Please input source image first");
					return;
				}
			}
			if (this.chkoutputdetectedimage.Checked)
			{
				if (Operators.CompareString(this.txtoutputimage.Text, "", false) == 0)
				{
					MessageBox.Show("Please select the path of output detected image first");
					return;
				}
			}
			if (!Versioned.IsNumeric(this.cbominneighbors.Text) || !Versioned.IsNumeric(this.txtscalefactor.Text) || !Versioned.IsNumeric(this.txtminsizewidth.Text) || !Versioned.IsNumeric(this.txtminsizeheight.Text) || !Versioned.IsNumeric(this.txtmaxsizewidth.Text) || !Versioned.IsNumeric(this.txtmaxsizeheight.Text))
			{
				MessageBox.Show("Please input numbers for scale factor, minimum neighbors and object sizes first");
				return;
			}
			this.AxFaceDetectionControl1.SetFrontalFaceCascade(this.txtfrontalcascade.Text);
			this.AxFaceDetectionControl1.SetProfileFaceCascade(this.txtprofilecascade.Text);
			this.AxFaceDetectionControl1.EnableEqualizeHistogram = this.chkequalize.Checked;
			this.AxFaceDetectionControl1.EnableFrontalFace = this.chkfrontalface.Checked;
			this.AxFaceDetectionControl1.EnableProfileFace = this.chkprofileface.Checked;
			this.AxFaceDetectionControl1.EnableTiltedFrontalFace = this.chktiltedfrontalface.Checked;
			this.AxFaceDetectionControl1.EnableTiltedProfileFace = this.chktiltedprofileface.Checked;
			if (Operators.CompareString(this.txtoutputimage.Text, "", false) != 0)
			{
				this.AxFaceDetectionControl1.SetSaveResults(this.txtoutputimage.Text);
			}
			this.AxFaceDetectionControl1.SetMinNeighbors(Conversions.ToInteger(this.cbominneighbors.Text));
			this.AxFaceDetectionControl1.SetScaleFactor(Conversions.ToDouble(this.txtscalefactor.Text));
			this.AxFaceDetectionControl1.SetMinSize(Conversions.ToInteger(this.txtminsizewidth.Text), Conversions.ToInteger(this.txtminsizeheight.Text));
			this.AxFaceDetectionControl1.SetMaxSize(Conversions.ToInteger(this.txtmaxsizewidth.Text), Conversions.ToInteger(this.txtmaxsizeheight.Text));
			// Without this, rectangles blacklisted by an earlier blacklist run would still be
			// excluded from a fresh detection.
			this.AxFaceDetectionControl1.ClearBlackList();
			this.ControlCountFace();
			if (Operators.CompareString(this.txtoutputimage.Text, "", false) != 0)
			{
				if (File.Exists(this.txtoutputimage.Text))
				{
					// The new Bitmap copies the decoded image, so the stream can be closed at
					// once. This also leaves the file free to be overwritten by the next
					// detection.
					FileStream fileStream = new FileStream(this.txtoutputimage.Text, FileMode.Open, FileAccess.Read);
					this.PictureBox1.Image = new Bitmap(Image.FromStream(fileStream));
					fileStream.Close();
				}
			}
			this.ListBox1.Items.Clear();
			// Count minus one gives an inclusive upper bound, so an empty result (-1) skips the
			// loop and leaves the list empty.
			int lastIndex = this.AxFaceDetectionControl1.DetectedRectGetCount() - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				int x = this.AxFaceDetectionControl1.DetectedRectGetX(checked((short)i));
				int y = this.AxFaceDetectionControl1.DetectedRectGetY(checked((short)i));
				int width = this.AxFaceDetectionControl1.DetectedRectGetWidth(checked((short)i));
				int height = this.AxFaceDetectionControl1.DetectedRectGetHeight(checked((short)i));
				// Conversion.Str keeps a leading space for the sign of non-negative numbers, so
				// x=10, y=20, w=30, h=40 is shown as " 10  20  30  40".
				this.ListBox1.Items.Add(Conversion.Str(x) + " " + Conversion.Str(y) + " " + Conversion.Str(width) + " " + Conversion.Str(height));
			}
			// The blacklist button is only usable after a detection has left rectangles to read.
			this.btnblacklist.Enabled = true;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// If the startup path contains "Examples", it is cut just before the first match and
			// "FacePhoto" is appended. For example, A\Examples\Demo\bin becomes A\FacePhoto.
			// Otherwise the startup path itself is used.
			this.strApp = Application.StartupPath;
			int examplesIndex = this.strApp.IndexOf("Examples");
			if (examplesIndex != -1)
			{
				this.strApp = this.strApp.Substring(0, examplesIndex);
				this.strApp += "FacePhoto";
			}
			this.cbominneighbors.Items.Add("1");
			this.cbominneighbors.Items.Add("2");
			this.cbominneighbors.Items.Add("3");
			this.cbominneighbors.Items.Add("4");
			this.cbominneighbors.Items.Add("5");
			// Index 3 selects "4". With the DropDownList style, the combo's Text is always one of
			// these five items.
			this.cbominneighbors.SelectedIndex = 3;
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			this.SaveFileDialog1.Filter = "PNG (*.png)|*.png";
			if (this.SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtoutputimage.Text = this.SaveFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Keeps the output path box and its Select button usable only while output is requested.
		/// The checkbox starts checked, so both start enabled.
		/// </summary>
		private void chkoutputdetectedimage_Click(object sender, EventArgs e)
		{
			if (this.chkoutputdetectedimage.Checked)
			{
				this.txtoutputimage.Enabled = true;
				this.Button3.Enabled = true;
			}
			else
			{
				this.txtoutputimage.Enabled = false;
				this.Button3.Enabled = false;
			}
		}

		/// <summary>
		/// The custom image resets the maximum size to 0 (the form's default) and allows picking a
		/// source file.
		/// </summary>
		private void RadioButton3_Click(object sender, EventArgs e)
		{
			this.txtmaxsizewidth.Text = "0";
			this.txtmaxsizeheight.Text = "0";
			this.BtnSourceImage.Enabled = true;
		}

		/// <summary>
		/// Demo image 2 uses a 50×50 maximum object size. The source-file button is off because the
		/// path comes from strApp.
		/// </summary>
		private void RadioButton2_Click(object sender, EventArgs e)
		{
			this.txtmaxsizewidth.Text = "50";
			this.txtmaxsizeheight.Text = "50";
			this.BtnSourceImage.Enabled = false;
		}

		private void RadioButton1_Click(object sender, EventArgs e)
		{
			this.txtmaxsizewidth.Text = "0";
			this.txtmaxsizeheight.Text = "0";
			this.BtnSourceImage.Enabled = false;
		}

		/// <summary>
		/// Same validation and setup as Button2_Click, except that BlackList replaces the
		/// ClearBlackList call. It runs before ControlCountFace so it reads the rectangles of the
		/// previous detection.
		/// </summary>
		private void btnblacklist_Click(object sender, EventArgs e)
		{
			double snapshotTime;
			if (this.radioInputVideo.Checked && !double.TryParse(this.textBoxSnapshotTime.Text, out snapshotTime))
			{
				MessageBox.Show("Please input a valid snapshot time first");
				return;
			}
			if (this.RadioButton3.Checked)
			{
				if (Operators.CompareString(this.txtsourceimage.Text, "", false) == 0)
				{
					MessageBox.Show("Please input source image first");
					return;
				}
			}
			if (this.chkoutputdetectedimage.Checked)
			{
				if (Operators.CompareString(this.txtoutputimage.Text, "", false) == 0)
				{
					MessageBox.Show("Please select the path of output detected image first");
					return;
				}
			}
			if (!Versioned.IsNumeric(this.cbominneighbors.Text) || !Versioned.IsNumeric(this.txtscalefactor.Text) || !Versioned.IsNumeric(this.txtminsizewidth.Text) || !Versioned.IsNumeric(this.txtminsizeheight.Text) || !Versioned.IsNumeric(this.txtmaxsizewidth.Text) || !Versioned.IsNumeric(this.txtmaxsizeheight.Text))
			{
				MessageBox.Show("Please input numbers for scale factor, minimum neighbors and object sizes first");
				return;
			}
			this.AxFaceDetectionControl1.SetFrontalFaceCascade(this.txtfrontalcascade.Text);
			this.AxFaceDetectionControl1.SetProfileFaceCascade(this.txtprofilecascade.Text);
			this.AxFaceDetectionControl1.EnableEqualizeHistogram = this.chkequalize.Checked;
			this.AxFaceDetectionControl1.EnableFrontalFace = this.chkfrontalface.Checked;
			this.AxFaceDetectionControl1.EnableProfileFace = this.chkprofileface.Checked;
			this.AxFaceDetectionControl1.EnableTiltedFrontalFace = this.chktiltedfrontalface.Checked;
			this.AxFaceDetectionControl1.EnableTiltedProfileFace = this.chktiltedprofileface.Checked;
			if (Operators.CompareString(this.txtoutputimage.Text, "", false) != 0)
			{
				this.AxFaceDetectionControl1.SetSaveResults(this.txtoutputimage.Text);
			}
			this.AxFaceDetectionControl1.SetMinNeighbors(Conversions.ToInteger(this.cbominneighbors.Text));
			this.AxFaceDetectionControl1.SetScaleFactor(Conversions.ToDouble(this.txtscalefactor.Text));
			this.AxFaceDetectionControl1.SetMinSize(Conversions.ToInteger(this.txtminsizewidth.Text), Conversions.ToInteger(this.txtminsizeheight.Text));
			this.AxFaceDetectionControl1.SetMaxSize(Conversions.ToInteger(this.txtmaxsizewidth.Text), Conversions.ToInteger(this.txtmaxsizeheight.Text));
			this.BlackList();
			this.ControlCountFace();
			if (Operators.CompareString(this.txtoutputimage.Text, "", false) != 0)
			{
				if (File.Exists(this.txtoutputimage.Text))
				{
					FileStream fileStream = new FileStream(this.txtoutputimage.Text, FileMode.Open, FileAccess.Read);
					this.PictureBox1.Image = new Bitmap(Image.FromStream(fileStream));
					fileStream.Close();
				}
			}
			this.ListBox1.Items.Clear();
			int lastIndex = this.AxFaceDetectionControl1.DetectedRectGetCount() - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				int x = this.AxFaceDetectionControl1.DetectedRectGetX(checked((short)i));
				int y = this.AxFaceDetectionControl1.DetectedRectGetY(checked((short)i));
				int width = this.AxFaceDetectionControl1.DetectedRectGetWidth(checked((short)i));
				int height = this.AxFaceDetectionControl1.DetectedRectGetHeight(checked((short)i));
				this.ListBox1.Items.Add(Conversion.Str(x) + " " + Conversion.Str(y) + " " + Conversion.Str(width) + " " + Conversion.Str(height));
			}
			// Disabled again, so the blacklist runs once per Detect Face click. The next
			// Button2_Click re-enables it after clearing the blacklist.
			this.btnblacklist.Enabled = false;
		}

		private void BtnSourceImage_Click(object sender, EventArgs e)
		{
			this.OpenFileDialog1.Filter = "All Files (*.*)|*.*|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|TIF (*.tif)|*.tif";
			if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtsourceimage.Text = this.OpenFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Selecting a video also asks the control for its duration and shows it in the read-only
		/// duration box.
		/// </summary>
		private void Button4_Click(object sender, EventArgs e)
		{
			this.OpenFileDialog1.Filter = "All Files (*.*)|*.*|MP4 (*.mp4) | *.mp4|AVCHD (*.m2ts*.m2t,*,mts,*.ts)|*.m2ts;*.m2t;*.mts;*.ts|FLV (*.flv)|*.flv|QuickTime (*.mov) | *.mov|Divx (*.divx) | *.divx|webm (*.webm)|*.webm|3GP (*.3gp) | *.3gp|mpg (*.mpg) | *.mpg|avi (*.avi) | *.avi|wmv (*.wmv)| *.wmv";
			if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.textBoxVideo.Text = this.OpenFileDialog1.FileName;
				this.textBoxDur.Text = Conversions.ToString(this.AxFaceDetectionControl1.GetVideoDuration(this.textBoxVideo.Text));
			}
		}

		/// <summary>
		/// Complements RadioButton3_Click: this handler also runs when another radio takes the
		/// selection, which turns the source-file button off.
		/// </summary>
		private void RadioButton3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RadioButton3.Checked)
			{
				this.BtnSourceImage.Enabled = true;
			}
			else
			{
				this.BtnSourceImage.Enabled = false;
			}
		}

		/// <summary>
		/// The try/finally makes base.Dispose run even if disposing the components throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds and lays out all controls. The ActiveX state comes from the form's resources,
		/// inside a BeginInit/EndInit pair. Initial state: video input selected, Demo Image 1
		/// checked, scale factor 1.16, minimum and maximum sizes 0, all detection and equalize
		/// options on, output image checked, and both the blacklist and source-file buttons
		/// disabled.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.AxFaceDetectionControl1 = new AxFaceDetectionControl();
			this.txtsourceimage = new TextBox();
			this.Label2 = new Label();
			this.lbltotalface = new Label();
			this.Label3 = new Label();
			this.txtfrontalcascade = new TextBox();
			this.chkequalize = new CheckBox();
			this.txtprofilecascade = new TextBox();
			this.Label4 = new Label();
			this.Label5 = new Label();
			this.txtscalefactor = new TextBox();
			this.Label6 = new Label();
			this.cbominneighbors = new ComboBox();
			this.Label7 = new Label();
			this.txtminsizewidth = new TextBox();
			this.Label8 = new Label();
			this.Label9 = new Label();
			this.txtminsizeheight = new TextBox();
			this.Label10 = new Label();
			this.txtmaxsizeheight = new TextBox();
			this.Label11 = new Label();
			this.txtmaxsizewidth = new TextBox();
			this.Label12 = new Label();
			this.Button2 = new Button();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.PictureBox1 = new PictureBox();
			this.txtoutputimage = new TextBox();
			this.Button3 = new Button();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.chkoutputdetectedimage = new CheckBox();
			this.Label13 = new Label();
			this.ListBox1 = new ListBox();
			this.btnblacklist = new Button();
			this.Label14 = new Label();
			this.chktiltedprofileface = new CheckBox();
			this.chktiltedfrontalface = new CheckBox();
			this.chkprofileface = new CheckBox();
			this.chkfrontalface = new CheckBox();
			this.label17 = new Label();
			this.textBoxSnapshotTime = new TextBox();
			this.label16 = new Label();
			this.label15 = new Label();
			this.textBoxVideo = new TextBox();
			this.groupBox2 = new GroupBox();
			this.radioInputImage = new RadioButton();
			this.radioInputVideo = new RadioButton();
			this.textBoxDur = new TextBox();
			this.Button4 = new Button();
			this.GroupBox3 = new GroupBox();
			this.RadioButton3 = new RadioButton();
			this.RadioButton2 = new RadioButton();
			this.RadioButton1 = new RadioButton();
			this.Label18 = new Label();
			this.BtnSourceImage = new Button();
			((ISupportInitialize)this.AxFaceDetectionControl1).BeginInit();
			((ISupportInitialize)this.PictureBox1).BeginInit();
			this.groupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			base.SuspendLayout();
			this.AxFaceDetectionControl1.Enabled = true;
			this.AxFaceDetectionControl1.Location = new Point(659, 592);
			this.AxFaceDetectionControl1.Margin = new Padding(4, 3, 4, 3);
			this.AxFaceDetectionControl1.Name = "AxFaceDetectionControl1";
			this.AxFaceDetectionControl1.OcxState = (AxHost.State)resources.GetObject("AxFaceDetectionControl1.OcxState");
			this.AxFaceDetectionControl1.Size = new Size(328, 107);
			this.AxFaceDetectionControl1.TabIndex = 0;
			this.txtsourceimage.Location = new Point(147, 165);
			this.txtsourceimage.Margin = new Padding(4, 3, 4, 3);
			this.txtsourceimage.Name = "txtsourceimage";
			this.txtsourceimage.Size = new Size(435, 25);
			this.txtsourceimage.TabIndex = 2;
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(1099, 557);
			this.Label2.Margin = new Padding(4, 0, 4, 0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(95, 15);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Total Face:";
			this.lbltotalface.AutoSize = true;
			this.lbltotalface.Location = new Point(1206, 557);
			this.lbltotalface.Margin = new Padding(4, 0, 4, 0);
			this.lbltotalface.Name = "lbltotalface";
			this.lbltotalface.Size = new Size(15, 15);
			this.lbltotalface.TabIndex = 5;
			this.lbltotalface.Text = "0";
			this.Label3.AutoSize = true;
			this.Label3.Location = new Point(32, 210);
			this.Label3.Margin = new Padding(4, 0, 4, 0);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(167, 15);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Frontal Cascade File";
			this.txtfrontalcascade.Location = new Point(197, 210);
			this.txtfrontalcascade.Margin = new Padding(4, 3, 4, 3);
			this.txtfrontalcascade.Name = "txtfrontalcascade";
			this.txtfrontalcascade.Size = new Size(409, 25);
			this.txtfrontalcascade.TabIndex = 7;
			this.txtfrontalcascade.Text = "haarcascade_frontalface_alt.xml";
			this.chkequalize.AutoSize = true;
			this.chkequalize.Checked = true;
			this.chkequalize.CheckState = CheckState.Checked;
			this.chkequalize.Location = new Point(35, 367);
			this.chkequalize.Margin = new Padding(4, 3, 4, 3);
			this.chkequalize.Name = "chkequalize";
			this.chkequalize.Size = new Size(333, 19);
			this.chkequalize.TabIndex = 9;
			this.chkequalize.Text = "Equalize Histogram to enhance contrast";
			this.chkequalize.UseVisualStyleBackColor = true;
			this.txtprofilecascade.Location = new Point(197, 414);
			this.txtprofilecascade.Margin = new Padding(4, 3, 4, 3);
			this.txtprofilecascade.Name = "txtprofilecascade";
			this.txtprofilecascade.Size = new Size(409, 25);
			this.txtprofilecascade.TabIndex = 11;
			this.txtprofilecascade.Text = "haarcascade_profileface.xml";
			this.Label4.AutoSize = true;
			this.Label4.Location = new Point(32, 414);
			this.Label4.Margin = new Padding(4, 0, 4, 0);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(167, 15);
			this.Label4.TabIndex = 10;
			this.Label4.Text = "Profile Cascade File";
			this.Label5.AutoSize = true;
			this.Label5.Location = new Point(32, 472);
			this.Label5.Margin = new Padding(4, 0, 4, 0);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(167, 15);
			this.Label5.TabIndex = 12;
			this.Label5.Text = "Scale Factor (> 1.0)";
			this.txtscalefactor.Location = new Point(197, 472);
			this.txtscalefactor.Margin = new Padding(4, 3, 4, 3);
			this.txtscalefactor.Name = "txtscalefactor";
			this.txtscalefactor.Size = new Size(112, 25);
			this.txtscalefactor.TabIndex = 13;
			this.txtscalefactor.Text = "1.16";
			this.Label6.AutoSize = true;
			this.Label6.Location = new Point(36, 518);
			this.Label6.Margin = new Padding(4, 0, 4, 0);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(143, 15);
			this.Label6.TabIndex = 14;
			this.Label6.Text = "Minimum Neighbors";
			this.cbominneighbors.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbominneighbors.FormattingEnabled = true;
			this.cbominneighbors.Location = new Point(197, 518);
			this.cbominneighbors.Margin = new Padding(4, 3, 4, 3);
			this.cbominneighbors.Name = "cbominneighbors";
			this.cbominneighbors.Size = new Size(112, 23);
			this.cbominneighbors.TabIndex = 15;
			this.Label7.AutoSize = true;
			this.Label7.Location = new Point(37, 567);
			this.Label7.Margin = new Padding(4, 0, 4, 0);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(471, 15);
			this.Label7.TabIndex = 16;
			this.Label7.Text = "Minimum Object Size, Objects smaller than that are ignored";
			this.txtminsizewidth.Location = new Point(130, 586);
			this.txtminsizewidth.Margin = new Padding(4, 3, 4, 3);
			this.txtminsizewidth.Name = "txtminsizewidth";
			this.txtminsizewidth.Size = new Size(56, 25);
			this.txtminsizewidth.TabIndex = 17;
			this.txtminsizewidth.Text = "0";
			this.Label8.AutoSize = true;
			this.Label8.Location = new Point(51, 589);
			this.Label8.Margin = new Padding(4, 0, 4, 0);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(47, 15);
			this.Label8.TabIndex = 18;
			this.Label8.Text = "Width";
			this.Label9.AutoSize = true;
			this.Label9.Location = new Point(51, 623);
			this.Label9.Margin = new Padding(4, 0, 4, 0);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(55, 15);
			this.Label9.TabIndex = 20;
			this.Label9.Text = "Height";
			this.txtminsizeheight.Location = new Point(130, 619);
			this.txtminsizeheight.Margin = new Padding(4, 3, 4, 3);
			this.txtminsizeheight.Name = "txtminsizeheight";
			this.txtminsizeheight.Size = new Size(56, 25);
			this.txtminsizeheight.TabIndex = 19;
			this.txtminsizeheight.Text = "0";
			this.Label10.AutoSize = true;
			this.Label10.Location = new Point(37, 742);
			this.Label10.Margin = new Padding(4, 0, 4, 0);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(55, 15);
			this.Label10.TabIndex = 25;
			this.Label10.Text = "Height";
			this.txtmaxsizeheight.Location = new Point(116, 739);
			this.txtmaxsizeheight.Margin = new Padding(4, 3, 4, 3);
			this.txtmaxsizeheight.Name = "txtmaxsizeheight";
			this.txtmaxsizeheight.Size = new Size(56, 25);
			this.txtmaxsizeheight.TabIndex = 24;
			this.txtmaxsizeheight.Text = "0";
			this.Label11.AutoSize = true;
			this.Label11.Location = new Point(37, 709);
			this.Label11.Margin = new Padding(4, 0, 4, 0);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(47, 15);
			this.Label11.TabIndex = 23;
			this.Label11.Text = "Width";
			this.txtmaxsizewidth.Location = new Point(116, 706);
			this.txtmaxsizewidth.Margin = new Padding(4, 3, 4, 3);
			this.txtmaxsizewidth.Name = "txtmaxsizewidth";
			this.txtmaxsizewidth.Size = new Size(56, 25);
			this.txtmaxsizewidth.TabIndex = 22;
			this.txtmaxsizewidth.Text = "0";
			this.Label12.AutoSize = true;
			this.Label12.Location = new Point(37, 673);
			this.Label12.Margin = new Padding(4, 0, 4, 0);
			this.Label12.Name = "Label12";
			this.Label12.Size = new Size(463, 15);
			this.Label12.TabIndex = 21;
			this.Label12.Text = "Maximum Object Size, Objects larger than that are ignored";
			this.Button2.Location = new Point(852, 5);
			this.Button2.Margin = new Padding(4, 3, 4, 3);
			this.Button2.Name = "Button2";
			this.Button2.Size = new Size(204, 47);
			this.Button2.TabIndex = 26;
			this.Button2.Text = "Detect Face";
			this.Button2.UseVisualStyleBackColor = true;
			this.OpenFileDialog1.FileName = "OpenFileDialog1";
			this.PictureBox1.Location = new Point(837, 159);
			this.PictureBox1.Margin = new Padding(4, 3, 4, 3);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new Size(627, 382);
			this.PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 27;
			this.PictureBox1.TabStop = false;
			this.txtoutputimage.Location = new Point(856, 117);
			this.txtoutputimage.Margin = new Padding(4, 3, 4, 3);
			this.txtoutputimage.Name = "txtoutputimage";
			this.txtoutputimage.Size = new Size(460, 25);
			this.txtoutputimage.TabIndex = 28;
			this.Button3.Location = new Point(1347, 117);
			this.Button3.Margin = new Padding(4, 3, 4, 3);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(136, 23);
			this.Button3.TabIndex = 29;
			this.Button3.Text = "Select";
			this.Button3.UseVisualStyleBackColor = true;
			this.chkoutputdetectedimage.AutoSize = true;
			this.chkoutputdetectedimage.Checked = true;
			this.chkoutputdetectedimage.CheckState = CheckState.Checked;
			this.chkoutputdetectedimage.Location = new Point(856, 92);
			this.chkoutputdetectedimage.Margin = new Padding(4, 3, 4, 3);
			this.chkoutputdetectedimage.Name = "chkoutputdetectedimage";
			this.chkoutputdetectedimage.Size = new Size(197, 19);
			this.chkoutputdetectedimage.TabIndex = 30;
			this.chkoutputdetectedimage.Text = "Output Detected Image";
			this.chkoutputdetectedimage.UseVisualStyleBackColor = true;
			this.Label13.AutoSize = true;
			this.Label13.Location = new Point(857, 557);
			this.Label13.Margin = new Padding(4, 0, 4, 0);
			this.Label13.Name = "Label13";
			this.Label13.Size = new Size(207, 15);
			this.Label13.TabIndex = 31;
			this.Label13.Text = "Detected Object Rectangle";
			this.ListBox1.FormattingEnabled = true;
			this.ListBox1.ItemHeight = 15;
			this.ListBox1.Location = new Point(859, 583);
			this.ListBox1.Margin = new Padding(4, 3, 4, 3);
			this.ListBox1.Name = "ListBox1";
			this.ListBox1.Size = new Size(322, 94);
			this.ListBox1.TabIndex = 32;
			this.btnblacklist.Enabled = false;
			this.btnblacklist.Location = new Point(1191, 612);
			this.btnblacklist.Margin = new Padding(4, 3, 4, 3);
			this.btnblacklist.Name = "btnblacklist";
			this.btnblacklist.Size = new Size(430, 52);
			this.btnblacklist.TabIndex = 35;
			this.btnblacklist.Text = "Black List 1st and 2nd detected object and Detect Face again";
			this.btnblacklist.UseVisualStyleBackColor = true;
			this.Label14.AutoSize = true;
			this.Label14.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label14.Location = new Point(853, 55);
			this.Label14.Margin = new Padding(4, 0, 4, 0);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(770, 16);
			this.Label14.TabIndex = 36;
			this.Label14.Text = "If you want to detect the faces more Accuracy, you may increase Scale Factor and set the Minimum/Maximum Object Size ";
			this.chktiltedprofileface.AutoSize = true;
			this.chktiltedprofileface.Checked = true;
			this.chktiltedprofileface.CheckState = CheckState.Checked;
			this.chktiltedprofileface.Location = new Point(35, 324);
			this.chktiltedprofileface.Margin = new Padding(3, 2, 3, 2);
			this.chktiltedprofileface.Name = "chktiltedprofileface";
			this.chktiltedprofileface.Size = new Size(389, 19);
			this.chktiltedprofileface.TabIndex = 79;
			this.chktiltedprofileface.Text = "Detect left side  and right side profile face";
			this.chktiltedprofileface.UseVisualStyleBackColor = true;
			this.chktiltedfrontalface.AutoSize = true;
			this.chktiltedfrontalface.Checked = true;
			this.chktiltedfrontalface.CheckState = CheckState.Checked;
			this.chktiltedfrontalface.Location = new Point(36, 290);
			this.chktiltedfrontalface.Margin = new Padding(3, 2, 3, 2);
			this.chktiltedfrontalface.Name = "chktiltedfrontalface";
			this.chktiltedfrontalface.Size = new Size(477, 19);
			this.chktiltedfrontalface.TabIndex = 78;
			this.chktiltedfrontalface.Text = "Detect frontal face tilted clock-wise,counter-clock-wise";
			this.chktiltedfrontalface.UseVisualStyleBackColor = true;
			this.chkprofileface.AutoSize = true;
			this.chkprofileface.Checked = true;
			this.chkprofileface.CheckState = CheckState.Checked;
			this.chkprofileface.Location = new Point(231, 256);
			this.chkprofileface.Margin = new Padding(3, 2, 3, 2);
			this.chkprofileface.Name = "chkprofileface";
			this.chkprofileface.Size = new Size(181, 19);
			this.chkprofileface.TabIndex = 77;
			this.chkprofileface.Text = "Detect Profile Face";
			this.chkprofileface.UseVisualStyleBackColor = true;
			this.chkfrontalface.AutoSize = true;
			this.chkfrontalface.Checked = true;
			this.chkfrontalface.CheckState = CheckState.Checked;
			this.chkfrontalface.Location = new Point(35, 256);
			this.chkfrontalface.Margin = new Padding(3, 2, 3, 2);
			this.chkfrontalface.Name = "chkfrontalface";
			this.chkfrontalface.Size = new Size(181, 19);
			this.chkfrontalface.TabIndex = 76;
			this.chkfrontalface.Text = "Detect frontal face";
			this.chkfrontalface.UseVisualStyleBackColor = true;
			this.label17.AutoSize = true;
			this.label17.Location = new Point(244, 56);
			this.label17.Name = "label17";
			this.label17.Size = new Size(15, 15);
			this.label17.TabIndex = 82;
			this.label17.Text = "s";
			this.textBoxSnapshotTime.Location = new Point(192, 56);
			this.textBoxSnapshotTime.Name = "textBoxSnapshotTime";
			this.textBoxSnapshotTime.Size = new Size(37, 25);
			this.textBoxSnapshotTime.TabIndex = 81;
			this.textBoxSnapshotTime.Text = "1";
			this.label16.AutoSize = true;
			this.label16.Location = new Point(26, 57);
			this.label16.Name = "label16";
			this.label16.Size = new Size(151, 15);
			this.label16.TabIndex = 80;
			this.label16.Text = "Snapshot Time From";
			this.label15.AutoSize = true;
			this.label15.Location = new Point(402, 57);
			this.label15.Name = "label15";
			this.label15.Size = new Size(71, 15);
			this.label15.TabIndex = 79;
			this.label15.Text = "Duration";
			this.textBoxVideo.Location = new Point(109, 19);
			this.textBoxVideo.Name = "textBoxVideo";
			this.textBoxVideo.Size = new Size(484, 25);
			this.textBoxVideo.TabIndex = 78;
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.textBoxSnapshotTime);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.radioInputImage);
			this.groupBox2.Controls.Add(this.textBoxVideo);
			this.groupBox2.Controls.Add(this.radioInputVideo);
			this.groupBox2.Controls.Add(this.textBoxDur);
			this.groupBox2.Controls.Add(this.Button4);
			this.groupBox2.Controls.Add(this.GroupBox3);
			this.groupBox2.Controls.Add(this.Label18);
			this.groupBox2.Controls.Add(this.BtnSourceImage);
			this.groupBox2.Controls.Add(this.txtsourceimage);
			this.groupBox2.Location = new Point(24, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(784, 192);
			this.groupBox2.TabIndex = 80;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Input Source";
			this.radioInputImage.AutoSize = true;
			this.radioInputImage.Location = new Point(25, 121);
			this.radioInputImage.Name = "radioInputImage";
			this.radioInputImage.Size = new Size(68, 19);
			this.radioInputImage.TabIndex = 1;
			this.radioInputImage.Text = "Image";
			this.radioInputImage.UseVisualStyleBackColor = true;
			this.radioInputVideo.AutoSize = true;
			this.radioInputVideo.Checked = true;
			this.radioInputVideo.Location = new Point(25, 23);
			this.radioInputVideo.Name = "radioInputVideo";
			this.radioInputVideo.Size = new Size(68, 19);
			this.radioInputVideo.TabIndex = 0;
			this.radioInputVideo.TabStop = true;
			this.radioInputVideo.Text = "Video";
			this.radioInputVideo.UseVisualStyleBackColor = true;
			this.textBoxDur.Enabled = false;
			this.textBoxDur.Location = new Point(481, 55);
			this.textBoxDur.Name = "textBoxDur";
			this.textBoxDur.Size = new Size(43, 25);
			this.textBoxDur.TabIndex = 76;
			this.textBoxDur.Text = "5";
			this.Button4.Location = new Point(616, 23);
			this.Button4.Name = "Button4";
			this.Button4.Size = new Size(126, 29);
			this.Button4.TabIndex = 77;
			this.Button4.Text = "Select Video";
			this.Button4.UseVisualStyleBackColor = true;
			this.GroupBox3.Controls.Add(this.RadioButton3);
			this.GroupBox3.Controls.Add(this.RadioButton2);
			this.GroupBox3.Controls.Add(this.RadioButton1);
			this.GroupBox3.Location = new Point(100, 92);
			this.GroupBox3.Margin = new Padding(4, 3, 4, 3);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Padding = new Padding(4, 3, 4, 3);
			this.GroupBox3.Size = new Size(568, 67);
			this.GroupBox3.TabIndex = 68;
			this.GroupBox3.TabStop = false;
			this.RadioButton3.AutoSize = true;
			this.RadioButton3.Location = new Point(344, 24);
			this.RadioButton3.Margin = new Padding(4, 3, 4, 3);
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.Size = new Size(124, 19);
			this.RadioButton3.TabIndex = 2;
			this.RadioButton3.Text = "Custom Image";
			this.RadioButton3.UseVisualStyleBackColor = true;
			this.RadioButton2.AutoSize = true;
			this.RadioButton2.Location = new Point(180, 22);
			this.RadioButton2.Margin = new Padding(4, 3, 4, 3);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new Size(124, 19);
			this.RadioButton2.TabIndex = 1;
			this.RadioButton2.Text = "Demo Image 2";
			this.RadioButton2.UseVisualStyleBackColor = true;
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Checked = true;
			this.RadioButton1.Location = new Point(30, 22);
			this.RadioButton1.Margin = new Padding(4, 3, 4, 3);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new Size(124, 19);
			this.RadioButton1.TabIndex = 0;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "Demo Image 1";
			this.RadioButton1.UseVisualStyleBackColor = true;
			this.Label18.AutoSize = true;
			this.Label18.Location = new Point(22, 168);
			this.Label18.Margin = new Padding(4, 0, 4, 0);
			this.Label18.Name = "Label18";
			this.Label18.Size = new Size(103, 15);
			this.Label18.TabIndex = 36;
			this.Label18.Text = "Custom Image";
			this.BtnSourceImage.Enabled = false;
			this.BtnSourceImage.Location = new Point(632, 164);
			this.BtnSourceImage.Margin = new Padding(4, 3, 4, 3);
			this.BtnSourceImage.Name = "BtnSourceImage";
			this.BtnSourceImage.Size = new Size(136, 23);
			this.BtnSourceImage.TabIndex = 38;
			this.BtnSourceImage.Text = "Select";
			this.BtnSourceImage.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1652, 782);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.chktiltedprofileface);
			base.Controls.Add(this.chktiltedfrontalface);
			base.Controls.Add(this.chkprofileface);
			base.Controls.Add(this.chkfrontalface);
			base.Controls.Add(this.Label14);
			base.Controls.Add(this.btnblacklist);
			base.Controls.Add(this.ListBox1);
			base.Controls.Add(this.Label13);
			base.Controls.Add(this.chkoutputdetectedimage);
			base.Controls.Add(this.Button3);
			base.Controls.Add(this.txtoutputimage);
			base.Controls.Add(this.PictureBox1);
			base.Controls.Add(this.Button2);
			base.Controls.Add(this.Label10);
			base.Controls.Add(this.txtmaxsizeheight);
			base.Controls.Add(this.Label11);
			base.Controls.Add(this.txtmaxsizewidth);
			base.Controls.Add(this.Label12);
			base.Controls.Add(this.Label9);
			base.Controls.Add(this.txtminsizeheight);
			base.Controls.Add(this.Label8);
			base.Controls.Add(this.txtminsizewidth);
			base.Controls.Add(this.Label7);
			base.Controls.Add(this.cbominneighbors);
			base.Controls.Add(this.Label6);
			base.Controls.Add(this.txtscalefactor);
			base.Controls.Add(this.Label5);
			base.Controls.Add(this.txtprofilecascade);
			base.Controls.Add(this.Label4);
			base.Controls.Add(this.chkequalize);
			base.Controls.Add(this.txtfrontalcascade);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.lbltotalface);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.AxFaceDetectionControl1);
			base.Margin = new Padding(4, 3, 4, 3);
			base.Name = "Form1";
			this.Text = "Face Detection Demo";
			((ISupportInitialize)this.AxFaceDetectionControl1).EndInit();
			((ISupportInitialize)this.PictureBox1).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
