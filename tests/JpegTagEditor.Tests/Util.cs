using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JpegTagEditor.Tests
{
	/// <summary>
	/// Reaches the designer's private handlers and controls, and gives each test its own folder.
	/// </summary>
	static class Util
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static object Call(object o, string name, params object[] args)
		{
			foreach (MethodInfo m in o.GetType().GetMethods(All))
				if (m.Name == name && m.GetParameters().Length == args.Length)
					try { return m.Invoke(o, args); }
					catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			throw new MissingMethodException(name);
		}

		public static void Click(object o, string handler)
		{
			Call(o, handler, o, EventArgs.Empty);
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, All).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, All).SetValue(o, value);
		}

		public static string NewDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "jte" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		/// <summary>A copy of the tagged fixture under the given name.</summary>
		public static string Photo(string dir, string name)
		{
			string f = Path.Combine(dir, name);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "exif.jpg"), f);
			return f;
		}

		/// <summary>A JPEG without tags, as libgdiplus saves it.</summary>
		public static string Plain(string dir, string name)
		{
			string f = Path.Combine(dir, name);
			using (Bitmap b = new Bitmap(40, 30)) b.Save(f, ImageFormat.Jpeg);
			return f;
		}

		/// <summary>
		/// The main window as the program opens it, its settings file in the given folder.
		/// </summary>
		public static FormMain Main(string dir)
		{
			FormMain fm = new FormMain();
			Set(fm, "pas", Path.Combine(dir, "JTagEditor.xml"));
			fm.Show();
			return fm;
		}

		/// <summary>Drops the paths on the grid, as a file drop from the shell does.</summary>
		public static void Drop(FormMain fm, params string[] paths)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, paths);
			Call(fm, "DGV_DragDrop", fm.MainDGV,
				new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>True when both pictures hold the same pixels.</summary>
		public static bool Same(Image a, Image b)
		{
			Bitmap x = new Bitmap(a), y = new Bitmap(b);
			if (x.Size != y.Size) return false;
			for (int i = 0; i < x.Width; i++)
				for (int j = 0; j < x.Height; j++)
					if (x.GetPixel(i, j) != y.GetPixel(i, j)) return false;
			return true;
		}

		/// <summary>
		/// Runs open, which shows a modal dialog of type T, and hands the dialog to act once it is
		/// up; fails when no such dialog came.
		/// </summary>
		public static void Modal<T>(Action open, Action<T> act) where T : Form
		{
			Modal(typeof(T).Name, open, f => act((T)f));
		}

		/// <summary>The same for a dialog known by its class name only, such as a message box.</summary>
		public static void Modal(string type, Action open, Action<Form> act)
		{
			bool seen = false;
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.GetType().Name == type && f.Visible)
					{
						t.Stop();
						seen = true;
						act(f);
						return;
					}
				}
			};
			t.Start();
			try { open(); }
			finally { t.Stop(); t.Dispose(); }
			Assert.True(seen, type + " was not shown");
		}
	}
}
