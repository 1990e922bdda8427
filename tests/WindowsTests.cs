/*
 * Tests Module1's Windows API functions against local folders, files and a loopback HTTP server.
 * Device enumeration reads class-GUID folders under the directory in SETUPAPI_DEVICES, devices are
 * opened as plain files, and the remaining tests cover named mutexes, downloads, folders and the
 * current directory, and critical sections. These tests set the same Module1 statics that Example
 * uses, such as deviceHandle and hMutex. TempFolder gives each test its own new directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public unsafe class WindowsTests
{
    const string HidClass = "{4D1E55B2-F16F-11CF-88CB-001111000030}";
    const uint GenericReadWrite = 0xC0000000, OpenExisting = 3;

    internal static string TempFolder()
    {
        // The "N" format yields 32 hex digits without dashes, so the folder names are unique and
        // contain no separators.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void FindTheDevice()
    {
        string root = TempFolder();
        // Only entries under the HID class folder should be returned; dev-b is created before
        // dev-a, yet the expected order at the end is dev-a then dev-b.
        Directory.CreateDirectory(Path.Combine(root, HidClass));
        Directory.CreateDirectory(Path.Combine(root, "{00000000-0000-0000-0000-000000000001}"));
        foreach (string entry in new[] { HidClass + "/dev-b", HidClass + "/dev-a", "{00000000-0000-0000-0000-000000000001}/dev-c" })
            File.WriteAllText(Path.Combine(root, entry), "");
        // This sets a process-wide variable that points enumeration at root, and it is not reset
        // after the test.
        Environment.SetEnvironmentVariable("SETUPAPI_DEVICES", root);
        var paths = new List<string>();
        fixed (_GUID* guid = &Module1.deviceInterfaceGuid)
        fixed (uint* required = &Module1.requiredSize)
        {
            *(Guid*)guid = new Guid(HidClass);
            void* set = Module1.SetupDiGetClassDevsUM(guid, null, null, 0x12);
            var data = stackalloc byte[32];
            *(uint*)data = 32;
            for (Module1.memberIndex = 0; Module1.SetupDiEnumDeviceInterfacesUM(set, null, guid, (uint)Module1.memberIndex, (_SP_DEVICE_INTERFACE_DATA*)data) != 0; Module1.memberIndex++)
            {
                // The size-only query must fail with 122 in errno and fill requiredSize, while the
                // sized call that follows returns 1.
                Assert.Equal(0, Module1.SetupDiGetDeviceInterfaceDetailUM(set, (_SP_DEVICE_INTERFACE_DATA*)data, null, 0, required, null));
                Assert.Equal(122, *Module1._errno());
                Module1.detailDataSize = Module1.requiredSize;
                Module1.deviceInterfaceDetailData = (_SP_DEVICE_INTERFACE_DETAIL_DATA_W*)Module1.malloc(Module1.detailDataSize);
                *(uint*)Module1.deviceInterfaceDetailData = 8;
                Assert.Equal(1, Module1.SetupDiGetDeviceInterfaceDetailUM(set, (_SP_DEVICE_INTERFACE_DATA*)data, Module1.deviceInterfaceDetailData, Module1.detailDataSize, null, null));
                paths.Add(new string((char*)((byte*)Module1.deviceInterfaceDetailData + 4)));
                Module1.free(Module1.deviceInterfaceDetailData);
            }
            // Running past the last member ends the loop with 259 left in errno.
            Assert.Equal(259, *Module1._errno());
            Module1.SetupDiDestroyDeviceInfoListUM(set);
        }
        // Each path is root, the class folder and the entry name, joined.
        Assert.Equal(new[] { Path.Combine(root, HidClass, "dev-a"), Path.Combine(root, HidClass, "dev-b") }, paths);
    }

    [Fact]
    public void TalkToTheDevice()
    {
        // An empty file is opened as the device, so the bytes written can be read back after
        // reopening.
        string device = Path.Combine(TempFolder(), "device");
        File.WriteAllBytes(device, new byte[0]);
        byte[] payload = { 0x3F, 1, 2, 3, 0xFF };
        var answer = new byte[64];
        uint moved;
        fixed (char* path = device)
        fixed (byte* sent = payload, received = answer)
        {
            Module1.deviceHandle = Module1.CreateFileW(path, GenericReadWrite, 3, null, OpenExisting, 0, null);
            // The handle is closed and reopened between the write and the read, so the read starts
            // at offset 0 and returns all 5 payload bytes.
            Assert.Equal(1, Module1.WriteFile(Module1.deviceHandle, sent, (uint)payload.Length, &moved, null));
            Assert.Equal((uint)payload.Length, moved);
            Assert.Equal(1, Module1.CloseHandle(Module1.deviceHandle));
            Module1.deviceHandle = Module1.CreateFileW(path, GenericReadWrite, 3, null, OpenExisting, 0, null);
            Assert.Equal(1, Module1.ReadFile(Module1.deviceHandle, received, 64, &moved, null));
            Module1.CloseHandle(Module1.deviceHandle);
            // Closing the same handle a second time returns 0 with last error 6.
            Assert.Equal(0, Module1.CloseHandle(Module1.deviceHandle));
            Assert.Equal(6, Marshal.GetLastWin32Error());
        }
        Assert.Equal(payload, new ArraySegment<byte>(answer, 0, (int)moved));
        fixed (char* missing = device + ".missing")
        {
            // A missing path returns a handle of -1 with last error 2.
            Assert.Equal(new IntPtr(-1), (IntPtr)Module1.CreateFileW(missing, GenericReadWrite, 3, null, OpenExisting, 0, null));
            Assert.Equal(2, Marshal.GetLastWin32Error());
        }
    }

    [Fact]
    public void OneInstance()
    {
        // A fresh GUID in the name keeps other runs and tests from holding the same mutex.
        fixed (char* name = "Local\\Update" + Guid.NewGuid().ToString("N"))
        {
            Module1.hMutex = Module1.CreateMutexW(null, 1, name);
            Assert.Equal(0, Marshal.GetLastWin32Error());
            void* second = Module1.CreateMutexW(null, 1, name);
            // The second create succeeds in returning a handle but reports 183 because the name is
            // already held; once both handles are closed, creating it again reports 0.
            Assert.Equal(183, Marshal.GetLastWin32Error());
            Module1.CloseHandle(second);
            Module1.CloseHandle(Module1.hMutex);
            Module1.hMutex = Module1.CreateMutexW(null, 1, name);
            Assert.Equal(0, Marshal.GetLastWin32Error());
            Module1.CloseHandle(Module1.hMutex);
        }
    }

    [Fact]
    public void DownloadUpdateFiles()
    {
        // Binding to port 0 gets a free loopback port, which is released so that HttpListener can
        // use it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        byte[] firmware = Encoding.ASCII.GetBytes("firmware image 1.2");
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        // The server answers exactly two requests: /update.bin gets 200 with the firmware bytes,
        // and any other path gets 404 with an empty body.
        Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                var context = listener.GetContext();
                context.Response.StatusCode = context.Request.Url.AbsolutePath == "/update.bin" ? 200 : 404;
                context.Response.OutputStream.Write(firmware, 0, context.Response.StatusCode == 200 ? firmware.Length : 0);
                context.Response.Close();
            }
        });
        string saved = Path.Combine(TempFolder(), "update.bin");
        fixed (char* url = "http://127.0.0.1:" + port + "/update.bin", missing = "http://127.0.0.1:" + port + "/missing.bin", file = saved)
        {
            Assert.Equal(0, Module1.URLDownloadToFileW(null, url, file, 0, null));
            Assert.Equal(firmware, File.ReadAllBytes(saved));
            File.Delete(saved);
            // A 404 yields 0x800C0008 and creates no file at the target path.
            Assert.Equal(unchecked((int)0x800C0008), Module1.URLDownloadToFileW(null, missing, file, 0, null));
            Assert.False(File.Exists(saved));
        }
        listener.Stop();
    }

    [Fact]
    public void WorkFolder()
    {
        var home = new char[260];
        string folder = TempFolder(), before = Directory.GetCurrentDirectory();
        fixed (char* path = home)
        {
            // Here folder 0x1C resolves to the HOME environment variable.
            Assert.Equal(0, Module1.SHGetFolderPathW(null, 0x1C, null, 0, path));
            Assert.Equal(Environment.GetEnvironmentVariable("HOME"), new string(path));
        }
        fixed (char* work = folder, name = "update.tmp")
        {
            Assert.Equal(1, Module1.SetCurrentDirectoryW(work));
            File.WriteAllText(Path.Combine(folder, "update.tmp"), "x");
            // The relative name resolves against the directory set by SetCurrentDirectoryW, so the
            // file in the temp folder is removed, and a second delete fails with last error 2.
            Assert.Equal(1, Module1.DeleteFileW(name));
            Directory.SetCurrentDirectory(before);
            Assert.False(File.Exists(Path.Combine(folder, "update.tmp")));
            Assert.Equal(0, Module1.DeleteFileW(name));
            Assert.Equal(2, Marshal.GetLastWin32Error());
        }
    }

    [Fact]
    public void CriticalSections()
    {
        // 40 bytes are allocated for the section, which must be initialized before use and deleted
        // before the block is freed.
        var section = (_RTL_CRITICAL_SECTION*)Module1.malloc(40);
        Module1.InitializeCriticalSection(section);
        Assert.Equal(20000, TwoThreads.Count(() => Module1.EnterCriticalSection(section), () => Module1.LeaveCriticalSection(section)));
        Module1.DeleteCriticalSection(section);
        Module1.free(section);
    }
}
