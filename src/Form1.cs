/*
 * Provides the window for a music player built on MusicPlayer. A track arrives from a dialog, a
 * playlist file, the startup path or a WM_COPYDATA message and goes through LoadTrack: it stops
 * playback, sets player.currentTrack and refreshes the labels, and PlayFile_Click then toggles
 * play or pause. A 500 ms timer copies the player's position into the progress bar and time label,
 * and it is stopped while the user drags or clicks the bar. The playlist control and player.queue
 * are kept in parallel by index, so every load, add or remove edits both at the same positions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ReaLTaiizor.Controls;

namespace OwOMusicPlayer
{
    public partial class Form1 : Form
    {
        private Point originPoint;
        private Size lastSize;

        private MusicPlayer player;
        private Timer clock;

        /// <summary>
        /// -1 means not muted; any other value is the volume saved before volumeKnob_Click muted,
        /// restored on the next click.
        /// </summary>
        private int oldMusicValue;

        private bool _mouseKeyDown;

        /// <summary>
        /// An empty path opens with nothing loaded; otherwise that file is loaded and playback
        /// toggled on at once.
        /// </summary>
        public Form1(string path)
        {
            InitializeComponent();
            // Stacks the name label directly under the playlist and the progress bar under the
            // label, e.g. playlist Y 29 + height 334 puts TrackName at Y 363.
            TrackName.Location = new Point(TrackName.Location.X, playlist.Location.Y + playlist.Height);
            MusicProgress.Location = new Point(MusicProgress.Location.X, TrackName.Location.Y + TrackName.Height);

            lastSize = playlist.Size;
            originPoint = TrackName.Location;

            // Clears the designer placeholder name so both dialogs open with a blank file name.
            saveFileDialog1.FileName = openFileDialog1.FileName = "";
            saveFileDialog1.Filter = "*.pl|*.pl";
            player = new MusicPlayer();
            // When the player reports the end of media, the selection, name and duration are
            // refreshed from whatever track the player then holds.
            player.UIOnMediaEnd += (sender, e) => { UpdateGUIOnTrackLoad(); };
            clock = new Timer();
            clock.Interval = 500;
            player.Volume = MusicVolume.Value;

            oldMusicValue = -1;

            // Lets addTrackItem take several files at once; openFileitem uses only FileName, the
            // first selection.
            openFileDialog1.Multiselect = true;

            clock.Tick += (sender, e) =>
            {
                // Position is in whole seconds, matching the MaxValue set from the duration in
                // UpdateGUIOnTrackLoad. Each part is padded to two digits, e.g. 0 h 3 m 7 s gives
                // "00:03:07"; TimeSpan.Hours drops whole days.
                MusicProgress.Value = (int)player.GetCurrentPositionSeconds();
                TimeSpan curPos = player.GetCurrentPositionInTimeSpan();
                currentTimePos.Text = "";
                int part;
                if ((part = curPos.Hours) < 10) currentTimePos.Text += "0"; currentTimePos.Text += part + ":";
                if ((part = curPos.Minutes) < 10) currentTimePos.Text += "0"; currentTimePos.Text += part + ":";
                if ((part = curPos.Seconds) < 10) currentTimePos.Text += "0"; currentTimePos.Text += part;
            };

            // The timer is stopped while the mouse is held so Tick does not overwrite the value
            // being dragged; MouseUp seeks and restarts it.
            MusicProgress.MouseDown += (sender, e) => { clock.Stop(); };
            MusicProgress.MouseUp += (sender, e) =>
            {
                player.ChangeMusicPosition(MusicProgress.Value);
                clock.Start();
            };
            MusicProgress.MouseClick += (sender, e) =>
            {
                clock.Stop();
                // Maps the click's pixel fraction onto the range: width 810, MaxValue 200, X 405
                // gives 0.5 × 200 = 100 seconds.
                var val = ((double)e.X / MusicProgress.Width) * (MusicProgress.MaxValue - MusicProgress.MinValue);
                MusicProgress.Value = Convert.ToInt32(val);
                player.ChangeMusicPosition(MusicProgress.Value);
                clock.Start();
            };

            MouseUp += (sender, e) => { _mouseKeyDown = false; };

            // Keeps the player volume and the knob icon in step with the slider.
            MusicVolume.OnValueChange += () =>
            {
                player.Volume = MusicVolume.Value;
                MusicVolumeOnScroll(MusicVolume.Value);
            };

            SizeChanged += (sender, e) =>
            {
                playlist_SizeChanged(sender, e);
            };

            MusicVolume.Value = 50;
            if (path.Length != 0) { LoadTrack(path); PlayFile_Click(null, null); }
        }

        /// <summary>
        /// Another process can send a file path in a WM_COPYDATA message; it is loaded and played,
        /// and the message still goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_COPYDATA = 0x004A;
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    var data = (CopyDataStruct)m.GetLParam(typeof(CopyDataStruct));

                    // Reads the string stored at lpData up to its terminating null.
                    LoadTrack(Marshal.PtrToStringAuto(data.lpData));
                    PlayFile_Click(null, null);
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// At 50 and above the full image is shown, from 11 to 49 the low image, and at 10 and
        /// below the none image.
        /// </summary>
        private void MusicVolumeOnScroll(int value)
        {
            if (MusicVolume.Value >= 50) volumeKnob.BackgroundImage = Properties.Resources.volumeFull;
            else if (MusicVolume.Value > 10 && MusicVolume.Value < 50) volumeKnob.BackgroundImage = Properties.Resources.volumeLow;
            else if (MusicVolume.Value <= 10) volumeKnob.BackgroundImage = Properties.Resources.volumeNone;
        }

        /// <summary>
        /// The row is selected only when the list has items. MaxValue is set to the duration in
        /// seconds so that Tick values fit the bar, and the total uses the same two-digit format as
        /// the current-time label.
        /// </summary>
        private void UpdateGUIOnTrackLoad()
        {
            if (playlist.Items.Count > 0) playlist.SelectedIndex = player.currentTrackQueueIndex;
            TrackName.Text = player.GetCurrentTrackName();
            MusicProgress.MaxValue = Convert.ToInt32(player.CurrentTrackDuration());
            var duration = player.CurrentTrackDurationInTimeSpan();
            totalDuration.Text = "";
            int part;
            if ((part = duration.Hours) < 10) totalDuration.Text += "0"; totalDuration.Text += part + ":";
            if ((part = duration.Minutes) < 10) totalDuration.Text += "0"; totalDuration.Text += part + ":";
            if ((part = duration.Seconds) < 10) totalDuration.Text += "0"; totalDuration.Text += part;
        }

        /// <summary>
        /// Stops first, which resets the bar and play icon, before swapping currentTrack. This does
        /// not start playback; callers follow with PlayFile_Click.
        /// </summary>
        private void LoadTrack(string file)
        {
            MusicProgress.Enabled = true;
            StopFile_Click(null, null);
            player.currentTrack = file;
            UpdateGUIOnTrackLoad();
        }

        /// <summary>
        /// Ignored until a track is set. When playing, it pauses and shows the play icon; otherwise
        /// it shows the pause icon, plays and starts the timer.
        /// </summary>
        private void PlayFile_Click(object sender, EventArgs e)
        {
            if (player.currentTrack == null) return;
            if (player.IsPlaying())
            {
                player.Pause();
                clock.Stop();
                PlayFile.BackgroundImage = Properties.Resources.play;
            }
            else
            {
                PlayFile.BackgroundImage = Properties.Resources.pause;
                TrackName.Text = player.GetCurrentTrackName();
                player.Play();
                clock.Start();

            }
        }

        /// <summary>
        /// Resets the bar to 0 but leaves the current-time label text as it was.
        /// </summary>
        private void StopFile_Click(object sender, EventArgs e)
        {
            clock.Stop();
            MusicProgress.Value = 0;
            player.Stop();
            PlayFile.BackgroundImage = Properties.Resources.play;
        }

        /// <summary>
        /// A negative index (no selection) is ignored. The queue index is set before LoadTrack so
        /// UpdateGUIOnTrackLoad reselects this same row.
        /// </summary>
        private void playlist_SelectedIndexChanged(object sender)
        {
            if (playlist.SelectedIndex < 0) return;
            player.currentTrackQueueIndex = playlist.SelectedIndex;
            LoadTrack(player.queue[playlist.SelectedIndex]);
            PlayFile_Click(sender, null);
        }

        private void playlist_SizeChanged(object sender, EventArgs e)
        {
            TrackName.Location = new Point(TrackName.Location.X, playlist.Location.Y + playlist.Height);
            // The bar starts right after the current-time label, and its minimum width reaches the
            // total-duration label.
            MusicProgress.Location = new Point(currentTimePos.Location.X + currentTimePos.Width, currentTimePos.Location.Y);
            MusicProgress.MinimumSize = new Size(totalDuration.Location.X - MusicProgress.Location.X, 16);
            TrackName.Width = MusicProgress.Width = Width;
        }

        private void savePlaylistItem_Click(object sender, EventArgs e)
        {
            // Writes one queued path per line, the format loadPlaylistItem_Click reads back.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) File.WriteAllLines(saveFileDialog1.FileName, player.queue);
        }

        private void loadPlaylistItem_Click(object sender, EventArgs e)
        {
            // Swaps in the *.pl filter only for this dialog and restores the previous one
            // afterwards.
            var filter = openFileDialog1.Filter;
            openFileDialog1.Filter = "*.pl|*.pl";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Replaces the queue, then rebuilds the list from it in the same order so indices
                // match.
                player.queue = new System.Collections.Generic.List<string>(File.ReadAllLines(openFileDialog1.FileName));
                playlist.Items.Clear();
                foreach (var path in player.queue)
                {
                    playlist.Items.Add(Path.GetFileNameWithoutExtension(path));
                }
            }
            openFileDialog1.Filter = filter;
        }

        private void openFileitem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) LoadTrack(openFileDialog1.FileName);
        }

        private void addTrackItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Appends the same files to the queue and the list in the same order.
                player.queue.AddRange(openFileDialog1.FileNames);
                foreach (var path in openFileDialog1.FileNames)
                {
                    playlist.Items.Add(Path.GetFileNameWithoutExtension(path));
                }
            }
        }

        private void removeTrackItem_Click(object sender, EventArgs e)
        {
            if (playlist.SelectedIndex < 0) return;
            // The queue entry is removed first, while the list's selected index still points at
            // the matching row.
            player.queue.RemoveAt(playlist.SelectedIndex);
            playlist.Items.RemoveAt(playlist.SelectedIndex);
        }

        /// <summary>
        /// Muting shows the volumeOff image, which differs from the volumeNone image used for a low
        /// slider value.
        /// </summary>
        private void volumeKnob_Click(object sender, EventArgs e)
        {
            if (oldMusicValue == -1)
            {
                oldMusicValue = MusicVolume.Value;
                player.Volume = MusicVolume.Value = 0;
                volumeKnob.BackgroundImage = Properties.Resources.volumeOff;
            }

            else
            {
                player.Volume = MusicVolume.Value = oldMusicValue;
                MusicVolumeOnScroll(MusicVolume.Value);
                oldMusicValue = -1;
            }

        }

        private void loopButton_Click(object sender, EventArgs e)
        {
            // Loop is set to 1 before the switch, so each click shows the loopSelect image.
            player.Loop = 1;

            switch (player.Loop)
            {
                case 0:
                    loopButton.BackgroundImage = Properties.Resources.loop;
                    break;
                case 1:
                    loopButton.BackgroundImage = Properties.Resources.loopSelect;
                    break;
                case 2:
                    loopButton.BackgroundImage = Properties.Resources.loop1Select;
                    break;
            }

        }
    }
}
