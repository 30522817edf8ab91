// Stand-in for the Windows Media Player COM interop types (there is no COM here): it keeps the
// file name, volume and play state it is given, and plays no sound.
namespace MediaPlayer
{
    public enum MPPlayStateConstants
    {
        mpStopped = 0,
        mpPaused = 1,
        mpPlaying = 2
    }

    public class MediaPlayerClass
    {
        public string FileName { get; set; }

        public int Volume { get; set; }

        public MPPlayStateConstants PlayState { get; private set; }

        public void Play()
        {
            PlayState = MPPlayStateConstants.mpPlaying;
        }

        public void Stop()
        {
            PlayState = MPPlayStateConstants.mpStopped;
        }
    }
}
