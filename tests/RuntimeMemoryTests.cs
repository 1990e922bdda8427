/*
 * Checks Module1's C memory and string helpers on a single zeroed 16-byte heap block: it copies a
 * NUL-terminated string in, measures and compares it, and then frees the block.
 */
using Xunit;

public unsafe class RuntimeMemoryTests
{
    [Fact]
    public void MallocCopyCompareAndFree()
    {
        sbyte* buffer = (sbyte*)Module1.malloc(16);
        Module1.memset(buffer, 0, 16);
        fixed (byte* text = new byte[] { (byte)'f', (byte)'i', (byte)'r', (byte)'m', 0 })
        {
            Module1.memcpy(buffer, text, 5);
            Assert.Equal(4u, Module1.strlen(buffer));
            Assert.Equal(0, Module1.strcmp(buffer, (sbyte*)text));
            buffer[3] = (sbyte)'a';
            // Changing the copy to "fiam" makes it sort first, because 'a' is less than 'r'.
            Assert.True(Module1.strcmp(buffer, (sbyte*)text) < 0);
        }
        Module1.free(buffer);
    }
}
