using System;
using VLCInterface;

namespace MyLibVLC
{
    /// <summary>
    /// One libVLC instance, made with the given command-line options.
    /// </summary>
    public class VlcInstance
    {
        internal IntPtr Handle;

        public VlcInstance(string[] options)
        {
            Handle = LibVlc.libvlc_new(options.Length, options);
            if (Handle == IntPtr.Zero)
                throw new InvalidOperationException("libVLC failed");
        }
    }

    /// <summary>
    /// A file to play. Disposing it releases this reference only; a player keeps its own.
    /// </summary>
    public class VlcMedia : IDisposable
    {
        internal IntPtr Handle;

        public VlcMedia(VlcInstance instance, string path)
        {
            Handle = LibVlc.libvlc_media_new_path(instance.Handle, path);
            if (Handle == IntPtr.Zero)
                throw new InvalidOperationException("libVLC failed");
        }

        public void Dispose()
        {
            LibVlc.libvlc_media_release(Handle);
        }
    }

    /// <summary>
    /// Plays a media into a window. Times are in milliseconds.
    /// </summary>
    public class VlcMediaPlayer
    {
        IntPtr Handle;
        long progress;

        public VlcMediaPlayer(VlcMedia media)
        {
            Handle = LibVlc.libvlc_media_player_new_from_media(media.Handle);
            if (Handle == IntPtr.Zero)
                throw new InvalidOperationException("libVLC failed");
        }

        public VlcMedia Media
        {
            set { LibVlc.libvlc_media_player_set_media(Handle, value.Handle); }
        }

        /// <summary>
        /// The window to draw into: a window handle on Windows, an X window id elsewhere.
        /// </summary>
        public IntPtr Drawable
        {
            set
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    LibVlc.libvlc_media_player_set_hwnd(Handle, value);
                else
                    LibVlc.libvlc_media_player_set_xwindow(Handle, (uint)value.ToInt64());
            }
        }

        public void Play()
        {
            if (LibVlc.libvlc_media_player_play(Handle) != 0)
                throw new InvalidOperationException("libVLC failed");
        }

        public void Pause()
        {
            LibVlc.libvlc_media_player_pause(Handle);
        }

        public void Stop()
        {
            LibVlc.libvlc_media_player_stop(Handle);
        }

        public long length
        {
            get { return LibVlc.libvlc_media_player_get_length(Handle); }
        }

        public long position
        {
            get { return LibVlc.libvlc_media_player_get_time(Handle); }
        }

        /// <summary>
        /// Seeks to the value set; reads back the last value set.
        /// </summary>
        public long setprogress
        {
            get { return progress; }
            set { progress = value; LibVlc.libvlc_media_player_set_time(Handle, value); }
        }

        public bool IsPlaying
        {
            get { return LibVlc.libvlc_media_player_get_state(Handle) == 3; }
        }

        public bool IsPaused
        {
            get { return LibVlc.libvlc_media_player_get_state(Handle) == 4; }
        }

        public bool IsStopped
        {
            get { return LibVlc.libvlc_media_player_get_state(Handle) == 5; }
        }
    }
}
