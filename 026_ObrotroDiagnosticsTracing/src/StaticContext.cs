/*
 * Exposes one private LocalContext through static members, so every caller in the process reads
 * and writes the same global properties, per-flow properties and suppression state. The private
 * constructor keeps the type from being instantiated.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Obrotro.Diagnostics.Tracing
{
	public sealed class StaticContext
	{
		public static IDictionary<string, object> GlobalProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton.GlobalProps;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _singleton.GlobalProps = value;
		}

		public static IDictionary<string, object> TaskProps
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

		public static string? SuppressPropName
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton.SuppressPropName;
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _singleton.SuppressPropName = value;
		}

		/// <summary>
		/// Hands out the singleton as an ITcModifier, so that code taking the interface can call
		/// its ModifyTc while the type itself stays static-only.
		/// </summary>
		public static ITcModifier TcModifier
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _singleton;
		}

		private StaticContext() { }

		private static readonly LocalContext _singleton = new LocalContext();
	}
}
