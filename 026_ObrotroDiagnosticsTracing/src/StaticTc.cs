/*
 * Static facade over one private LocalTc: every caller shares its global TC, its per-flow TC and
 * its suppression flag. TcModifier exposes that same instance for ModifyTc, and the private
 * constructor prevents instances.
 */
using System.Runtime.CompilerServices;

namespace Obrotro.Diagnostics.Tracing
{
	public sealed class StaticTc
	{
		public static TC GlobalProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton.GlobalProps;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _singleton.GlobalProps = value;
		}

		public static TC TaskProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton.TaskProps;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _singleton.TaskProps = value;
		}

		public static bool TaskSuppress
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton.TaskSuppress;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _singleton.TaskSuppress = value;
		}

		public static ITcModifier TcModifier
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton;
		}

		private StaticTc() { }

		/// <summary>
		/// Created once with the type, so its global TC starts out non-null.
		/// </summary>
		private static readonly LocalTc _singleton = new LocalTc();
	}
}
