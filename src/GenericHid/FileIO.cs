/*
 * Declares the Win32 access, share and open-mode flags and a kernel32 CreateFile import that
 * returns a SafeFileHandle, so an existing file or device path can be opened and its handle closed
 * by the handle object.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

namespace GenericHid
{
    sealed class FileIO
    {
        public FileIO(){}

        // constants
        internal const int FILE_SHARE_READ = 0x00000001;
        internal const int FILE_SHARE_WRITE = 0x00000002;
        /// <summary>
        /// Equals 3, letting other handles read and write the same path while this one is open.
        /// </summary>
        internal const int FILE_SHARE_READWRITE = FILE_SHARE_READ | FILE_SHARE_WRITE;
        /// <summary>
        /// Declared uint because 0x80000000 sets the sign bit and does not fit in int; OR-ing it
        /// with the int GENERIC_WRITE yields a long, so the result needs a cast before it goes to
        /// dwDesiredAccess.
        /// </summary>
        internal const uint GENERIC_READ = 0x80000000;
        internal const int GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// CreateFile returns a SafeFileHandle, so failure shows up as the handle's IsInvalid being
        /// true rather than as this raw number.
        /// </summary>
        internal const int INVALID_HANDLE_VALUE = -0x00000001;
        internal const int OPEN_EXISTING = 0x00000003;

        // API Functions
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto)]
        internal static extern SafeFileHandle CreateFile(
            string lpFileName,                         // file name
            uint dwDesiredAccess,                      // access mode
            int dwShareMode,                           // share mode
            IntPtr lpSecurityAttributes,               // SD
            int dwCreationDisposition,                 // how to create
            int dwFlagsAndAttributes,                  // file attributes
            int hTemplateFile                          // handle to template file
            );


    }
}
