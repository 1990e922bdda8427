/*
 * Runs the update flow end to end through Module1's static state and native-style calls. It checks
 * the arguments and holds a named mutex so only one copy runs. It lists device interfaces for one
 * class GUID, reads from and writes to the first device found, and downloads the file at the URL
 * into a shell folder. Module1 statics such as hMutex, requiredSize and deviceHandle carry values
 * between these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

// Goes through Module1 as the program does: one instance, find the device, talk to it, download an update file.
static unsafe class Example
{
    static int Main(string[] args)
    {
        // Exactly two arguments, the URL and the payload text, are required; any other count exits
        // with code 2.
        if (args.Length != 2)
        {
            Console.WriteLine("usage: Example.exe <url> <payload>");
            return 2;
        }
        // fixed pins the literal so CreateMutexW gets a stable char pointer; the handle stays in
        // Module1.hMutex until it is closed at the end of Main.
        fixed (char* mutexName = "Local\\FirmwareUpdateOneInstance")
            Module1.hMutex = Module1.CreateMutexW(null, 1, mutexName);
        // OneInstance in the tests shows that a second CreateMutexW on a name that is still held
        // leaves 183 as the last error, so another running copy makes this exit with code 1.
        if (Marshal.GetLastWin32Error() == 183)
        {
            Console.WriteLine("Already running.");
            return 1;
        }
        var paths = new List<string>();
        // The native calls take the addresses of Module1's static fields, so they are pinned, and
        // the class GUID is written through a System.Guid view of the _GUID storage.
        fixed (_GUID* guid = &Module1.deviceInterfaceGuid)
        fixed (uint* required = &Module1.requiredSize)
        {
            *(Guid*)guid = new Guid("{4D1E55B2-F16F-11CF-88CB-001111000030}");
            void* set = Module1.SetupDiGetClassDevsUM(guid, null, null, 0x12);
            // The first uint of this 32-byte record is its size field, and the same buffer is
            // reused for every member the loop enumerates.
            var data = stackalloc byte[32];
            *(uint*)data = 32;
            for (Module1.memberIndex = 0; Module1.SetupDiEnumDeviceInterfacesUM(set, null, guid, (uint)Module1.memberIndex, (_SP_DEVICE_INTERFACE_DATA*)data) != 0; Module1.memberIndex++)
            {
                // This first call passes no buffer and only reports the size needed in
                // requiredSize, so its failure is expected and is not checked.
                Module1.SetupDiGetDeviceInterfaceDetailUM(set, (_SP_DEVICE_INTERFACE_DATA*)data, null, 0, required, null);
                Module1.detailDataSize = Module1.requiredSize;
                Module1.deviceInterfaceDetailData = (_SP_DEVICE_INTERFACE_DETAIL_DATA_W*)Module1.malloc(Module1.detailDataSize);
                *(uint*)Module1.deviceInterfaceDetailData = 8;
                if (Module1.SetupDiGetDeviceInterfaceDetailUM(set, (_SP_DEVICE_INTERFACE_DATA*)data, Module1.deviceInterfaceDetailData, Module1.detailDataSize, null, null) != 0)
                    paths.Add(new string((char*)((byte*)Module1.deviceInterfaceDetailData + 4)));
                Module1.free(Module1.deviceInterfaceDetailData);
            }
            Module1.SetupDiDestroyDeviceInfoListUM(set);
        }
        foreach (string path in paths)
            Console.WriteLine("Device: " + path);
        if (paths.Count == 0)
            Console.WriteLine("No device found.");
        else
        {
            // Only the first device is used; moved receives the byte count actually read, so only
            // that many answer bytes are printed, and it is then reused for the write count.
            var answer = new byte[64];
            byte[] payload = Encoding.ASCII.GetBytes(args[1]);
            uint moved;
            fixed (char* path = paths[0])
            fixed (byte* received = answer, sent = payload)
            {
                Module1.deviceHandle = Module1.CreateFileW(path, 0xC0000000, 3, null, 3, 0, null);
                Module1.ReadFile(Module1.deviceHandle, received, 64, &moved, null);
                Console.WriteLine("Device answered: " + BitConverter.ToString(answer, 0, (int)moved));
                Module1.WriteFile(Module1.deviceHandle, sent, (uint)payload.Length, &moved, null);
                Console.WriteLine("Bytes sent: " + moved);
                Module1.CloseHandle(Module1.deviceHandle);
            }
        }
        var folder = new char[260];
        string fileName = Path.GetFileName(new Uri(args[0]).AbsolutePath);
        fixed (char* folderPath = folder, url = args[0], file = fileName)
        {
            Module1.SHGetFolderPathW(null, 0x1A, null, 0, folderPath);
            // The download target is a bare file name, which resolves against the current
            // directory, so the file lands in the folder; Path.Combine rebuilds that same path for
            // the size report.
            Module1.SetCurrentDirectoryW(folderPath);
            Module1.DeleteUrlCacheEntryW(url);
            int result = Module1.URLDownloadToFileW(null, url, file, 0, null);
            string saved = Path.Combine(new string(folderPath), fileName);
            // A result of 0 means success; any other value prints as eight hex digits, for example
            // 800C0008, which the tests get for a 404.
            Console.WriteLine(result == 0 ? "Downloaded " + saved + ": " + new FileInfo(saved).Length + " bytes" : "Download failed: 0x" + result.ToString("X8"));
        }
        Module1.CloseHandle(Module1.hMutex);
        return 0;
    }
}
