// Stand-in for the smaller parts of Xamarin.Android (no Android SDK here): Android.OS, .Net, .Runtime, .Util,
// .Graphics.Drawables, .Animation, .Views.InputMethods, the framework's Android.Resource ids, and Java.Lang.Class.
using System;
using Android.StandIn;

namespace Android
{
	public sealed class Resource
	{
		public sealed class Layout
		{
			public const int SimpleSpinnerItem = 17367048;
			public const int SimpleSpinnerDropDownItem = 17367049;
		}
	}
}

namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Net
{
	public class Uri { }
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>Ids are fixed in the app's Resource class here; nothing to update.</summary>
		public static void UpdateIdValues() { }
	}
}

namespace Android.Util
{
	public static class Log
	{
		/// <summary>
		/// This always returns 0, where Android returns the number of bytes written.
		/// </summary>
		public static int Debug(string tag, string msg)
		{
			Console.Error.WriteLine($"D/{tag}: {msg}");
			return 0;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable
	{
		internal readonly string Name;
		int _Width, _Height;

		/// <summary>A drawable whose intrinsic size is read from its PNG header.</summary>
		internal Drawable(string name, string file)
		{
			Name = name;
			var header = new byte[24];
			using (var stream = System.IO.File.OpenRead(file)) stream.ReadExactly(header);
			IntrinsicWidth = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16));
			IntrinsicHeight = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20));
		}

		public int IntrinsicWidth { get; }
		public int IntrinsicHeight { get; }

		public void SetBounds(int left, int top, int right, int bottom) => (_Width, _Height) = (right - left, bottom - top);

		/// <summary>Whether it is drawn at all: a drawable whose bounds were never set has no size.</summary>
		internal bool Shows => _Width > 0 && _Height > 0;
	}
}

namespace Android.Views.InputMethods
{
	internal static class InputMethods { } // the app imports this namespace and uses nothing from it
}

namespace Android.Animation
{
	public class Animator
	{
		public event EventHandler AnimationEnd;
		internal void End() => AnimationEnd?.Invoke(this, EventArgs.Empty);
	}

	public class ValueAnimator : Animator
	{
		int[] _Values;

		public object AnimatedValue { get; private set; }

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { _Values = values, AnimatedValue = values[0] };

		/// <summary>Runs from the main-thread queue, one update per value, then ends.</summary>
		public void Start() => Host.Post(() =>
		{
			foreach (int v in _Values)
			{
				AnimatedValue = v;
				Update?.Invoke(this, new AnimatorUpdateEventArgs());
			}
			End();
		});

		public class AnimatorUpdateEventArgs : EventArgs { internal AnimatorUpdateEventArgs() { } }
	}
}

namespace Java.Lang
{
	public class Class
	{
		internal Type Type;
		public static Class FromType(Type type) => new Class { Type = type };
	}
}
