/*
 * Merges two property sets into each trace context: a dictionary shared by the whole process, and
 * one carried per async flow by AsyncLocal. A flow is suppressed by a marker key in its task
 * dictionary, which makes ModifyTc return null. Turning suppression on or off installs a copied
 * dictionary instead of editing the current one, so other flows that hold the earlier dictionary
 * are left unchanged.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Obrotro.Diagnostics.Tracing
{
	public sealed class LocalContext : ITcModifier
	{
		/// <summary>
		/// Created on first read with ordinal keys. The one instance serves every thread and every
		/// async flow.
		/// </summary>
		public IDictionary<string, object?> GlobalProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _globalProps ??= new Dictionary<string, object?>(StringComparer.Ordinal);
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _globalProps = value;
		}

		public IDictionary<string, object?> TaskProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _taskProps.Value ??= new Dictionary<string, object?>(StringComparer.Ordinal);
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _taskProps.Value = value;
		}

		public bool TaskSuppress
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				// The raw field is read here, not SuppressPropName. Until a name is set or
				// suppression is switched on, no key counts as the marker, not even "*".
				var x = _suppressPropName;
				return x != null && (_taskProps.Value?.ContainsKey(x) ?? false);
			}
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set
			{
				if (value)
				{
					// The marker is a key mapped to null. The first activation fixes the name to
					// "*" when no name was set.
					_suppressPropName ??= "*";
					var d = _taskProps.Value;
					if (d != null)
						_taskProps.Value = new Dictionary<string, object?>(d, StringComparer.Ordinal) { [_suppressPropName] = null };
					else
						_taskProps.Value = new Dictionary<string, object?>(StringComparer.Ordinal) { [_suppressPropName] = null};
				}
				else
				{
					var d = _taskProps.Value;
					if (_suppressPropName != null && d != null && d.ContainsKey(_suppressPropName))
					{
						// The code copies and then removes, because the old dictionary may still
						// be the value seen by a parent flow, and that flow must stay suppressed.
						d = new Dictionary<string, object?>(d, StringComparer.Ordinal);
						d.Remove(_suppressPropName);
						_taskProps.Value = d;
					}
				}
			}
		}
		
		public string? SuppressPropName
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _suppressPropName ?? "*";
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _suppressPropName = value;
		}

		private readonly AsyncLocal<IDictionary<string, object?>?> _taskProps = new AsyncLocal<IDictionary<string, object?>?>();
		private IDictionary<string, object?>? _globalProps;

		private string? _suppressPropName;

		TC? ITcModifier.ModifyTc(TC traceContext)
		{
			if (_globalProps != null)
				traceContext.Add(_globalProps);

			var tp = _taskProps.Value;
			if (tp != null)
			{
				// Global properties have already been added to traceContext when a suppressed flow
				// returns null here.
				if (_suppressPropName != null && tp.ContainsKey(_suppressPropName))
					return null;
				traceContext.Add(tp);
			}

			return traceContext;
		}
	}

	public static class DictionaryExtensionGetValueOrDefault
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TValue? GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue>? dictionary, TKey key)
		{
			if (dictionary == null)
				return default;

			// On a miss, TryGetValue leaves value at its default. So a missing key gives null or
			// zero, just as a null dictionary does.
			dictionary.TryGetValue(key, out TValue? value);
			return value;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("defaultValue")]
		public static TValue? GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue>? dictionary, TKey key, TValue? defaultValue = default)
		{
			if (dictionary == null)
				return defaultValue;

			return dictionary.TryGetValue(key, out TValue? value) ? value : defaultValue;
		}
	}
}
