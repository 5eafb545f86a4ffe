using System.Windows.Forms;

namespace ImageGrabberII
{
    /// <summary>
    /// Shows, read-only, every detail MediaInfo read from the open movie.
    /// </summary>
    partial class frmInfo : Form
    {
        /// <summary>
        /// pInfo must not be null. Its strings are shown as given, and Width and Height are joined
        /// as, for example, "640 x 480".
        /// </summary>
        public frmInfo(MediaInfo pInfo)
        {
            InitializeComponent();
            txtFileName.Text = pInfo.FileName;
            txtFileSize.Text = pInfo.FileSize;
            txtDuration.Text = pInfo.Duration;
            txtSize.Text = pInfo.Width + " x " + pInfo.Height;
            txtAspectRatio.Text = pInfo.AspectRatio;
            txtFPS.Text = pInfo.FPS;
            txtVideoCodec.Text = pInfo.VideoCodec;
            txtVideoBitrate.Text = pInfo.VideoBitrate;
            txtAudioCodec.Text = pInfo.AudioCodec;
            txtAudioBitrate.Text = pInfo.AudioBitrate;
            txtChannels.Text = pInfo.AudioChannels;
            txtSampleRate.Text = pInfo.SampleRate;
        }
    }
}
