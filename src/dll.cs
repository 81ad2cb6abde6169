/*
 * Defines two sequential, 4-byte-packed structs of int fields, one with H, S and I, one with x, y,
 * w and h.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct hsi
{
    public int H;
    public int S;
    public int I;
}

[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct ptn_data
{
    public int x;
    public int y;
    public int w;
    public int h;
}
