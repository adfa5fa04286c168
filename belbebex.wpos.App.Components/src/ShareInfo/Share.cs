/*
 * Wraps one named Win32 file mapping backed by the paging file, which other processes can reach by
 * the same name. Init creates or opens the mapping, maps a writable view and keeps the handle,
 * pointer and size in static fields, so every instance and static call works on the same single
 * block. Init must succeed before Read, ReadBranchInfo, ReadOrderInfo or Write act, and Close
 * undoes it. Every read and write marshals a whole structure at offset 0 of the view, so only one
 * structure occupies the block at a time. Methods return 0 on success and other codes otherwise.
 */
using System;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ShareInfo
{
    //共享内存访问类
    public class Share
    {
        #region "Win API Functions and Constants"
        private const int ERROR_ALREADY_EXISTS = 183;
        //
        // 打开类型
        //
        private const int FILE_MAP_COPY = 0x0001;
        /// <summary>
        /// Init passes FILE_MAP_WRITE to MapViewOfFile; write access to a view also allows reading
        /// it.
        /// </summary>
        private const int FILE_MAP_WRITE = 0x0002;
        private const int FILE_MAP_READ = 0x0004;
        private const int FILE_MAP_ALL_ACCESS = 0x0006;
        //
        // 保护方式
        //
        private const int PAGE_READONLY = 0x02;
        /// <summary>
        /// The protection Init requests, which the writable view needs.
        /// </summary>
        private const int PAGE_READWRITE = 0x04;
        private const int PAGE_WRITECOPY = 0x08;
        private const int PAGE_EXECUTE = 0x10;
        private const int PAGE_EXECUTE_READ = 0x20;
        private const int PAGE_EXECUTE_READWRITE = 0x40;
        //
        // 相应保护方式的不同属性
        //
        private const int SEC_COMMIT = 0x8000000;
        private const int SEC_IMAGE = 0x1000000;
        private const int SEC_NOCACHE = 0x10000000;
        private const int SEC_RESERVE = 0x4000000;
        //
        // 文件句柄
        //
        private const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// 用于发消息
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        //创建共享内存
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr CreateFileMapping(
            int hFile,
            IntPtr lpAttributes, uint flProtect,
            uint dwMaxSizeHi,
            uint dwMaxSizeLow,
            string lpName
        );
        //打开共享内存
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr OpenFileMapping(int dwDesiredAccess,
                    [MarshalAs(UnmanagedType.Bool)]
                    bool bInheritHandle, string lpName);
        //映射对象的一个视图，得到指向共享内存的指针
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr MapViewOfFile(
            IntPtr hFileMapping,
            uint dwDesiredAccess,
            uint dwFileOffsetHigh,
            uint dwFileOffsetLow,
            uint dwNumberOfBytesToMap
        );
        //撤消映射
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool UnmapViewOfFile(IntPtr pvBaseAddress);
        //关闭用CreateFileMapping 或 OpenFileMapping 函数打开的对象File mapping的句柄
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32")]
        public static extern int GetLastError();
        #endregion

        #region 属性定义
        /// <summary>
        /// These fields are static, so there is one mapping per process however many Share objects
        /// exist. The handle and pointer are meaningful only while m_bInit is true.
        /// </summary>
        static IntPtr m_hSharedMemoryFile = IntPtr.Zero;
        static IntPtr m_pwData = IntPtr.Zero;
        static bool m_bAlreadyExist = false;  //共享内存已存在
        static bool m_bInit = false;
        /// <summary>
        /// Mapped length as clamped by Init, and the bound every size check compares against. Until
        /// Init stores it, the value is 0, so any positive size makes the read and write methods
        /// return 2.
        /// </summary>
        static long m_MemSize = 0;
        #endregion
        /// <summary>
        /// Holds nothing of its own; every field is static.
        /// </summary>
        public Share()
        {

        }
        /// <summary>
        /// Finalizing an instance leaves the shared view mapped; it is released by Close or at process shutdown.
        /// </summary>
        ~Share()
        {
            // Close works on the static view, so running it from a finalizer outside shutdown
            // would tear the block down for every other caller.
            if (Environment.HasShutdownStarted)
                Close();
        }

        /// <summary>
        /// 初始化共享内存
        /// </summary>
        /// <param name="strName">共享内存名称</param>
        /// <param name="lngSize">字节长度，8388608==8M</param>
        /// <returns></returns>
        public static int Init(string strName, long lngSize)
        {
            // An existing file at this path, resolved against the current directory, makes Init
            // return -1 before any mapping is touched.
            if (System.IO.File.Exists(strName))
            {
                return -1;
            }
            // Mono off Windows has no file mappings (Kernel32): the block cannot be created there.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return 2;
            }
            System.IO.FileInfo file = new System.IO.FileInfo(strName);
            // 0, negatives and anything above 8 MiB become 8388608. For example, 4096 stays 4096
            // and 10000000 becomes 8388608. Staying at or below 8 MiB also keeps the
            // Convert.ToUInt32 calls below in range.
            if (lngSize <= 0 || lngSize > 8388608)
                lngSize = 8388608;  //8M

            // Stored before any mapping is attempted, so a failed Init still leaves the new size
            // for the size checks.
            m_MemSize = lngSize;

            // The creation call below passes INVALID_HANDLE_VALUE to back the mapping with the
            // paging file. Its high size word is 0 because the size never exceeds 8 MiB.
            if (strName.Length > 0)
            {
                //创建共享内存
                m_hSharedMemoryFile = CreateFileMapping(INVALID_HANDLE_VALUE, IntPtr.Zero, PAGE_READWRITE, 0, Convert.ToUInt32(lngSize), strName);
                // A zero handle means the mapping could be neither created nor opened. Nothing was
                // mapped, so nothing needs releasing.
                if (m_hSharedMemoryFile == IntPtr.Zero)
                {
                    //创建文件映像失败
                    m_bAlreadyExist = false;
                    m_bInit = false;
                    return 2;
                }
                //--检测共享内存是否已存在:private const int ERROR_ALREADY_EXISTS = 183;
                if (GetLastError() == ERROR_ALREADY_EXISTS)
                {
                    // The name was already mapped elsewhere, so the view shows the bytes already
                    // there rather than a fresh zeroed block.
                    m_bAlreadyExist = true;
                }
                else
                {
                    m_bAlreadyExist = false;
                }
                //--应用程序内部使用:private const int FILE_MAP_WRITE = 0x0002;
                m_pwData = MapViewOfFile(m_hSharedMemoryFile, (uint)FILE_MAP_WRITE, 0, 0, Convert.ToUInt32(lngSize));
                // The handle is closed here because m_bInit stays false, so Close would skip it.
                if (m_pwData == IntPtr.Zero)
                {
                    m_bInit = false;
                    CloseHandle(m_hSharedMemoryFile);
                    return 3;
                }
                // Only from this point do Close and the read and write methods act on the view.
                m_bInit = true;
            }
            else
            {
                return 1;
            }
            return 0;
        }

        //对象释放时关闭共享内存
        public static void Close()
        {
            // Makes a second Close, or a Close before a successful Init, do nothing.
            if (m_bInit)
            {
                // Unmaps the view before closing the handle, the reverse of the order Init used.
                UnmapViewOfFile(m_pwData);
                m_bInit = false;
                m_pwData = IntPtr.Zero;
                CloseHandle(m_hSharedMemoryFile);
            }
        }
        /// <summary>
        /// 读取共享内存
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int ReadBranchInfo(ref Data.INITINFO branch, int size)
        {
            // size is only checked against the mapped length. The bytes actually read are the
            // marshalled size of INITINFO, which is 1100.
            if (size > m_MemSize)
                return 2;
            if (m_bInit)
            {
                // Copies INITINFO's marshalled bytes from offset 0 into a new value with fresh
                // arrays that replaces branch. The old value of branch supplies only its type.
                branch = (Data.INITINFO)Marshal.PtrToStructure(m_pwData, branch.GetType());
            }
            else
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// General form of the reads: type decides how many bytes are copied from offset 0, and the
        /// boxed result replaces person. Returns 2 when size exceeds the mapping, 1 before Init,
        /// and 0 otherwise.
        /// </summary>
        public static int Read(ref object person, int size,Type type)
        {
            if (size > m_MemSize)
                return 2;
            if (m_bInit)
            {
                person = Marshal.PtrToStructure(m_pwData, type);
            }
            else
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 读取订单信息
        /// </summary>
        /// <param name="orderinfo"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int ReadOrderInfo(ref Data.ORDERANDDETAILINFOS orderinfo, int size)
        {
            if (size > m_MemSize)
                return 2;
            if (m_bInit)
            {
                // Copies 24576 bytes from offset 0, the same start INITINFO uses, so the result
                // depends on which structure was last written there.
                orderinfo = (Data.ORDERANDDETAILINFOS)Marshal.PtrToStructure(m_pwData, (new Data.ORDERANDDETAILINFOS()).GetType());
            }
            else
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Builds a structure of the given type from a byte array by staging it in unmanaged
        /// memory. Returns null when the array is shorter than the marshalled size; extra bytes are
        /// ignored, so a 2000-byte array used for INITINFO contributes only its first 1150.
        /// </summary>
        private static object ByteToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);

            if (size > bytes.Length)
            {
                return null;
            }

            // The buffer exists only for PtrToStructure and is freed once the managed copy is
            // made.
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, 0, structPtr, size);

            object obj = Marshal.PtrToStructure(structPtr, type);

            Marshal.FreeHGlobal(structPtr);

            return obj;
        }

        /// <summary>
        /// 写入共享内存
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="size"></param>
        public static int Write(object obj, int size)
        {
            // Same return codes as the reads: 2 when size exceeds the mapping, 1 before Init, 0
            // after writing.
            if (size > m_MemSize)
                return 2;
            if (m_bInit)
            {
                // Marshals obj over the start of the view, replacing whatever structure was there.
                // Passing true asks the marshaller to first free memory referenced by the
                // structure previously at that address.
                Marshal.StructureToPtr(obj, m_pwData, true);
            }
            else
            {
                return 1;
            }
            return 0;

        }
    }
}
