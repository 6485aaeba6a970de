// Stand-in for the native functions of the converter's C++/CLI module (RenreRa.ConverterManaged calls them on a
// VALVAVEL.BTW.CValvavelBtwConv*): allocation, construction and destruction of the converter and its calls, handing on
// to VALVAVEL.BTW.BtwConverter.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VALVAVEL.BTW;

public static unsafe class Module1
{
    private static readonly Dictionary<int, BtwConverter> Converters = new Dictionary<int, BtwConverter>();
    private static int _nextId;

    /// <summary>The converter shared by all managed wrappers.</summary>
    public static CValvavelBtwConv* adf;

    public static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((int)size);
    }

    public static void delete(void* memory)
    {
        if (memory != null)
            Marshal.FreeHGlobal((IntPtr)memory);
    }

    /// <summary>Constructs a converter in the memory.</summary>
    public static CValvavelBtwConv* bfe(CValvavelBtwConv* converter)
    {
        lock (Converters)
        {
            converter->Id = ++_nextId;
            Converters[converter->Id] = new BtwConverter();
        }
        return converter;
    }

    /// <summary>Destructs the converter.</summary>
    public static void bfd(CValvavelBtwConv* converter)
    {
        lock (Converters)
            Converters.Remove(converter->Id);
    }

    /// <summary>Sets the conversion engine.</summary>
    public static void bda(CValvavelBtwConv* converter, int engine)
    {
        Of(converter).Engine = engine;
    }

    /// <summary>The number of errors of the last check or conversion.</summary>
    public static uint bdd(CValvavelBtwConv* converter)
    {
        return (uint)Of(converter).Errors.Count;
    }

    public static int Validate(CValvavelBtwConv* converter, string path, bool optional)
    {
        return Of(converter).Validate(path, optional);
    }

    public static int Convert(CValvavelBtwConv* converter, string path, string database, bool optional)
    {
        return Of(converter).Convert(path, database, optional);
    }

    public static string[] GetErrors(CValvavelBtwConv* converter)
    {
        return Of(converter).Errors.ToArray();
    }

    public static void SetFileMapping(CValvavelBtwConv* converter, string xml)
    {
        Of(converter).SetFileMapping(xml);
    }

    public static void SetDbTemplateDir(CValvavelBtwConv* converter, string path)
    {
        Of(converter).DbTemplateDir = path;
    }

    public static void SetScriptTemplateDir(CValvavelBtwConv* converter, string path)
    {
        Of(converter).ScriptTemplateDir = path;
    }

    private static BtwConverter Of(CValvavelBtwConv* converter)
    {
        lock (Converters)
            return Converters[converter->Id];
    }
}
