/*
 * Drives a real Form1 through its private fields, protected handlers and file dialogs, and checks
 * what its labels, sliders, buttons and MusicPlayer show after each user action. The constructor
 * swaps the resource manager of Properties.Resources, so button images carry their resource names
 * in Tag. Start builds and shows the form, Find reaches its private fields by reflection, and
 * Mouse, Pick, Answer and AddTracks stand in for the user. Pump runs the message loop until a
 * condition holds, since clock ticks and track ends arrive as queued callbacks. Wav writes silent
 * test tracks of an exact length into a shared temp folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ReaLTaiizor.Controls;
using Xunit;

namespace OwOMusicPlayer.Tests
{
    /// <summary>
    /// Each job of the player, driven through a real Form1 as Program.Main builds it.
    /// </summary>
    public class PlayerJobsTests : IDisposable
    {
        /// <summary>
        /// One folder serves every test, so files written under the same name by different tests
        /// overwrite each other.
        /// </summary>
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "owo-tests")).FullName;
        /// <summary>
        /// Set by Start; Dispose expects Start to have run.
        /// </summary>
        private Form1 form;

        public PlayerJobsTests()
        {
            // Every resource image comes back tagged with its name, so a test can tell which one a button shows.
            typeof(Properties.Resources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new TaggedImages());
        }

        public void Dispose()
        {
            // Playback is stopped through the form's own Stop button before the form goes away.
            Find<Button>("StopFile").PerformClick();
            form.Dispose();
        }

        [Fact]
        public void StartShowsAnEmptyPlayer()
        {
            Start("");
            Assert.Empty(Find<MetroListBox>("playlist").Items);
            Assert.Equal("00:00:00", Find<Label>("currentTimePos").Text);
            Assert.Equal("00:00:00", Find<Label>("totalDuration").Text);
            Assert.False(Find<HopeTrackBar>("MusicProgress").Enabled);
            Assert.Equal(50, Find<HopeTrackBar>("MusicVolume").Value);
            Assert.Equal(0.5, Player.Volume);
            // At the starting volume of 50 the speaker image is the full one.
            Assert.Equal("volumeFull", Find<Button>("volumeKnob").BackgroundImage.Tag);
            Assert.False(Player.IsPlaying());
        }

        [Fact]
        public void FileGivenAtLaunchIsShownAndPlays()
        {
            Start(Wav("launched", 2));
            Assert.Equal("launched", Find<Label>("TrackName").Text);
            Assert.Equal("00:00:02", Find<Label>("totalDuration").Text);
            Assert.Equal(2, Find<HopeTrackBar>("MusicProgress").MaxValue);
            Assert.True(Player.IsPlaying());
        }

        [Fact]
        public void FileHandedOverByWmCopyDataIsLoadedAndPlayed()
        {
            Start("");
            var path = Wav("handed over", 2);
            CopyDataStruct dS;
            dS.dwData = IntPtr.Zero;
            // The byte count includes the terminating null, in the platform's default character
            // size, matching what StringToHGlobalAuto writes.
            dS.cbData = (path.Length + 1) * Marshal.SystemDefaultCharSize;
            dS.lpData = Marshal.StringToHGlobalAuto(path);
            var lParam = Marshal.AllocHGlobal(Marshal.SizeOf(dS));
            Marshal.StructureToPtr(dS, lParam, false);
            // 0x004A is WM_COPYDATA. WndProc is protected, so the message is delivered by
            // reflection rather than through the window.
            var args = new object[] { Message.Create(form.Handle, 0x004A, IntPtr.Zero, lParam) };
            typeof(Form1).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Assert.Equal("handed over", Find<Label>("TrackName").Text);
            Assert.True(Player.IsPlaying());
        }

        [Fact]
        public void OpenFileShowsTheTrackWithoutPlaying()
        {
            Start("");
            Answer(Wav("opened", 3));
            Menu("openFileitem").PerformClick();
            Assert.Equal("opened", Find<Label>("TrackName").Text);
            Assert.Equal("00:00:03", Find<Label>("totalDuration").Text);
            Assert.True(Find<HopeTrackBar>("MusicProgress").Enabled);
            Assert.False(Player.IsPlaying());
        }

        [Fact]
        public void PlayButtonTogglesPlaybackAndDoesNothingWithoutATrack()
        {
            Start("");
            var play = Find<Button>("PlayFile");
            play.PerformClick();
            Assert.False(Player.IsPlaying());
            // A null Tag means the button still shows an image that did not come through
            // Properties.Resources, so the click without a track changed nothing.
            Assert.Null(play.BackgroundImage.Tag);

            Answer(Wav("toggled", 2));
            Menu("openFileitem").PerformClick();
            play.PerformClick();
            Assert.True(Player.IsPlaying());
            Assert.Equal("pause", play.BackgroundImage.Tag);
            play.PerformClick();
            Assert.False(Player.IsPlaying());
            Assert.Equal("play", play.BackgroundImage.Tag);
        }

        [Fact]
        public void StopButtonStopsAndRewinds()
        {
            Start(Wav("stopped", 3));
            // Playback must first move past 0.3 s, so the rewind to 0 can be seen.
            Assert.True(Pump(() => Player.GetCurrentPositionSeconds() > 0.3));
            Find<Button>("StopFile").PerformClick();
            Assert.False(Player.IsPlaying());
            Assert.Equal(0, Player.GetCurrentPositionSeconds());
            Assert.Equal(0, Find<HopeTrackBar>("MusicProgress").Value);
            Assert.Equal("play", Find<Button>("PlayFile").BackgroundImage.Tag);
        }

        [Fact]
        public void ClockShowsTheElapsedTime()
        {
            Start(Wav("clocked", 3));
            var elapsed = Find<Label>("currentTimePos");
            // The label and the seek bar both count whole seconds, so after one second of play
            // they read 00:00:01 and 1.
            Assert.True(Pump(() => elapsed.Text == "00:00:01"));
            Assert.Equal(1, Find<HopeTrackBar>("MusicProgress").Value);
        }

        [Fact]
        public void ClickOrDragOnTheSeekBarMovesPlayback()
        {
            Start(Wav("sought", 4));
            var bar = Find<HopeTrackBar>("MusicProgress");
            // A click is replayed as press, release and click at half the width. With a 4 s track,
            // MoveTo gives round(0.5 × 4) = 2. The position may run a little past 2 before it is
            // read.
            Mouse(bar, "MouseDown", bar.Width / 2);
            Mouse(bar, "MouseUp", bar.Width / 2);
            Mouse(bar, "MouseClick", bar.Width / 2);
            Assert.InRange(Player.GetCurrentPositionSeconds(), 2, 2.4);

            Mouse(bar, "MouseDown", 0);
            // The press at 0 sets Value 0, and the move with the left button held gives round(0.75
            // × 4) = 3.
            Mouse(bar, "MouseMove", bar.Width * 3 / 4);
            Mouse(bar, "MouseUp", bar.Width * 3 / 4);
            Assert.Equal(3, bar.Value);
            Assert.InRange(Player.GetCurrentPositionSeconds(), 3, 3.4);
        }

        [Fact]
        public void VolumeSliderSetsTheVolumeAndTheSpeakerImage()
        {
            Start("");
            var volume = Find<HopeTrackBar>("MusicVolume");
            var knob = Find<Button>("volumeKnob");
            // Pressing at full width sets the maximum, and dragging to 3/10 gives 30 on this 0–100
            // slider. The player reports that as 0.3.
            Mouse(volume, "MouseDown", volume.Width);
            Mouse(volume, "MouseMove", volume.Width * 3 / 10);
            Mouse(volume, "MouseUp", volume.Width * 3 / 10);
            Assert.Equal(30, volume.Value);
            Assert.Equal(0.3, Player.Volume, 3);
            Assert.Equal("volumeLow", knob.BackgroundImage.Tag);
            volume.Value = 5;
            // 5 shows the "none" speaker, 30 the low one, and 80 the full one.
            Assert.Equal("volumeNone", knob.BackgroundImage.Tag);
            volume.Value = 80;
            Assert.Equal("volumeFull", knob.BackgroundImage.Tag);
            // The player caps the volume at 100.
            Player.Volume = 150;
            Assert.Equal(1, Player.Volume);
        }

        [Fact]
        public void MuteButtonMutesAndBringsBackTheVolume()
        {
            Start("");
            var knob = Find<Button>("volumeKnob");
            Find<HopeTrackBar>("MusicVolume").Value = 80;
            // Muting sets the slider to 0, and the second click restores the 80 it held before.
            knob.PerformClick();
            Assert.Equal(0, Find<HopeTrackBar>("MusicVolume").Value);
            Assert.Equal(0, Player.Volume);
            Assert.Equal("volumeOff", knob.BackgroundImage.Tag);
            knob.PerformClick();
            Assert.Equal(80, Find<HopeTrackBar>("MusicVolume").Value);
            Assert.Equal(0.8, Player.Volume);
            Assert.Equal("volumeFull", knob.BackgroundImage.Tag);
        }

        [Fact]
        public void LoopButtonCyclesOffAllOne()
        {
            Start("");
            var loop = Find<Button>("loopButton");
            // From off, each click moves to all, then one, then back to off. Loop reads 0 again
            // after the full cycle.
            foreach (var expected in new[] { "loopSelect", "loop1Select", "loop" })
            {
                loop.PerformClick();
                Assert.Equal(expected, loop.BackgroundImage.Tag);
            }
            Assert.Equal(0, Player.Loop);
        }

        [Fact]
        public void TrackEndPlaysTheNextQueueEntry()
        {
            Start("");
            AddTracks(Wav("first", 1), Wav("second", 2));
            Pick(0);
            // The first track lasts 1 s, well inside Pump's default 3 s, after which the queue
            // index moves to the second entry.
            Assert.True(Pump(() => Player.currentTrackQueueIndex == 1));
            Assert.Equal(1, Find<MetroListBox>("playlist").SelectedIndex);
            Assert.Equal("second", Find<Label>("TrackName").Text);
            Assert.Equal("00:00:02", Find<Label>("totalDuration").Text);
            Assert.True(Player.IsPlaying());
        }

        [Fact]
        public void TrackEndFollowsTheLoopMode()
        {
            Start("");
            AddTracks(Wav("first", 2), Wav("last", 1));
            var loop = Find<Button>("loopButton");

            // Off: playback stays ended on the last entry.
            Pick(1);
            // The wait lasts until the last track reaches its 1 s end. The extra 0.2 s lets any
            // end handling run. Position stays at the length, because the MediaElement stub clamps
            // it there after pausing.
            Assert.True(Pump(() => Player.GetCurrentPositionSeconds() >= 1, 2.5));
            Pump(() => false, 0.2);
            Assert.Equal(1, Player.currentTrackQueueIndex);
            Assert.Equal(1, Player.GetCurrentPositionSeconds());

            // All: wraps to the first entry.
            loop.PerformClick();
            Pick(1);
            Assert.True(Pump(() => Player.currentTrackQueueIndex == 0, 2.5));
            Assert.Equal("first", Find<Label>("TrackName").Text);
            Assert.Equal(0, Find<MetroListBox>("playlist").SelectedIndex);

            // One: the current track starts again.
            loop.PerformClick();
            Pick(1);
            // Position rising past 0.5 and then falling below it can only mean the same track
            // started again.
            Assert.True(Pump(() => Player.GetCurrentPositionSeconds() > 0.5, 2));
            Assert.True(Pump(() => Player.GetCurrentPositionSeconds() < 0.5, 2));
            Assert.Equal(1, Player.currentTrackQueueIndex);
            Assert.Equal("last", Player.GetCurrentTrackName());
            Assert.True(Player.IsPlaying());
        }

        [Fact]
        public void AddTrackAppendsToTheQueueAndTheList()
        {
            Start("");
            string a = Wav("one", 1), b = Wav("two", 1), c = Wav("three", 1);
            AddTracks(a);
            AddTracks(b, c);
            Assert.Equal(new[] { a, b, c }, Player.queue);
            Assert.Equal(new object[] { "one", "two", "three" }, Find<MetroListBox>("playlist").Items.Cast<object>());
        }

        [Fact]
        public void RemoveTrackRemovesTheSelectedEntryOnly()
        {
            Start("");
            string a = Wav("one", 1), b = Wav("two", 1);
            AddTracks(a, b);
            var playlist = Find<MetroListBox>("playlist");
            // With nothing selected, removing changes nothing.
            Menu("removeTrackItem").PerformClick();
            Assert.Equal(2, playlist.Items.Count);
            // Setting SelectedIndex from code does not raise MetroListBox's SelectedIndexChanged,
            // so this selects without starting playback.
            playlist.SelectedIndex = 0;
            Menu("removeTrackItem").PerformClick();
            Assert.Equal(new[] { b }, Player.queue);
            Assert.Equal(new object[] { "two" }, playlist.Items.Cast<object>());
        }

        [Fact]
        public void PickedTrackPlaysAndOpenFileIsNotOverriddenByTheList()
        {
            Start("");
            AddTracks(Wav("one", 2), Wav("two", 2));
            Answer(Wav("outside", 3));
            Menu("openFileitem").PerformClick();
            Assert.Equal("outside", Find<Label>("TrackName").Text);
            Assert.Equal("00:00:03", Find<Label>("totalDuration").Text);

            Pick(1);
            Assert.Equal("two", Find<Label>("TrackName").Text);
            Assert.Equal(1, Player.currentTrackQueueIndex);
            Assert.True(Player.IsPlaying());
        }

        [Fact]
        public void SavePlaylistWritesOnePathPerLine()
        {
            Start("");
            string a = Wav("one", 1), b = Wav("two", 1);
            AddTracks(a, b);
            var saved = Path.Combine(Dir, Guid.NewGuid() + ".pl");
            Answer(saved);
            Menu("savePlaylistItem").PerformClick();
            Assert.Equal(new[] { a, b }, File.ReadAllLines(saved));
        }

        [Fact]
        public void LoadPlaylistReplacesTheQueueAndTheList()
        {
            Start("");
            AddTracks(Wav("old", 1));
            string a = Wav("one", 1), b = Wav("two", 1), saved = Path.Combine(Dir, "loaded.pl");
            File.WriteAllLines(saved, new[] { a, b });
            Answer(saved);
            Menu("loadPlaylistItem").PerformClick();
            Assert.Equal(new[] { a, b }, Player.queue);
            Assert.Equal(new object[] { "one", "two" }, Find<MetroListBox>("playlist").Items.Cast<object>());
        }

        [Fact]
        public void ResizeKeepsTrackNameAndSeekBarUnderTheList()
        {
            Start("");
            form.Size = new System.Drawing.Size(form.Width + 200, form.Height + 100);
            var name = Find<Label>("TrackName");
            var bar = Find<HopeTrackBar>("MusicProgress");
            var elapsed = Find<Label>("currentTimePos");
            // After the resize the track name sits directly under the list and spans the form, and
            // the seek bar starts at the elapsed-time label's top right corner.
            Assert.Equal(Find<MetroListBox>("playlist").Bottom, name.Top);
            Assert.Equal(new System.Drawing.Point(elapsed.Right, elapsed.Top), bar.Location);
            Assert.Equal(form.Width, name.Width);
        }

        private MusicPlayer Player => Find<MusicPlayer>("player");

        private void Start(string path)
        {
            form = new Form1(path);
            form.Show();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field name fails here with a
        /// NullReferenceException.
        /// </summary>
        private T Find<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private ToolStripMenuItem Menu(string name) => Find<ToolStripMenuItem>(name);

        private void AddTracks(params string[] paths)
        {
            // Several files are typed as quoted names separated by spaces, the form a multi-select
            // dialog's name box takes.
            Answer(string.Join(" ", paths.Select(p => "\"" + p + "\"")));
            Menu("addTrackItem").PerformClick();
        }

        /// <summary>Picks a playlist item as a mouse press and release on it would.</summary>
        private void Pick(int index)
        {
            var playlist = Find<MetroListBox>("playlist");
            // The point is the vertical middle of the item's row, for example index 1 with
            // ItemHeight 13 gives y = 19. This assumes the list is not scrolled.
            int y = index * playlist.ItemHeight + playlist.ItemHeight / 2;
            Mouse(playlist, "MouseDown", 5, y);
            Mouse(playlist, "MouseUp", 5, y);
        }

        private static void Mouse(Control control, string what, int x, int y = 5)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            // The On… method is found on Control and invoked by reflection, which still dispatches
            // to overrides such as the stubs' OnMouseDown. It also raises the matching event that
            // the form handles.
            typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>Answers the next file dialog as a user would: types the file name and presses OK.</summary>
        private static void Answer(string fileName)
        {
            // The dialog blocks the calling code, so the answer has to be armed before the menu
            // click. The timer's ticks then run inside the dialog's own message loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Any open form other than Form1 is taken to be the dialog. The timer keeps
                // polling until one appears.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (dialog == null) return;
                timer.Stop();
                // The first editable combo box is taken as the file-name box.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// DoEvents lets timer ticks and posted callbacks run on this thread, including the
        /// MediaElement stub's end check. The final call to done() counts a condition that is met
        /// right at the deadline.
        /// </summary>
        private static bool Pump(Func<bool> done, double seconds = 3)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>Writes a WAV file of silence, 8 kHz, 16-bit mono.</summary>
        private static string Wav(string name, int seconds)
        {
            var path = Path.Combine(Dir, name + ".wav");
            // At 8000 samples per second and 2 bytes per sample, a second takes 16000 bytes, so 3
            // s gives 48000 data bytes. The length is read back from these figures.
            int size = 16000 * seconds;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after this field: the 36 bytes of header that
                // follow plus the data.
                w.Write(36 + size);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                // The header fields are, in order: PCM format 1, one channel, 8000 Hz, 16000 bytes
                // per second, 2 bytes per sample frame, and 16 bits.
                w.Write(8000);
                w.Write(16000);
                w.Write((short)2);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(size);
                w.Write(new byte[size]);
            }
            return path;
        }

        private class TaggedImages : ResourceManager
        {
            /// <summary>
            /// Every lookup gets a fresh 1×1 bitmap whatever the culture, so assertions can compare
            /// only the name.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture) => new System.Drawing.Bitmap(1, 1) { Tag = name };
        }
    }
}
