using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GMTool.Tests
{
	/// <summary>
	/// Drives the screens on the test's own thread: pumps messages and answers message boxes.
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Pumps messages until done() holds; fails after 30 s.
		/// </summary>
		public static void Until(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// The main window as the program makes it, shown.
		/// </summary>
		public static NewTools MainWindow()
		{
			if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			}
			if (AppCore.MainForm == null || AppCore.MainForm.IsDisposed)
			{
				AppCore.MainForm = new NewTools();
				AppCore.MainForm.Show();
			}
			return AppCore.MainForm;
		}

		/// <summary>
		/// A field of the screen, by its name in the code.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				if (child is T found && (match == null || match(found)))
				{
					return found;
				}
				T inner = Find(child, match);
				if (inner != null)
				{
					return inner;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// While it lives, every message box that opens is answered with the given button and its
	/// text kept.
	/// </summary>
	internal sealed class MessageBoxes : IDisposable
	{
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

		public readonly List<string> Texts = new List<string>();

		public MessageBoxes(DialogResult answer = DialogResult.OK)
		{
			timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageForm" && f.Visible).ToList())
				{
					Texts.Add(box.Controls.OfType<Label>().First().Text);
					box.DialogResult = answer;
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
