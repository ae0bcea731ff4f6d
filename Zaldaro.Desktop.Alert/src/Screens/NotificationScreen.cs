/*
 * Shows a small always-on-top popup in the bottom-right corner of the primary screen's working
 * area. It reports a pending order, a pending reservation, a connection error or a generic error,
 * with an embedded animated GIF and, unless alerts are muted, a ring sound. OnLoad chooses the
 * message, the GIF and the sound-repeat interval from the notification type. Clicking the picture
 * brings the main window forward on the matching tab, then stops the timer and closes the popup.
 * Dispose releases the GIF, its stream and the sound player after the base form is torn down.
 */
using System;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Helper.UI;

namespace Zaldaro.Desktop.Alert.Screens
{
    public class NotificationScreen : Form
    {
        /// <summary>
        /// Gap in pixels kept between the popup and the right and bottom edges of the working area.
        /// </summary>
        private const int screenXOffset = 25;
        private const int screenYOffset = 25;

        private NotificationType _notificationType;
        private SoundPlayer _player = null;
        private System.IO.Stream _animationStream;
        private System.ComponentModel.IContainer components;
        private PictureBox pboxAnimation;
        private Label lblMessage;
        private System.Windows.Forms.Timer playTimer;

        public NotificationScreen(NotificationType notificationType)
        {
            _notificationType = notificationType;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The working area leaves out the taskbar, so the popup sits just above it. For
            // example, with a 1920-pixel working area and a 200-pixel-wide form, X = 1920 - 200 -
            // 25 = 1695.
            SetDesktopLocation(Screen.PrimaryScreen.WorkingArea.Width - this.Width - screenXOffset, Screen.PrimaryScreen.WorkingArea.Height - this.Height - screenYOffset);

            var thisExe = Assembly.GetExecutingAssembly();
            System.IO.Stream file;
            if (_notificationType == NotificationType.PendingOrder)
            {
                if (!AppSettings.Current.AlertMute)
                {
                    // The ring replays every 5 seconds until the popup is clicked. The
                    // connection-error and fallback branches never enable the timer, so their
                    // sound plays only once.
                    playTimer.Interval = 5000;
                    playTimer.Enabled = true;
                }
                lblMessage.Text = Lang.Get(LangKey.PENDING_ORDER);
                file = thisExe.GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.PendingOrder.gif");
            }
            else if (_notificationType == NotificationType.ConnectionError)
            {
                lblMessage.Text = Lang.Get(LangKey.CONNECTION_ERROR);
                file = thisExe.GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.ConnectionError.gif");
            }
            else if (_notificationType == NotificationType.PendingReservation)
            {
                if (!AppSettings.Current.AlertMute)
                {
                    // Reservations repeat the ring less often, every 30 seconds.
                    playTimer.Interval = 30000;
                    playTimer.Enabled = true;
                }

                lblMessage.Text = Lang.Get(LangKey.PENDING_RESERVATION);
                file = thisExe.GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.PendingReservation.gif");
            }
            else
            {
                // Any other type gets the generic error text but reuses the connection-error GIF.
                lblMessage.Text = Lang.Get(LangKey.ERROR);
                file = thisExe.GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.ConnectionError.gif");
            }
            // The stream stays open until the popup is disposed because the image reads its GIF
            // frames from it while animating.
            pboxAnimation.Image = Image.FromStream(file);
            _animationStream = file;

            if (!AppSettings.Current.AlertMute)
            {
                // The sound is only created when alerts are not muted, so _player stays null when
                // muted.
                _player = new SoundPlayer(thisExe.GetManifestResourceStream("Zaldaro.Desktop.Alert.Resources.Ring.wav"));
                _player.Play();
            }

            base.OnLoad(e);
        }

        private void pboxAnimation_Click(object sender, EventArgs e)
        {
            if (_notificationType == NotificationType.PendingOrder)
            {
                // Orders select tab 0 and reservations select tab 1. Other types leave the current
                // tab unchanged.
                MainScreen.Instance.MainTabControl.SelectedIndex = 0;
            }
            else if (_notificationType == NotificationType.PendingReservation)
            {
                MainScreen.Instance.MainTabControl.SelectedIndex = 1;
            }
            if (MainScreen.Instance.WindowState == FormWindowState.Minimized)
            {
                MainScreen.Instance.WindowState = FormWindowState.Normal;
            }
            MainScreen.Instance.Activate();
            if (_notificationType == NotificationType.PendingOrder)
            {
                // The worker thread only hands OpenLastPendingOrderDetail back to the main window
                // through Invoke, so the call itself runs on that window's UI thread.
                var thread = new Thread(() =>
                {
                    MainScreen.Instance.Invoke((MethodInvoker)delegate
                    {
                        MainScreen.Instance.OpenLastPendingOrderDetail();
                    });
                });
                thread.Start();
            }

            // The timer is stopped before Close so that no further tick replays the sound.
            playTimer.Enabled = false;
            this.Close();
        }

        private void playTimer_Tick(object sender, EventArgs e)
        {
            // The null check covers the muted case, where no player was created.
            if (_player != null)
            {
                _player.Play();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The image is read here because base.Dispose also disposes the picture box.
            Image gifImage = pboxAnimation.Image;
            base.Dispose(disposing);
            // The picture box has stopped animating the GIF, so the GIF and its stream can go.
            if (disposing)
            {
                gifImage?.Dispose();
                _animationStream?.Dispose();
                _player?.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pboxAnimation = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.playTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pboxAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // pboxAnimation
            // 
            this.pboxAnimation.BackColor = System.Drawing.Color.White;
            this.pboxAnimation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxAnimation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pboxAnimation.Location = new System.Drawing.Point(0, 36);
            this.pboxAnimation.Name = "pboxAnimation";
            this.pboxAnimation.Size = new System.Drawing.Size(200, 200);
            this.pboxAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pboxAnimation.TabIndex = 0;
            this.pboxAnimation.TabStop = false;
            this.pboxAnimation.Click += new System.EventHandler(this.pboxAnimation_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(200, 36);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // playTimer
            // 
            this.playTimer.Interval = 5000;
            this.playTimer.Tick += new System.EventHandler(this.playTimer_Tick);
            // 
            // NotificationScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 236);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pboxAnimation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NotificationScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RestaJet Alert";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pboxAnimation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
