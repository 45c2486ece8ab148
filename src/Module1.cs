/// <summary>
/// Declares the netCDF C functions the form calls and starts the program. Each import binds to
/// netcdf.dll with the Cdecl convention and returns an int status, except nc_strerror, which
/// returns a pointer to a message. Names and paths go in as sbyte pointers to null-terminated
/// bytes, so callers must pin buffers that end in zero. Main hands control to WinMain, which runs
/// Form1's message loop. The netCDF calls must come in order: create, define dimensions and
/// variables, end define mode, write data, then close.
/// </summary>
internal class Module1
{
    /// <summary>
    /// Closes the file named by ncid; after it returns zero that id must not be passed to any other
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_close", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int nc_close(int ncid);

    /// <summary>
    /// Only valid after nc_enddef; values must hold one int per element, e.g. 12 for a 3 by 4 variable.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_put_var_int", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int nc_put_var_int(int ncid, int varid, int* values);

    /// <summary>
    /// Switches the file from define mode to data mode, so every dimension and variable must be
    /// defined before this call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_enddef", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int nc_enddef(int ncid);

    /// <summary>
    /// dimids points to ndims dimension ids; the new variable's id is written to varid.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_def_var", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int nc_def_var(int ncid, sbyte* name, int xtype, int ndims, int* dimids, int* varid);

    /// <summary>
    /// Writes the new dimension's id to dimid; Form1 stores its two ids in adjacent ints so
    /// nc_def_var can read them as one array.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_def_dim", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int nc_def_dim(int ncid, sbyte* name, uint length, int* dimid);

    /// <summary>
    /// Returns a null-terminated message for any status; Report copies it into a managed string and
    /// does not free the pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc_strerror", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* nc_strerror(int status);

    /// <summary>
    /// ncid receives the file id all other calls take; the new file starts in define mode.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("netcdf.dll", EntryPoint = "nc__create", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int nc__create(sbyte* path, int cmode, uint initialSize, uint* chunkSizeHint, int* ncid);

    /// <summary>
    /// None of the four arguments is read, and the result is always 0 once the form closes.
    /// </summary>
    internal static unsafe int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        // Windows Forms needs a single-threaded apartment; when entry is through Main, the
        // STAThread attribute already makes this check false.
        if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
        {
            System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
        }
        // Blocks until the window closes; the netCDF calls run later on this same thread from the
        // button's click handler.
        System.Windows.Forms.Application.Run(new tst_netcdf.Form1());
        return 0;
    }

    [System.STAThread]
    internal static unsafe int Main()
    {
        // Passes null handles, a null command line and 1 as the show mode, none of which WinMain
        // uses.
        return WinMain(null, null, null, 1);
    }
}

/// <summary>
/// The Windows instance handle that WinMain takes; nothing reads it.
/// </summary>
internal struct HINSTANCE__
{
    public int unused;
}
