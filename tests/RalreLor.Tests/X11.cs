/*
 * Reads and drives the X server behind the test's windows through libX11 calls. One display
 * connection, opened when the class is first used, serves both methods. ShownWindows lists the
 * root window's children and keeps those that are viewable and not override-redirect. Close sends
 * one of them the WM_DELETE_WINDOW client message that a window manager sends for its close
 * button.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RalreLor.Tests
{
    /// <summary>
    /// The test's X display, seen and used as a window manager would: the top-level windows that
    /// are shown, and the close request (WM_DELETE_WINDOW) sent to one of them.
    /// </summary>
    static class X11
    {
        const string Lib = "libX11.so.6";
        [DllImport(Lib)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Lib)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Lib)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Lib)] static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out Attributes attributes);
        [DllImport(Lib)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(Lib)] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessage e);
        [DllImport(Lib)] static extern int XFlush(IntPtr display);
        [DllImport(Lib)] static extern int XFree(IntPtr data);

        /// <summary>
        /// Field order follows Xlib's XWindowAttributes; C long and pointer fields are IntPtr so
        /// the layout holds on 64-bit Linux, where long is 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct Attributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int window_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        /// <summary>
        /// Size 192 matches the XEvent union on 64-bit builds, and XSendEvent reads a whole event.
        /// data0 and data1 are the first two longs of the message data, used with format 32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct ClientMessage
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, message_type;
            public int format;
            public IntPtr data0, data1;
        }

        static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        /// <summary>The mapped top-level windows that a window manager would manage (not popups).</summary>
        public static List<IntPtr> ShownWindows()
        {
            var shown = new List<IntPtr>();
            // XQueryTree allocates the children array, which is freed below with XFree; it lists
            // the root's children in stacking order, bottom first.
            XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count);
            for (int i = 0; i < count; i++)
            {
                IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // map_state 2: IsViewable.
                if (XGetWindowAttributes(display, w, out Attributes a) != 0 && a.map_state == 2 && a.override_redirect == 0)
                    shown.Add(w);
            }
            if (children != IntPtr.Zero) XFree(children);
            return shown;
        }

        /// <summary>Asks the window's program to close it, as a window manager's close button does.</summary>
        public static void Close(IntPtr window)
        {
            var e = new ClientMessage
            {
                type = 33, // ClientMessage
                window = window,
                message_type = XInternAtom(display, "WM_PROTOCOLS", false),
                format = 32,
                data0 = XInternAtom(display, "WM_DELETE_WINDOW", false),
            };
            // An empty event mask sends the event to the client that created the window rather
            // than to selected listeners; XFlush pushes it out at once.
            XSendEvent(display, window, false, IntPtr.Zero, ref e);
            XFlush(display);
        }
    }
}
