/*
 * Maps a file, or on Windows an unnamed page-file-backed region, into process memory for sharing,
 * and offers static helpers that copy bytes and marshal structures between managed arrays and
 * unmanaged pointers. SharedAlloc is the entry point: it takes a Win32 path (CreateFile,
 * CreateFileMapping, MapViewOfFile) or a libc path (fopen, ftruncate, mmap) depending on
 * OsCfg.IsWindows, may take a one-byte lock at file offset 0, and stores the handles in instance
 * fields. Close, reached through Free or the finalizer, releases them in reverse order, and
 * SharedLock and SharedUnlock toggle the same lock through SetFileLock. An instance holds at most
 * one mapping at a time; a nonzero m_ipMemory marks it as in use.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS {
    ///<summary>
    /// interface to meory management functions
    ///</summary>
    public class OsMem {

        #region construction
        /// <summary>
        /// Cached result of GetPageSize; zero means not yet queried. It is static, so every
        /// instance shares it, and nothing resets it.
        /// </summary>
        static uint ms_u32PageSize = 0;

        /// <summary>
        /// Starts with no handles and no mapping; SharedAlloc fills these fields and Close clears
        /// them again.
        /// </summary>
        public OsMem() {
            m_fsFile = null;
            m_hFile = System.IntPtr.Zero;
            m_ipFileMapping = System.IntPtr.Zero;
            m_ipMemory = System.IntPtr.Zero;
            m_blLocked = false;
        }

        /// <summary>
        /// Releases a mapping the caller never freed; Close returns at once when nothing is mapped,
        /// so running after Free does nothing.
        /// </summary>
        ~OsMem() {
            Close();
        }
        #endregion construction

        #region methods
        /// <summary>
        /// On Windows this is the allocation granularity, not dwPageSize, because file-size
        /// rounding in SharedAlloc and MapViewOfFile offsets work in that unit; elsewhere it is
        /// libc getpagesize. The query runs once and is cached in ms_u32PageSize.
        /// </summary>
        public static uint GetPageSize() {
            if (ms_u32PageSize == 0) {
                // Determine if the OS is Windows or POSIX based.
                if (System.Environment.OSVersion.ToString().Contains("Microsoft Windows")) {
                    SYSTEM_INFO info = new SYSTEM_INFO();
                    GetSystemInfo(ref info);
                    ms_u32PageSize = info.dwAllocationGranularity;
                }
                else {
                    ms_u32PageSize = (uint)getpagesize();
                }
            }

            return ms_u32PageSize;
        }

        /// <summary>
        /// Returns the address of the mapped bytes at a_u32Offset, or IntPtr.Zero after logging on
        /// any failure. a_u32Size is the mapping size and a_u32View the number of bytes to map;
        /// only Open may pass 0 for either and take it from the file. A null or empty a_strFile
        /// gives an unnamed page-file-backed mapping on Windows, while a null name is refused on
        /// other systems.
        /// </summary>
        public IntPtr SharedAlloc(
             OsSharedAlloc a_ossharedalloc
            , string a_strFile //can be null if memory is not tied to file???
            , uint a_u32Size
            , uint a_u32Offset
            , uint a_u32View
            , OsSharedLock a_ossharedlock
        ) {
            // Starts as the requested size, so an unnamed Windows mapping, which never reads a
            // file, still has a size for FixViewSize. The Windows file path always replaces it
            // with the file's length, the POSIX path only for Open with size 0.
            uint u32FileSize = a_u32Size;

            // One mapping per instance: a second call is refused until Free releases the first.
            if (m_ipMemory != IntPtr.Zero) {
                Log.WriteMessage("memory already created");
                return IntPtr.Zero;
            }

            // The parameters are uint, so <= 0 means exactly 0; only Open may leave view and size
            // at 0 and take them from the existing file.
            if (a_ossharedalloc != OsSharedAlloc.Open && a_u32View <= 0) {
                Log.WriteMessage("view can only be -1 for open");
                return IntPtr.Zero;
            }
            if (a_ossharedalloc != OsSharedAlloc.Open && a_u32Size <= 0) {
                Log.WriteMessage("size can only be -1 for open");
                return IntPtr.Zero;
            }

            // Save the file's name in the local class for posterity.
            if (a_strFile == null) {
                // On POSIX, SetFileLock reopens the file by m_szFile, so the name is stored before
                // any lock is taken.
                m_szFile = "";
            }
            else {
                m_szFile = a_strFile;
            }

            if (OsCfg.IsWindows()) {
                bool blCreateFile = false;
                // Zero means no extra attributes; only the temporary modes add DeleteOnClose,
                // which removes the file once its last handle closes.
                FileAttributes dwFlagsAndAttributes = (FileAttributes)0;

                CreationDisposition dwCreationDisposition;
                // Create modes overwrite an existing file, CreateNew modes fail if it exists, Open
                // needs it to exist and OpenAlways creates it when missing. Only the four Create
                // modes set blCreateFile, which later decides both IfCreated locking and resizing;
                // Undefined and Last are refused.
                switch (a_ossharedalloc) {
                    default:
                        Log.WriteMessage("unsupported shared memory type");
                        return IntPtr.Zero;
                    case OsSharedAlloc.CreateTemp:
                        dwCreationDisposition = CreationDisposition.CreateAlways;
                        dwFlagsAndAttributes |= FileAttributes.DeleteOnClose;
                        blCreateFile = true;
                        break;
                    case OsSharedAlloc.Create:
                        dwCreationDisposition = CreationDisposition.CreateAlways;
                        blCreateFile = true;
                        break;
                    case OsSharedAlloc.CreateNewTemp:
                        dwCreationDisposition = CreationDisposition.New;
                        dwFlagsAndAttributes |= FileAttributes.DeleteOnClose;
                        blCreateFile = true;
                        break;
                    case OsSharedAlloc.CreateNew:
                        dwCreationDisposition = CreationDisposition.New;
                        blCreateFile = true;
                        break;
                    case OsSharedAlloc.Open:
                        dwCreationDisposition = CreationDisposition.OpenExisting;
                        break;
                    case OsSharedAlloc.OpenAlways:
                        dwCreationDisposition = CreationDisposition.OpenAlways;
                        break;
                };

                // Without a file name the handle is the invalid-handle value, and CreateFileMapping
                // then backs the mapping with the page file.
                if (string.IsNullOrEmpty(a_strFile)) {
                    // Locking and file sizing below need a real file, so with this value they are
                    // skipped and the mapping uses a_u32Size as given.
                    m_hFile = (IntPtr)(-1);
                }
                else {
                    // Read, write and delete sharing let other processes open and map the same
                    // file while this handle stays open.
                    m_hFile = CreateFile(
                        a_strFile
                        , FileAccess.GenericRead | FileAccess.GenericWrite
                        , FileShare.Read | FileShare.Write | FileShare.Delete
                        , IntPtr.Zero //lpSecurityAttributes
                        , dwCreationDisposition
                        , dwFlagsAndAttributes
                        , IntPtr.Zero // TemplateFile
                    );

                    // CreateFile reports failure with the invalid-handle value -1, not zero.
                    if ((Int64)m_hFile <= -1) {
                        Log.WriteMessage(
                            "CreateFile failed..."
                            + Marshal.GetLastWin32Error()
                            + " a_strFile=" + a_strFile
                            + " a_ossharedalloc=" + a_ossharedalloc
                            + " creationdisposition=" + dwCreationDisposition
                            + " fileattributes=" + dwFlagsAndAttributes
                        );
                        return IntPtr.Zero;
                    }

                    Log.WriteDebugMessage("a_ossharedlock=" + a_ossharedlock);
                    // The lock is one byte at offset 0 taken with LockFile, which fails at once if
                    // another handle holds it. Always locks in every mode, IfCreated only for the
                    // Create modes; a failed lock fails the whole call, and m_blLocked records
                    // success for SharedLock and SharedUnlock.
                    switch (a_ossharedlock) {
                        default:
                            Log.WriteMessage("unsupported lock type");
                            Close();
                            return IntPtr.Zero;
                        case OsSharedLock.Always:
                            try {
                                if (!LockFile(m_hFile, 0, 0, 1, 0)) {
                                    Close();
                                    return IntPtr.Zero;
                                }
                            }
                            catch {
                                Close();
                                return IntPtr.Zero;
                            }
                            m_blLocked = true;
                            break;
                        case OsSharedLock.IfCreated:
                            if (blCreateFile) {
                                try {
                                    if (!LockFile(m_hFile, 0, 0, 1, 0)) {
                                        Close();
                                        return IntPtr.Zero;
                                    }
                                }
                                catch {
                                    Close();
                                    return IntPtr.Zero;
                                }
                                m_blLocked = true;
                            }
                            break;
                        case OsSharedLock.Never:
                            break;
                    }

                    u32FileSize = GetFileSize(m_hFile, IntPtr.Zero);
                    Log.WriteDebugMessage("filesize is..." + u32FileSize);

                    // Open with size 0 adopts the existing file's length as the mapping size.
                    if ((a_ossharedalloc == OsSharedAlloc.Open) && (a_u32Size <= 0)) {
                        a_u32Size = u32FileSize;
                    }
                    // Created files, and opened files that are still empty, are grown to a_u32Size
                    // rounded up to the granularity. Example with a granularity of 65536 and a
                    // size of 5000: (5000 + 65535) & ~65535 = 65536, so the pointer moves to 65536
                    // and SetEndOfFile makes that the file length.
                    if (blCreateFile || (a_ossharedalloc == OsSharedAlloc.Open && u32FileSize == 0)) {
                        try {
                            SetFilePointer(
                                m_hFile // handle to file
                                , (int)a_u32Size + (int)GetPageSize() - 1 & ~((int)GetPageSize() - 1)  // bytes to move pointer
                                , IntPtr.Zero // bytes to move pointer
                                , MoveMethod.Begin   // move method
                            );
                        }
                        catch {
                            Log.WriteMessage("Set FileStream Position failed");
                            Close();
                            return IntPtr.Zero;
                        }
                        // SetEndOfFile cuts or extends the file at the pointer just moved, so it
                        // must run after SetFilePointer.
                        try {
                            SetEndOfFile(m_hFile);
                        }
                        catch (Exception e) {
                            Log.WriteMessage("SetEndOfFile failed: " + e.Message);
                            Close();
                            return IntPtr.Zero;
                        }
                    }
                }

                // The mapping's maximum size is a_u32Size; a zero there makes Windows use the
                // file's current size. lpName is null, so the mapping object cannot be opened by
                // name.
                m_ipFileMapping = CreateFileMapping(
                     m_hFile
                    , IntPtr.Zero // IntPtr lpFileMappingAttributes,
                    , PageProtection.ReadWrite // uint flProtect,
                    , 0 // uint dwMaximumSizeHigh,
                    , a_u32Size // uint dwMaximumSizeLow,
                    , null // string lpName
                );
                if (m_ipFileMapping == IntPtr.Zero) {
                    Log.WriteMessage("unable to create file map");
                    Close();
                    return IntPtr.Zero;
                }

                // FixViewSize turns 0 or uint.MaxValue into everything from a_u32Offset to the end
                // of the file and caps other values at a_u32Size minus the offset.
                uint u32View = FixViewSize(a_u32View, u32FileSize, a_u32Size, a_u32Offset); // truncate view size to file size
                // a_u32Offset reaches MapViewOfFile unchanged, so callers must pass a multiple of
                // the granularity from GetPageSize; no alignment is done on this path.
                m_ipMemory = MapViewOfFile(
                    m_ipFileMapping
                    , FILE_MAP_WRITE | FILE_MAP_READ // uint dwDesiredAccess
                    , 0 // uint dwFileOffsetHigh
                    , a_u32Offset // uint dwFileOffsetLow
                    , u32View // uint dwNumberOfBytesToMap
                );
                if (m_ipMemory == IntPtr.Zero) {
                    Log.WriteMessage(
                        "unable to map view of file..."
                        + Marshal.GetLastWin32Error()
                        + " (u32View=" + u32View
                        + " a_u32View=" + a_u32View
                        + " u32Size=" + u32FileSize
                        + " a_u32Size=" + a_u32Size
                        + " a_u32Offset=" + a_u32Offset
                        + ")"
                    );
                    Close();
                    return IntPtr.Zero;
                }
            }

            else {
                // Copied into m_blLocked only after mmap succeeds.
                bool blSharedLock = false;
                if (a_strFile == null) {
                    Log.WriteMessage("unnamed memory is not implemented...");
                    return IntPtr.Zero;
                }

                // Checked before fopen, because w+ creates the file and IfCreated must know
                // whether it existed beforehand.
                bool blFileExists = File.Exists(a_strFile);

                String szFopenMode;
                // w+ creates or empties the file and r+ opens an existing one for reading and
                // writing. CreateTemp acts like Create here with no delete on close, and
                // CreateNew, CreateNewTemp, Undefined and Last are refused.
                switch (a_ossharedalloc) {
                    default:
                        Log.WriteMessage("unrecognized a_ossharedalloc...");
                        return IntPtr.Zero;
                    case OsSharedAlloc.Create:
                    case OsSharedAlloc.CreateTemp:
                        szFopenMode = "w+";
                        break;
                    case OsSharedAlloc.Open:
                        if (!blFileExists) {
                            Log.WriteMessage("file not found: " + a_strFile);
                            Close();
                            return IntPtr.Zero;
                        }
                        szFopenMode = "r+";
                        break;
                    case OsSharedAlloc.OpenAlways:
                        szFopenMode = blFileExists ? "r+" : "w+";
                        break;
                }

                IntPtr ifpFile = fopen(a_strFile, szFopenMode);
                if (ifpFile == IntPtr.Zero) {
                    Log.WriteMessage("fopen failed: " + a_strFile);
                    return IntPtr.Zero;
                }

                // For Open with size 0 the mapping length is the file's length on disk.
                if ((a_ossharedalloc == OsSharedAlloc.Open) && (a_u32Size <= 0)) {
                    FileInfo sFile = new FileInfo(a_strFile);
                    u32FileSize = (uint)sFile.Length;
                }
                // A file opened with w+ has length 0, so ftruncate sets it to u32FileSize before
                // mapping; unlike Windows, no rounding is applied.
                if (szFopenMode == "w+") {
                    int retval = fseek(ifpFile, u32FileSize, (int)FseekWhence.Set);
                    if (retval != 0) {
                        Log.WriteMessage("fseek failed: " + a_strFile);
                        fclose(ifpFile);
                        return IntPtr.Zero;
                    }
                    retval = ftruncate(fileno(ifpFile), u32FileSize);
                    if (retval != 0) {
                        Log.WriteMessage("ftruncate failed: " + a_strFile);
                        fclose(ifpFile);
                        return IntPtr.Zero;
                    }
                }

                int retval2 = fseek(ifpFile, 0, (int)FseekWhence.Set);
                if (retval2 != 0) {
                    Log.WriteMessage("fseek failed: " + a_strFile);
                    fclose(ifpFile);
                    return IntPtr.Zero;
                }

                // Same policy as on Windows, but through SetFileLock, which opens a separate
                // FileStream; IfCreated uses whether the file existed before fopen. A failed lock
                // here does not end the call, blSharedLock just stays false.
                switch (a_ossharedlock) {
                    default:
                        Log.WriteMessage("unrecognized a_ossharedalloc...");
                        fclose(ifpFile);
                        return IntPtr.Zero;
                    case OsSharedLock.Always:
                        if (SetFileLock(true)) {
                            blSharedLock = true;
                        }
                        break;
                    case OsSharedLock.IfCreated:
                        if (!blFileExists) {
                            if (SetFileLock(true)) {
                                blSharedLock = true;
                            }
                        }
                        break;
                    case OsSharedLock.Never:
                        break;
                }

                uint u32View;
                // mmap needs a page-aligned offset, so the mapping starts at a_u32Offset rounded
                // down and the view is widened by the remainder. Example with 4096-byte pages,
                // offset 5000 and view 100: the mapping starts at 4096 and spans 100 + 904 = 1004
                // bytes, capped at the file size; with view 0 it runs from 4096 to the end of the
                // file.
                if (a_u32View <= 0) {
                    u32View = u32FileSize - (a_u32Offset & (uint)~(getpagesize() - 1));
                }
                else {
                    u32View = a_u32View + (a_u32Offset & (uint)(getpagesize() - 1));
                    if (u32View > u32FileSize) {
                        u32View = u32FileSize;
                    }
                }
                IntPtr ipMemory = mmap(
                    IntPtr.Zero
                    , (IntPtr)u32View
                    , MmapProt.PROT_READ | MmapProt.PROT_WRITE
                    , MmapFlags.MAP_SHARED
                    , fileno(ifpFile)
                    , a_u32Offset & ~(int)(getpagesize() - 1)
                );
                if (ipMemory == MAP_FAILED) {
                    Log.WriteMessage("mmap failed: " + a_strFile);
                    SetFileLock(false);
                    fclose(ifpFile);
                    return IntPtr.Zero;
                }

                // Skips the same remainder, so the returned pointer lands on byte a_u32Offset of
                // the file (904 bytes in for the example above); Close masks it back down for
                // munmap.
                m_ipMemory = (IntPtr)((Int64)ipMemory + (uint)(a_u32Offset & getpagesize() - 1));
                m_blLocked = blSharedLock;
                // The FILE stream stays open while the mapping exists and is closed in Close;
                // m_u32MappedLen keeps the length munmap needs.
                m_intptrFile = ifpFile;
                m_u32MappedLen = u32View;
            }

            Log.WriteDebugMessage("shared memory created/opened...");
            return m_ipMemory;
        }

        /// <summary>
        /// Public name for Close; after it the instance can allocate again.
        /// </summary>
        public void Free() {
            Close();
        }

        /// <summary>
        /// Takes the one-byte file lock unless this instance already holds it, so repeated calls
        /// lock once; fails only when nothing is mapped or SetFileLock fails.
        /// </summary>
        public OsStatus.OsSts SharedLock() {
            if (m_ipMemory == System.IntPtr.Zero) {
                return OsStatus.OsSts.Fail;
            }

            if (!m_blLocked) {
                bool blStatus = SetFileLock(true);
                if (!blStatus) {
                    return OsStatus.OsSts.Fail;
                }

                m_blLocked = true;
            }
            return OsStatus.OsSts.Success;
        }

        /// <summary>
        /// Releases the lock only when m_blLocked says this instance holds it; the SetFileLock
        /// result is not checked, so this succeeds whenever memory is mapped.
        /// </summary>
        public OsStatus.OsSts SharedUnlock() {
            if (m_ipMemory == IntPtr.Zero) {
                return OsStatus.OsSts.Fail;
            }

            if (m_blLocked) {
                SetFileLock(false);
                m_blLocked = false;
            }
            return OsStatus.OsSts.Success;
        }

        /// <summary>
        /// Used only by GetPageSize on Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        /// <summary>
        /// Pointer-sized fields follow the native width of the process; dwAllocationGranularity
        /// is read by GetPageSize.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEM_INFO
        {
            public uint dwOemID;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOrfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public uint dwReserved;
        }

        /// <summary>
        /// Size of the type's marshaled unmanaged layout, which can differ from its managed size;
        /// the object overload below works the same way.
        /// </summary>
        public static int SizeOf(System.Type a_type) {
            return Marshal.SizeOf(a_type);
        }

        public static int SizeOf(object a_object) {
            return Marshal.SizeOf(a_object);
        }

        /// <summary>
        /// Fills a_i32Bytes bytes from a_i32DataOffset on; a zero or negative count writes nothing,
        /// and running past the array end throws IndexOutOfRangeException.
        /// </summary>
        public static void Set(byte[] a_abData, int a_i32DataOffset, byte a_bValue, int a_i32Bytes) {
            while (a_i32Bytes-- > 0) {
                a_abData[a_i32DataOffset++] = a_bValue;
            }
        }

        /// <summary>
        /// The Cpy overloads differ by which side is unmanaged: offsets are added as bytes to an
        /// IntPtr side and used as indexes on a byte[] side, and the three-argument forms copy from
        /// offset 0 on both sides.
        /// </summary>
        public static void Cpy(byte[] a_abDestination, IntPtr a_ipSource, int a_i32Bytes) {
            Cpy(a_abDestination, 0, a_ipSource, 0, a_i32Bytes);
        }
        public static void Cpy(byte[] a_abDestination, int a_i32DestinationOffset, IntPtr a_ipSource, int a_i32SourceOffset, int a_i32Bytes) {
            // The pointer goes through Int64, so the full address is kept.
            IntPtr src = (IntPtr)((Int64)a_ipSource + a_i32SourceOffset);
            System.Runtime.InteropServices.Marshal.Copy(src, a_abDestination, a_i32DestinationOffset, a_i32Bytes);
        }

        public static void Cpy(IntPtr a_ipDestination, byte[] a_abSource, int a_i32Bytes) {
            Cpy(a_ipDestination, 0, a_abSource, 0, a_i32Bytes);
        }

        /// <summary>
        /// The caller must make sure dst has room for a_i32Bytes bytes; only the array side is
        /// range-checked.
        /// </summary>
        public static void Cpy(IntPtr a_ipDestination, int a_i32DestinationOffset, byte[] a_abSource, int a_i32SourceOffset, int a_i32Bytes) {
            IntPtr dst = (IntPtr)((Int64)a_ipDestination + a_i32DestinationOffset);
            System.Runtime.InteropServices.Marshal.Copy(a_abSource, a_i32SourceOffset, dst, a_i32Bytes);
        }

        //native to Image currently
        public static void Cpy(byte[] a_abDestination, byte[] a_abSource, int a_i32Bytes) {
            Cpy(a_abDestination, 0, a_abSource, 0, a_i32Bytes);
        }
        /// <summary>
        /// Array.Copy checks both ranges and throws if either runs past its array.
        /// </summary>
        public static void Cpy(byte[] a_abDestination, int a_i32DestinationOffset, byte[] a_abSource, int a_i32SourceOffset, int a_i32Bytes) {
            System.Array.Copy(a_abSource, a_i32SourceOffset, a_abDestination, a_i32DestinationOffset, a_i32Bytes);
        }

        //copies a structure to an array... used by serializer to get around marshal issue
        public static void Cpy(byte[] a_abDestination, object a_objectSource, int a_i32Bytes) {
            // At most the object's marshaled size is copied: asking for 100 bytes of a 24-byte
            // structure copies 24 and leaves the rest of the destination as it was.
            int i32SizeOfStruct = System.Runtime.InteropServices.Marshal.SizeOf(a_objectSource);
            if (a_i32Bytes > i32SizeOfStruct) {
                a_i32Bytes = i32SizeOfStruct;
            }

            // The structure is marshaled into a scratch block of exactly its size, copied out and
            // freed before returning.
            IntPtr ipHeap = System.Runtime.InteropServices.Marshal.AllocHGlobal(i32SizeOfStruct);
            if (ipHeap == IntPtr.Zero) {
                Set(a_abDestination, 0, 0xAA, a_i32Bytes); //DEBUG
                return;
            }

            // Passing false to fDeleteOld leaves the freshly allocated block untouched before the
            // copy.
            System.Runtime.InteropServices.Marshal.StructureToPtr(a_objectSource, ipHeap, false);
            Cpy(a_abDestination, ipHeap, a_i32Bytes);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ipHeap);
        }

        // a_ipSource = IntPtr
        // a_i32Offset = 0
        public static object StructureRead(Type a_typeDestination, IntPtr a_ipSource, Int32 a_i32SourceOffset) {
            // Unmarshals in place at a_ipSource plus the byte offset; the caller must ensure the
            // type's full size is readable there.
            IntPtr src = (IntPtr)((Int64)a_ipSource + a_i32SourceOffset);
            return System.Runtime.InteropServices.Marshal.PtrToStructure(src, a_typeDestination);
        }

        // a_abSource = array (data)
        // a_i32Offset = 0
        public static object StructureRead(Type a_typeDestination, byte[] a_abSource, Int32 a_i32SourceOffset) {
            // Copies exactly the type's marshaled size from the array into a scratch block,
            // unmarshals it and frees the block; the array must hold a_i32SourceOffset plus that
            // size or the copy throws.
            Int32 i32SizeOfStruct = System.Runtime.InteropServices.Marshal.SizeOf(a_typeDestination);
            IntPtr dst = System.Runtime.InteropServices.Marshal.AllocHGlobal(i32SizeOfStruct);
            if (dst == IntPtr.Zero) {
                return null;
            }

            Cpy(dst, 0, a_abSource, a_i32SourceOffset, i32SizeOfStruct);
            Object objectRead = System.Runtime.InteropServices.Marshal.PtrToStructure(dst, a_typeDestination);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(dst);

            return objectRead;
        }

        // a_ipDestination = IntPtr
        // a_i32DestinationOffset = 0
        public static void StructureWrite(IntPtr a_ipDestination, Int32 a_i32DestinationOffset, Object a_objectSource) {
            // Passing true makes the marshaler free any unmanaged substructures already at dst
            // before writing, so dst must hold an earlier-written structure of the same layout,
            // not uninitialized memory.
            IntPtr dst = (IntPtr)((Int64)a_ipDestination + a_i32DestinationOffset);
            System.Runtime.InteropServices.Marshal.StructureToPtr(a_objectSource, dst, true);
        }

        /// <summary>
        /// The address SharedAlloc returned, or IntPtr.Zero when nothing is mapped.
        /// </summary>
        public IntPtr GetPointer() {
            return m_ipMemory;
        }
        #endregion methods

        #region privmethods
        /// <summary>
        /// Undoes SharedAlloc: releases the lock, unmaps the view, closes the mapping and file
        /// handles, and clears m_ipMemory so the instance can allocate again. It returns at once
        /// when no view is mapped, and calls SetFileLock(false) whether or not a lock was taken.
        /// </summary>
        void Close() {
            if (m_ipMemory == IntPtr.Zero) {
                return;
            }

            SetFileLock(false);

            if (OsCfg.IsWindows()) {
                UnmapViewOfFile(m_ipMemory);
                if (m_ipFileMapping != IntPtr.Zero) {
                    CloseHandle(m_ipFileMapping);
                    m_ipFileMapping = IntPtr.Zero;
                }
                // Also reached with the invalid-handle value when the mapping had no file.
                CloseHandle(m_hFile);
                m_hFile = IntPtr.Zero;
            }
            else {
                // m_ipMemory was moved forward by the offset's remainder within a page, so the
                // mask restores the address mmap returned: a page-aligned base B plus 904 masks
                // back to B.
                munmap((IntPtr)((Int64)m_ipMemory & ~(Int64)(getpagesize() - 1)), m_u32MappedLen);
                fclose(m_intptrFile);
                m_u32MappedLen = 0;
            }
            m_ipMemory = IntPtr.Zero;
        }

        /// <summary>
        /// a_u32Size is the file size and a_u32Requested the mapping size. Example: file 8192,
        /// offset 4096, view 0 gives 8192 - 4096 = 4096; mapping size 10000, offset 0, view 20000
        /// gives 10000.
        /// </summary>
        uint FixViewSize(uint a_u32View, uint a_u32Size, uint a_u32Requested, uint a_u32Offset) {
            uint u32View;
            if ((a_u32View == 0) || (a_u32View == uint.MaxValue)) {
                u32View = a_u32Size - a_u32Offset;
            }
            else {
                u32View = a_u32View;
                if (u32View > a_u32Requested - a_u32Offset) {
                    u32View = a_u32Requested - a_u32Offset;
                }
            }
            return u32View;
        }

        //set and clear lock on shared memory
        public bool SetFileLock(bool a_blIsLocked) {
            if (a_blIsLocked) {  //LOCK
                if (OsCfg.IsWindows()) {
                    bool blBOOL = LockFile((IntPtr)m_hFile, 0, 0, 1, 0);
                    if (blBOOL == false) {
                        return false;
                    }
                }
                else {
                    if (!OsCfg.IsWindows()) {
                        // FileMode.Open needs the file to exist; SharedAlloc reaches this only
                        // after fopen has opened or created it.
                        m_fsFile = File.Open(m_szFile, FileMode.Open);
                        if (m_fsFile == null) {
                            Log.WriteMessage("Open failed...");
                            return false;
                        }
                    }

                    try {
                        m_fsFile.Lock(0, 1);
                    }
                    catch {
                        return false;
                    }
                }
            }
            else {  //UNLOCK
                if (OsCfg.IsWindows()) {
                    UnlockFile((IntPtr)m_hFile, 0, 0, 1, 0);
                }
                else {
                    // No stream means this instance took no lock here, which also covers Close on
                    // a mapping made without one.
                    if (m_fsFile == null) {   // nothing to unlock
                        return true;
                    }
                    try {
                        m_fsFile.Unlock(0, 1);
                    }
                    catch {
                    }
                    if (!OsCfg.IsWindows()) {
                        m_fsFile.Close();
                        m_fsFile = null;
                    }
                }
            }
            return true;
        }
        #endregion privmethods

        /// <summary>
        /// Create modes make or overwrite the file, their Temp variants also delete it on close on
        /// Windows, the CreateNew modes work only on Windows, and Open requires an existing file.
        /// Undefined and Last mark the range and are refused by SharedAlloc.
        /// </summary>
        public enum OsSharedAlloc {
            Undefined = 0,
            Create,
            CreateTemp,
            Open,
            OpenAlways,
            CreateNew,
            CreateNewTemp,
            Last
        }

        /// <summary>
        /// When SharedAlloc takes the one-byte lock: never, always, or only when the call created
        /// the file. Undefined and Last are refused.
        /// </summary>
        public enum OsSharedLock {
            Undefined = 0,

            Never,
            Always,
            IfCreated,

            Last
        };

        /// <summary>
        /// MapViewOfFile access rights; SharedAlloc combines both for a read-write view.
        /// </summary>
        const int FILE_MAP_WRITE = 0x0002;
        const int FILE_MAP_READ = 0x0004;

        const int PAGE_READWRITE = 0x04;
        #region extern
        /// <summary>
        /// SetLastError keeps the failure code for Marshal.GetLastWin32Error, which SharedAlloc
        /// logs.
        /// </summary>
        [DllImport( "kernel32.dll" , SetLastError = true, CharSet = CharSet.Auto )]

        public static extern IntPtr CreateFile(
          string lpFileName, FileAccess dwDesiredAccess, FileShare dwShareMode,
          IntPtr lpSecurityAttributes, CreationDisposition dwCreationDisposition,
          FileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile );

        //dwFlagsAndAttributes
        [Flags]
        public enum FileAttributes : uint {
            /// <summary>
            /// Bit flags for dwFlagsAndAttributes; SharedAlloc uses only DeleteOnClose.
            /// </summary>
            Readonly = 0x00000001,
            Hidden = 0x00000002,
            System = 0x00000004,
            Directory = 0x00000010,
            Archive = 0x00000020,
            Device = 0x00000040,
            Normal = 0x00000080,
            Temporary = 0x00000100,
            SparseFile = 0x00000200,
            ReparsePoint = 0x00000400,
            Compressed = 0x00000800,
            Offline = 0x00001000,
            NotContentIndexed = 0x00002000,
            Encrypted = 0x00004000,
            Write_Through = 0x80000000,
            Overlapped = 0x40000000,
            NoBuffering = 0x20000000,
            RandomAccess = 0x10000000,
            SequentialScan = 0x08000000,
            DeleteOnClose = 0x04000000,
            BackupSemantics = 0x02000000,
            PosixSemantics = 0x01000000,
            OpenReparsePoint = 0x00200000,
            OpenNoRecall = 0x00100000,
            FirstPipeInstance = 0x00080000
        }

        [Flags]
        public enum FileAccess : uint {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000,
            GenericExecute = 0x20000000,
            GenericAll = 0x10000000,
        }

        [Flags]
        public enum FileShare : uint {
            None = 0x00000000,
            Read = 0x00000001,
            Write = 0x00000002,
            Delete = 0x00000004
        }

        /// <summary>
        /// SharedAlloc uses every value except TruncateExisting.
        /// </summary>
        public enum CreationDisposition : uint {
            New = 1,
            CreateAlways = 2,
            OpenExisting = 3,
            OpenAlways = 4,
            TruncateExisting = 5
        }

        // LockFile method is exposed by kernel32.dll
        [DllImport( "kernel32.dll" )]
        static extern bool LockFile(
            IntPtr hFile,
            uint dwFileOffsetLow,
            uint dwFileOffsetHigh,
            uint nNumberOfBytesToLockLow,
            uint nNumberOfBytesToLockHigh );

        [DllImport( "kernel32.dll" )]
        static extern bool UnlockFile(
            IntPtr hFile,
            uint dwFileOffsetLow,
            uint dwFileOffsetHigh,
            uint nNumberOfBytesToUnlockLow,
            uint nNumberOfBytesToUnlockHigh );

        [DllImport( "kernel32.dll" )]
        static extern Boolean CloseHandle(
             IntPtr hHandle
        );

        /// <summary>
        /// lpFileSizeHigh is passed as IntPtr.Zero, so only the low 32 bits of the length come
        /// back, matching the uint sizes used in this class.
        /// </summary>
        [DllImport( "kernel32.dll" )]
        static extern uint GetFileSize(
             IntPtr hFile
            , IntPtr lpFileSizeHigh
        );

        // http://msdn.microsoft.com/library/en-us/fileio/fs/setfilepointer.asp
        [DllImport( "kernel32.dll" , SetLastError = true, CharSet = CharSet.Auto )]
        static extern uint SetFilePointer(
            IntPtr hFile, // handle to file
            int lDistanceToMove,
            IntPtr lpDistanceToMoveHigh,
            MoveMethod dwMoveMethod
        );
        public enum MoveMethod : uint {
            Begin = 0,
            Current = 1,
            End = 2
        }

        // http://msdn.microsoft.com/library/en-us/fileio/fs/setendoffile.asp
        [DllImport( "kernel32.dll" , SetLastError = true )]
        static extern bool SetEndOfFile(
            IntPtr hFile // handle to file
        );

        [DllImport( "kernel32.dll", SetLastError = true )]
        static extern IntPtr CreateFileMapping(
                                 IntPtr hFile,
                                 IntPtr lpFileMappingAttributes,
                                 PageProtection flProtect,
                                 uint dwMaximumSizeHigh,
                                 uint dwMaximumSizeLow,
                                 string lpName );

        [Flags]
        enum PageProtection : uint {
            NoAccess = 0x01,
            Readonly = 0x02,
            ReadWrite = 0x04,
            WriteCopy = 0x08,
            Execute = 0x10,
            ExecuteRead = 0x20,
            ExecuteReadWrite = 0x40,
            ExecuteWriteCopy = 0x80,
            Guard = 0x100,
            NoCache = 0x200,
            WriteCombine = 0x400,
        }

        [DllImport( "kernel32.dll", SetLastError = true )]
        static extern IntPtr MapViewOfFile(
                           IntPtr hFileMappingObject,
                           uint dwDesiredAccess,
                           uint dwFileOffsetHigh,
                           uint dwFileOffsetLow,
                           uint dwNumberOfBytesToMap );

        [DllImport( "kernel32.dll", SetLastError = true )]
        static extern bool UnmapViewOfFile(
                           IntPtr lpBaseAddress );

        #region unix/linux extern
        /// <summary>
        /// The libc path creates and sizes the file through a FILE stream and hands its descriptor,
        /// via fileno, to ftruncate and mmap.
        /// </summary>
        [DllImport( "libc", SetLastError = true )]
        private static extern IntPtr fopen(
                           String path,
                           String mode );

        [DllImport( "libc", SetLastError = true )]
        private static extern int fileno(
                           IntPtr fp );

        [DllImport( "libc", SetLastError = true )]
        private static extern void fclose(
                           IntPtr fp );

        // http://unixhelp.ed.ac.uk/CGI/man-cgi?fseek+3
        private enum FseekWhence {
            Set = 0, // Set file position to offset.
            Cur = 1, // Set file position to current location plus offset.
            End = 2, /* Set file position to EOF plus offset
                      */
        }
        [DllImport( "libc", SetLastError = true )]
        private static extern int fseek(
                           IntPtr fp,
                           Int64 offset,
                           int whence );

        [DllImport( "libc", SetLastError = true )]
        private static extern int ftruncate(
             int fd
            , Int64 length
        );

        [DllImport( "libc", SetLastError = true )]
        private static extern IntPtr mmap(
                           IntPtr start,
                           IntPtr length,
                           MmapProt prot,
                           MmapFlags flags,
                           int fd,
                           Int64 offset );
        // http:www.opengroup.org/onlinepubs/007908775/xsh/mmap.html
        public static readonly IntPtr MAP_FAILED = (IntPtr)( -1 );
        [Flags]
        public enum MmapProt :int {
            PROT_READ = 0x1,		/* Pages can be read.  */
            PROT_WRITE = 0x2,		/* Pages can be written. */
            PROT_EXEC = 0x4,		/* Pages can be executed.  */
            PROT_NONE = 0x0,		/* Pages cannot be accessed.  */
            PROT_GROWSDOWN = 0x01000000,	/* Extend change to start of growsdown vma (mprotect only).  */
            PROT_GROWSUP = 0x02000000	/* Extend change to start of growsup vma (mprotect only).  */
        }

        /// <summary>
        /// SharedAlloc uses only MAP_SHARED, so writes go to the file and are visible to other
        /// shared mappings of it.
        /// </summary>
        [Flags]
        public enum MmapFlags :int {
            MAP_SHARED = 0x01,		/* Share changes *///in Linux now
            MAP_PRIVATE = 0x02,		/* Changes are private *///in Darwin now

            MAP_TYPE = 0x0f,		/* Mask for type of mapping */
            MAP_FIXED = 0x10,		/* Interpret addr exactly */
            MAP_FILE = 0,

            MAP_ANONYMOUS = 0x20,		/* Don't use a file */
            MAP_ANON = MAP_ANONYMOUS,

            MAP_GROWSDOWN = 0x0100,		/* Stack-like segment */
            MAP_DENYWRITE = 0x0800,		/* ETXTBSY */
            MAP_EXECUTABLE = 0x1000,		/* Mark it as an executable */
            MAP_LOCKED = 0x2000,		/* Lock the mapping */
            MAP_NORESERVE = 0x4000,		/* Don't check for reservations */

            MAP_POPULATE = 0x8000,		/* Populate (prefault) pagetables */
            MAP_NONBLOCK = 0x10000		/* Do not block on IO */
        }

        /// <summary>
        /// len must equal the length given to mmap; Close passes m_u32MappedLen.
        /// </summary>
        [DllImport( "libc", SetLastError = true )]
        private static extern int munmap(
                           IntPtr addr ,
                           ulong len );

        /// <summary>
        /// The POSIX path calls this each time instead of GetPageSize, whose cached value on
        /// Windows is a different unit.
        /// </summary>
        [DllImport( "libc" )]
        private static extern int getpagesize();
        #endregion unix/linux extern
        #endregion extern

        #region privdata
        /// <summary>
        /// Open only while a POSIX lock is held; its byte-range lock on the first byte is the
        /// shared lock there.
        /// </summary>
        FileStream m_fsFile;
        /// <summary>
        /// Win32 file handle, or -1 for an unnamed mapping; Close passes either value to
        /// CloseHandle.
        /// </summary>
        IntPtr m_hFile;
        IntPtr m_ipFileMapping;
        /// <summary>
        /// Address handed to the caller; nonzero marks the instance as allocated and gates
        /// SharedAlloc, Close, SharedLock and SharedUnlock.
        /// </summary>
        IntPtr m_ipMemory;
        /// <summary>
        /// True while this instance holds the one-byte lock taken by SharedAlloc or SharedLock.
        /// </summary>
        bool m_blLocked;

        //used internally for when it's a shared memory file...
        UInt32 m_u32MappedLen;
        /// <summary>
        /// FILE pointer from fopen, kept open for the life of the POSIX mapping.
        /// </summary>
        IntPtr m_intptrFile;
        /// <summary>
        /// Path of the mapped file, or empty when none was given; POSIX locking reopens the file by
        /// it.
        /// </summary>
        String m_szFile;
        #endregion privdata
    }
}
