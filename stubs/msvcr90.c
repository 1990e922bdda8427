/* Stand-in for MSVCR90.dll, the Visual C++ 2008 C runtime, on Linux: its MSVC-only functions.
   The standard C functions that Program.dll imports from MSVCR90.dll resolve in the C library, which this library links. */
