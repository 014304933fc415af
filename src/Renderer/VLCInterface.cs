/*
 * Declares libVLC's C functions as P/Invoke entry points in the library named libvlc, which the
 * runtime resolves to the platform's file name. Handles pass as IntPtr, times as 64-bit
 * millisecond counts, and strings as ANSI C strings.
 */
using System;
using System.Runtime.InteropServices;

namespace VLCInterface
{
    /// <summary>
    /// The parts of libVLC's C API that MyLibVLC calls.
    /// </summary>
    internal static class LibVlc
    {
        /// <summary>
        /// argc must equal argv's length; the strings go as a C array of char pointers. A zero
        /// handle means no instance was created.
        /// </summary>
        [DllImport("libvlc")]
        public static extern IntPtr libvlc_new(int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] argv);

        [DllImport("libvlc")]
        public static extern IntPtr libvlc_media_new_path(IntPtr instance, [MarshalAs(UnmanagedType.LPStr)] string path);

        [DllImport("libvlc")]
        public static extern void libvlc_media_release(IntPtr media);

        [DllImport("libvlc")]
        public static extern IntPtr libvlc_media_player_new_from_media(IntPtr media);

        [DllImport("libvlc")]
        public static extern void libvlc_media_player_set_media(IntPtr player, IntPtr media);

        /// <summary>
        /// Returns 0 when playback starts and -1 on error; VlcMediaPlayer.Play turns a nonzero
        /// result into an exception.
        /// </summary>
        [DllImport("libvlc")]
        public static extern int libvlc_media_player_play(IntPtr player);

        [DllImport("libvlc")]
        public static extern void libvlc_media_player_pause(IntPtr player);

        [DllImport("libvlc")]
        public static extern void libvlc_media_player_stop(IntPtr player);

        [DllImport("libvlc")]
        public static extern long libvlc_media_player_get_length(IntPtr player);

        [DllImport("libvlc")]
        public static extern long libvlc_media_player_get_time(IntPtr player);

        [DllImport("libvlc")]
        public static extern void libvlc_media_player_set_time(IntPtr player, long time);

        /// <summary>0 nothing, 1 opening, 2 buffering, 3 playing, 4 paused, 5 stopped, 6 ended, 7 error.</summary>
        [DllImport("libvlc")]
        public static extern int libvlc_media_player_get_state(IntPtr player);

        /// <summary>
        /// Takes a 32-bit X11 window id, hence uint, while set_hwnd below takes a Windows window
        /// handle.
        /// </summary>
        [DllImport("libvlc")]
        public static extern void libvlc_media_player_set_xwindow(IntPtr player, uint drawable);

        [DllImport("libvlc")]
        public static extern void libvlc_media_player_set_hwnd(IntPtr player, IntPtr drawable);
    }
}
