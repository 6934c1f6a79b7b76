// Stand-in for WPF's MediaElement (PresentationFramework), which does not run under Mono.
// It opens the file, reads its real length with TagLibSharp and keeps the playback clock,
// raising MediaOpened and MediaEnded as the real element does; it makes no sound.
using System.Diagnostics;
using System.Threading;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
        {
            TimeSpan = timeSpan;
            HasTimeSpan = true;
        }

        public bool HasTimeSpan { get; }

        public TimeSpan TimeSpan { get; }
    }
}

namespace System.Windows.Controls
{
    public enum MediaState
    {
        Manual
    }

    public class MediaElement
    {
        // MediaEnded is raised on the thread that created the element, as WPF does.
        private readonly SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
        private readonly Stopwatch clock = new Stopwatch();
        private readonly Timer endTimer;
        private TimeSpan startPosition;
        private Uri source;

        public MediaElement()
        {
            endTimer = new Timer(_ => context.Post(__ => CheckEnd(), null));
        }

        public event RoutedEventHandler MediaOpened;
        public event RoutedEventHandler MediaEnded;

        public MediaState LoadedBehavior { get; set; }
        public MediaState UnloadedBehavior { get; set; }
        public double Volume { get; set; }
        public Duration NaturalDuration { get; private set; }

        public Uri Source
        {
            get { return source; }
            set
            {
                Stop();
                source = value;
                using (var file = TagLib.File.Create(value.LocalPath))
                    NaturalDuration = new Duration(file.Properties.Duration);
                MediaOpened?.Invoke(this, new RoutedEventArgs());
            }
        }

        public TimeSpan Position
        {
            get
            {
                var position = startPosition + clock.Elapsed;
                return position < NaturalDuration.TimeSpan ? position : NaturalDuration.TimeSpan;
            }
            set
            {
                startPosition = value < NaturalDuration.TimeSpan ? value : NaturalDuration.TimeSpan;
                if (clock.IsRunning) clock.Restart();
                ScheduleEnd();
            }
        }

        public void Play()
        {
            clock.Start();
            ScheduleEnd();
        }

        public void Pause()
        {
            startPosition = Position;
            clock.Reset();
            ScheduleEnd();
        }

        public void Stop()
        {
            Pause();
            startPosition = TimeSpan.Zero;
        }

        private void ScheduleEnd()
        {
            // Position never passes the length, so the time left is never negative.
            endTimer.Change(clock.IsRunning ? NaturalDuration.TimeSpan - Position : Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        }

        private void CheckEnd()
        {
            if (!clock.IsRunning) return;
            if (Position < NaturalDuration.TimeSpan)
            {
                ScheduleEnd();
                return;
            }
            Pause();
            MediaEnded?.Invoke(this, new RoutedEventArgs());
        }
    }
}
