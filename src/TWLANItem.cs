using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Tag of a network node: the network's name as an ANSI string for the native comparisons.
/// Dispose frees the name and marks the item invalid.
/// </summary>
public unsafe class TWLANItem : IDisposable
{
    public bool bValid;
    public sbyte* pName;

    public TWLANItem(string name)
    {
        pName = (sbyte*)Marshal.StringToHGlobalAnsi(name);
        bValid = true;
    }

    public void Dispose()
    {
        if (bValid)
        {
            Marshal.FreeHGlobal((IntPtr)pName);
            pName = null;
            bValid = false;
        }
    }
}
