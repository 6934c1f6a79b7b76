/*
 * Wraps a media element kept in manual mode and plays tracks from a public list of paths. Callers
 * fill the queue and index, then call Play with a path. At each track end, the ended handler
 * replays, advances, wraps or stops according to the loop mode, then notifies the UI callback. The
 * paused flag is set only by Play, Pause and Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OwOMusicPlayer
{
    class MusicPlayer
    {
        private System.Windows.Controls.MediaElement player;
        private TimeSpan trackPosition;
        /// <summary>
        /// Setting a path also loads it into the element, so the text must form an absolute Uri,
        /// such as a full file path.
        /// </summary>
        public string currentTrack 
        {
            get
            {
                return currentTrackFileName;
            }
            set 
            {
                currentTrackFileName = value;
                player.Source = new Uri(value);
            }
        }
        private bool isPaused;

        private bool isMediaOpened;
        private string currentTrackFileName;

        /// <summary>
        /// Strips folder and extension, so C:\music\song.mp3 gives song.
        /// </summary>
        public string GetCurrentTrackName()
        {
            return System.IO.Path.GetFileNameWithoutExtension(currentTrack);
        }

        public double Volume{
            get
            {
               
                return player.Volume;


            }
            set
            {

               
                // Takes a percent and stores min(value, 100) / 100: 40 gives 0.4 and 150 gives
                // 1.0. The getter returns that fraction.
                player.Volume = (100 - (100 - value + Math.Abs(100 - value))/2)/100;
            }
    }

        private int _loopFlags;

        /// <summary>
        /// Mode 0 stops at the queue end, 1 wraps to the start, and 2 repeats the current track.
        /// </summary>
        public int Loop
        {
            get
            {
                return _loopFlags;
            }
            set
            {
                // The assigned value is ignored; each set advances the mode from 0 to 1 to 2 and
                // back to 0.
                switch (_loopFlags)
                {
                    case 0:
                        _loopFlags = 1;
                        break;
                    case 1:
                        _loopFlags = _loopFlags << 1;
                        break;
                    case 2:
                        _loopFlags = 0;
                        break;
                }
            }
        }

        public List<string> queue;

        public int currentTrackQueueIndex;

        public System.Windows.RoutedEventHandler UIOnMediaEnd;
        public MusicPlayer()
        {
            player = new System.Windows.Controls.MediaElement();
            // Manual behavior means playback starts and stops only through the Play, Pause and
            // Stop calls.
            player.LoadedBehavior = System.Windows.Controls.MediaState.Manual;
            player.UnloadedBehavior = System.Windows.Controls.MediaState.Manual;
            queue = new List<string>();
            isPaused = true;

            player.MediaOpened += (sender, e) =>
            {

                isMediaOpened = true;
            };

            player.MediaEnded += (sender, e) =>
            {
                isMediaOpened = false;
            };

            player.MediaEnded += (sender, e) =>
            {
                // Repeat mode replays the same path without moving the index or calling the UI
                // callback.
                if (_loopFlags == 2)
                {
                    Play(this.currentTrack);
                }
                else
                {
                    currentTrackQueueIndex++;
                    if (currentTrackQueueIndex >= queue.Count)
                    {
                        if (_loopFlags == 0)
                        {
                            // Without looping, the index steps back to the last track, and
                            // playback ends with no UI callback.
                            currentTrackQueueIndex--;
                            return;
                        }
                        else
                        {
                            currentTrackQueueIndex = 0;
                        }
                    }
                    Play(queue[currentTrackQueueIndex]);
                    // The UI learns of a track change only here, after the next track has started.
                    UIOnMediaEnd(sender, e);
                }
            };


        }

        public MusicPlayer(string fileLocation) : this()
        {
            // Loads the file without starting it; call Play() to begin.
            player.Source = new Uri(fileLocation);
        }

        public void Play()
        {
            isPaused = false;
            player.Play();
        }

        public void Play(string file)
        {
            isPaused = false;
            this.currentTrack = file;
            player.Play();
        }

        public void Pause()
        {
            isPaused=true;
            player.Pause();
        }

        public void Stop()
        {
            player.Stop();
            isPaused = true;
        }


        /// <summary>
        /// Spins until the element reports a known duration, so call it only after a source is set.
        /// </summary>
        public double CurrentTrackDuration()
        {
            while (!player.NaturalDuration.HasTimeSpan);
            return player.NaturalDuration.TimeSpan.TotalSeconds;
     
        }

        public TimeSpan CurrentTrackDurationInTimeSpan()
        {
            while (!player.NaturalDuration.HasTimeSpan) ;
            return player.NaturalDuration.TimeSpan;

        }

        public double GetCurrentPositionSeconds()
        {
            return player.Position.TotalSeconds;
        }

        public TimeSpan GetCurrentPositionInTimeSpan()
        {
            return player.Position;
        }

        public void ChangeMusicPosition(int value)
        {
            player.Position = new TimeSpan(0, 0, value);
        }

        public bool IsPlaying()
        {
            return !isPaused;
        }
    }
}
