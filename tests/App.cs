using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication4;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the main window as Main does and reaches its private menu items and handlers.
static class App
{
	public static string Dir = Path.GetDirectoryName(typeof(main_ctr_window).Assembly.Location) + Path.DirectorySeparatorChar;

	static main_ctr_window win;

	// One window for the whole run: the resource manager hands every window the same image list
	// stream, and a second window finds it empty.
	public static main_ctr_window Start()
	{
		if (win != null) return win;
		Directory.CreateDirectory(Dir + "act");
		Directory.CreateDirectory(Dir + "ini_org");
		foreach (string f in Directory.GetFiles(Dir + "ini"))
		{
			string org = Dir + "ini_org" + Path.DirectorySeparatorChar + Path.GetFileName(f);
			if (!File.Exists(org)) File.Copy(f, org);
			File.Copy(org, f, true);
		}
		foreach (string f in Directory.GetFiles(Dir + "act")) File.Delete(f);
		win = new main_ctr_window();
		win.Show();
		Application.DoEvents();
		return win;
	}


	public static object Get(object o, string name)
	{
		FieldInfo f = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
		return f.GetValue(o);
	}

	public static void Call(object o, string name, params object[] args)
	{
		foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
		{
			if (m.Name == name && m.GetParameters().Length == args.Length)
			{
				m.Invoke(o, args);
				return;
			}
		}
		throw new MissingMethodException(name);
	}

	public static void Click(object o, string menu)
	{
		((MenuItem)Get(o, menu)).PerformClick();
		Application.DoEvents();
	}

	public static void Press(object form, string button)
	{
		((Button)Get(form, button)).PerformClick();
		Application.DoEvents();
	}

	// A 40x30 image: left half (20,40,200), right half (220,120,60), written as 24-bit BMP.
	public static string Image(string name)
	{
		Bitmap b = new Bitmap(40, 30, PixelFormat.Format24bppRgb);
		for (int y = 0; y < 30; y++)
			for (int x = 0; x < 40; x++)
				b.SetPixel(x, y, x < 20 ? Color.FromArgb(20, 40, 200) : Color.FromArgb(220, 120, 60));
		string path = Path.Combine(Path.GetTempPath(), "iaj_test", name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		b.Save(path, ImageFormat.Bmp);
		return path;
	}

	public static main_ctr_window Open(string name)
	{
		main_ctr_window w = Start();
		w.load_st_cut(Image(name));
		return w;
	}

	public static Color Pixel(int x, int y)
	{
		return main_ctr_window.bmp.bitmap.GetPixel(x, y);
	}
}
