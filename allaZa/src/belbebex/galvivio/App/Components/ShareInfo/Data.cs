/*
 * Fixed-size byte layouts that Share copies to and from its shared memory block. Each struct is
 * laid out sequentially, and every field is an inline byte array, so Marshal moves the whole
 * struct as one flat run of bytes with no pointers. Text travels as raw bytes with no stored
 * lengths or terminators, so the writer and the reader must agree on encoding and padding.
 */
using System.Runtime.InteropServices;

namespace belbebex.galvivio.App.Components.ShareInfo
{
    public class Data
    {
        /// <summary>
        /// Width of every INITINFO field except url. Twelve such fields before url, url itself and
        /// orderDbVerison after it make INITINFO marshal to 13 × 50 + 500 = 1150 bytes.
        /// </summary>
        public const int MAX_LENGTH_OF_BranchInfo = 50;
        public const int MAN_LENGTH_OF_Url = 500;
        /// <summary>
        /// 24 × 1024 = 24576 bytes, the whole size of ORDERANDDETAILINFOS, well under the 8 MiB cap
        /// Share puts on its block.
        /// </summary>
        public const int MAX_LENGTH_OF_ORDERINFO = 1024 * 24;
        //初始化信息的类
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//必须声明Sequential
        public struct INITINFO
        {
            /// <summary>
            /// Field order fixes the byte offsets: isFrist is at 0, mainType at 50, and so on.
            /// Reordering or resizing a field moves every later field for whoever reads the block.
            /// When writing, each array must be exactly SizeConst long, or StructureToPtr rejects
            /// it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] isFrist;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] mainType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] tenantId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] branchId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] branchCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] branchName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] shopName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] tenantCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] posId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] isPrintKs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] clientId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] clientSecret;
            /// <summary>
            /// url starts at offset 600 (twelve 50-byte fields) and ends at 1100, where
            /// orderDbVerison begins.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAN_LENGTH_OF_Url)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] url;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_BranchInfo)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] orderDbVerison;

        }
        //订单与详细信息传输类
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//必须声明Sequential
        public struct ORDERANDDETAILINFOS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LENGTH_OF_ORDERINFO)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] order;
        }
        //开启或关闭接收外卖信息的类
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//必须声明Sequential
        public struct SetOutCateringOpen
        {
            /// <summary>
            /// isOpen reuses the 500-byte URL width, so this struct marshals to 500 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAN_LENGTH_OF_Url)] //有数组必须声明MarshalAs(跟声明的数组大小一样)
            public byte[] isOpen;
        }
    }
}
