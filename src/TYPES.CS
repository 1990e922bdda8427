using System.Runtime.InteropServices;

// The native types that MODULE1.CS names, declared as C++/CLI declares them: opaque value types
// of their size on 64-bit Windows where a caller allocates them or gets them by value, else empty.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _SP_DEVINFO_DATA { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _SP_DEVICE_INTERFACE_DATA { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _SP_DEVICE_INTERFACE_DETAIL_DATA_W { }
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _OVERLAPPED { }
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct tagACTCTXW { }
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct tm { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Cvtvec { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct FrameInfo { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PMD { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct localeinfo_struct { }

internal struct HWND__ { }
internal struct HINSTANCE__ { }
internal struct _iobuf { }
internal struct lconv { }
internal struct _tiddata { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
internal struct IUnknown { }
internal struct IBindStatusCallback { }

internal struct _REMOTE_DESCRIPTIONS { }
internal struct _COILS_DESCRIPTIONS { }

namespace std
{
    internal struct ios_base { }
    internal struct _Locinfo { }
    internal struct ch { }
    internal struct co { }
    internal struct cp { }
    internal struct cr { }
    internal struct cu { }

    internal struct locale
    {
        internal struct _Locimp { }
        internal struct facet { }
        internal struct id { }
    }
}

namespace a
{
    internal struct pl { }
    internal struct pn { }
    internal struct po { }
    internal struct pp { }
    internal struct pq { }
    internal struct pr { }
    internal struct ps { }
    internal struct pt { }
    internal struct pu { }
    internal struct pv { }
}
