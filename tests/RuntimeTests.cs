/*
 * Tests Module1's C and C++ runtime functions: bounded string copy and conversion, locale mapping
 * and comparison, character classes, date formatting, buffered file I/O, the clock, locks and C++
 * support routines. TwoThreads is the shared race harness, and each lock pair passes only if all
 * 20000 increments survive. Ascii builds NUL-terminated byte strings that each test pins with
 * fixed before passing them in.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

static class TwoThreads
{
    // Two threads each add 1 to a counter 10000 times between enter and leave; returns the count.
    internal static int Count(Action enter, Action leave)
    {
        int counter = 0;
        ThreadStart add = () =>
        {
            for (int i = 0; i < 10000; i++)
            {
                enter();
                // Reading, spinning and then writing back widens the race window, so if the
                // enter/leave pair does not exclude the other thread, updates are lost and the
                // total falls below 20000.
                int seen = counter;
                Thread.SpinWait(10);
                counter = seen + 1;
                leave();
            }
        };
        var threads = new[] { new Thread(add), new Thread(add) };
        foreach (var thread in threads)
            thread.Start();
        foreach (var thread in threads)
            thread.Join();
        return counter;
    }
}

public unsafe class RuntimeTests
{
    /// <summary>
    /// A "\0" is appended because the C functions read until a zero byte.
    /// </summary>
    static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text + "\0");

    [Fact]
    public void TextAndLocaleData()
    {
        var buffer = new byte[8];
        var wide = new char[8];
        uint converted;
        fixed (byte* dst = buffer, fits = Ascii("v1.2"), tooLong = Ascii("version 1.2"))
        fixed (char* w = wide)
        {
            // The 8-byte buffer holds "v1.2" plus its terminator (5 bytes), but "version 1.2"
            // needs 12, so the call returns 34 and leaves an empty string in dst.
            Assert.Equal(0, Module1.strcpy_s((sbyte*)dst, 8, (sbyte*)fits));
            Assert.Equal("v1.2", new string((sbyte*)dst));
            Assert.Equal(34, Module1.strcpy_s((sbyte*)dst, 8, (sbyte*)tooLong));
            Assert.Equal(0, dst[0]);
            // The reported count of 5 includes the terminator, while wcslen reports 4 because it
            // does not.
            Assert.Equal(0, Module1.mbstowcs_s(&converted, w, 8, (sbyte*)fits, uint.MaxValue));
            Assert.Equal(5u, converted);
            Assert.Equal(4u, Module1.wcslen(w));
            // A length of -1 makes the source NUL-terminated; flag 0x200 gives an uppercase copy,
            // and the count of 5 includes the terminator.
            Assert.Equal(5, Module1.__crtLCMapStringA(null, 0, 0x200, (sbyte*)fits, -1, (sbyte*)dst, 8, 0, 0));
            Assert.Equal("V1.2", new string((sbyte*)dst));
        }
        fixed (char* a = "Coil", b = "COIL", c = "COILS")
        {
            // CompareString-style results are 1 for less, 2 for equal and 3 for greater: with flag
            // 1, "Coil" equals "COIL" and sorts before "COILS"; with flag 0, case counts and
            // "Coil" sorts after "COIL".
            Assert.Equal(2, Module1.__crtCompareStringW(null, 0, 1, a, -1, b, -1, 0));
            Assert.Equal(1, Module1.__crtCompareStringW(null, 0, 1, a, -1, c, -1, 0));
            Assert.Equal(3, Module1.__crtCompareStringW(null, 0, 0, a, -1, b, -1, 0));
        }
        // The class table is indexed directly by character code, and each entry is a bit mask.
        ushort* ctype = Module1.__pctype_func();
        Assert.Equal(0x181, ctype['A']);
        Assert.Equal(0x84, ctype['7']);
        Assert.Equal(0x48, ctype[' ']);
        // The day names come back as a heap string that the caller frees with Module1.free.
        sbyte* days = Module1._Getdays();
        Assert.StartsWith(":Sun:Sunday:Mon:Monday", new string(days));
        Module1.free(days);
        var date = new int[9];
        // The tm fields used are day of month (index 3), month counted from 0 (index 4) and years
        // since 1900 (index 5), so 13, 11 and 126 format as 2026-12-13, which is 10 characters
        // without the NUL.
        date[3] = 13; date[4] = 11; date[5] = 126;
        var text = new byte[32];
        fixed (int* tm = date)
        fixed (byte* format = Ascii("%Y-%m-%d"), output = text)
        {
            Assert.Equal(10u, Module1._Strftime((sbyte*)output, 32, (sbyte*)format, (tm*)tm, null));
            Assert.Equal("2026-12-13", new string((sbyte*)output));
        }
    }

    [Fact]
    public void FilesThroughTheRuntime()
    {
        string folder = WindowsTests.TempFolder();
        string first = Path.Combine(folder, "textes.tmp"), second = Path.Combine(folder, "textes.dat");
        long saved;
        fixed (char* name = first, mode = "w+b")
        fixed (byte* firm = Ascii("firm"), ware = Ascii("ware"), from = Encoding.UTF8.GetBytes(first + "\0"), to = Encoding.UTF8.GetBytes(second + "\0"))
        {
            _iobuf* file = Module1._wfsopen(name, mode, 0x20);
            Assert.Equal(4u, Module1.fwrite(firm, 1, 4, file));
            // The position after "firm" (offset 4) is saved before "ware" is written.
            Assert.Equal(0, Module1.fgetpos(file, &saved));
            Module1.fwrite(ware, 1, 4, file);
            // Seeking -2 from origin 2, the end, lands on offset 6 of "firmware", which is 'r';
            // restoring the saved offset 4 then reads 'w'.
            Assert.Equal(0, Module1.fseek(file, -2, 2));
            Assert.Equal('r', Module1.fgetc(file));
            Assert.Equal(0, Module1.fsetpos(file, &saved));
            Assert.Equal('w', Module1.fgetc(file));
            Assert.Equal(0, Module1.fclose(file));
            // rename receives the paths as UTF-8 bytes with a NUL terminator.
            Assert.Equal(0, Module1.rename((sbyte*)from, (sbyte*)to));
        }
        Assert.Equal("firmware", File.ReadAllText(second));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ClockAndLocks()
    {
        int before = Module1.clock();
        Module1.Sleep(200);
        // The test passes only if clock advances by 198 to 1000 units across Sleep(200).
        double ratio = (Module1.clock() - before) / 200.0;
        Assert.InRange(ratio, 0.99, 5);
        Assert.Equal(20000, TwoThreads.Count(() => Module1._lock(12), () => Module1._unlock(12)));
    }

    [Fact]
    public void CppRuntimeSupport()
    {
        Module1.DoDllLanguageSupportValidation();
        Assert.Equal(20000, TwoThreads.Count(() => Module1.LockitCtor(0), () => Module1.LockitDtor(0)));
        // Writing 7 through the returned pointer is seen on the next call, so every call hands
        // back the same storage.
        int* index = Module1.IosBaseIndexFunc();
        *index = 7;
        Assert.Equal(7, *Module1.IosBaseIndexFunc());
        Assert.True(Module1.LocaleInit() == Module1.GetGlobalLocale());
        _Cvtvec cvt = Module1._Getcvt();
        char c;
        sbyte b;
        fixed (byte* s = Ascii("Z"))
            Assert.Equal(1, Module1._Mbrtowc(&c, (sbyte*)s, 1, null, &cvt));
        Assert.Equal(1, Module1._Wcrtomb(&b, c, null, &cvt));
        Assert.Equal((sbyte)'Z', b);
        // A character that cannot be converted returns -1, and the next assert expects 42 left in
        // errno.
        Assert.Equal(-1, Module1._Wcrtomb(&b, '\u20AC', null, &cvt));
        Assert.Equal(42, *Module1._errno());
        FrameInfo frame;
        int exception;
        Module1._CreateFrameInfo(&frame, &exception);
        // The exception object is not to be destroyed while its frame is registered, and becomes
        // destroyable once _FindAndUnlinkFrame removes it.
        Assert.Equal(0, Module1._IsExceptionObjectToBeDestroyed(&exception));
        Module1._FindAndUnlinkFrame(&frame);
        Assert.Equal(1, Module1._IsExceptionObjectToBeDestroyed(&exception));
        Assert.True(Module1._decode_pointer(Module1._encode_pointer(&exception)) == &exception);
        void* block = Module1.OperatorNew(64);
        Assert.True(block != null);
        Module1.OperatorDelete(block);
    }
}
