/*
 * Uses the same scheme as the dictionary-based context, but with TC objects: one process-wide TC
 * and one TC per async flow, merged by ModifyTc. An empty-string Tag on the task TC marks the flow
 * as suppressed; a null Tag or any other Tag does not.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Obrotro.Diagnostics.Tracing
{
	public sealed class LocalTc : ITcModifier
	{
		public TC GlobalProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _globalProps ??= new TC(default(TC.Empty));
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _globalProps = value;
		}
		private TC _globalProps = new TC(default(TC.Empty));

		public TC TaskProps
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _taskProps.Value ??= new TC(default(TC.Empty));
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set => _taskProps.Value = value;
		}
		private readonly AsyncLocal<TC?> _taskProps = new AsyncLocal<TC?>();

		public bool TaskSuppress
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => _taskProps.Value?.Tag == (string.Empty);
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set
			{
				var x = _taskProps.Value;
				if (value)
				{
					// Builds a fresh TC that holds the old properties, so flows that still
					// reference the previous TC keep its Tag unchanged.
					if (x != null)
					{
						var c = new TC(default(TC.Empty));
						c.Add(x);
						c.Tag = String.Empty;
						_taskProps.Value = c;
					}
					else
						_taskProps.Value = new TC(135, "TaskSuppress") { Tag = String.Empty };
				}
				else
				{
					// With no task TC there is nothing to unmark, so clearing is a no-op.
					if (x != null)
					{
						var c = new TC(default(TC.Empty));
						c.Add(x);
						c.Tag = null;
						_taskProps.Value = c;
					}
				}
			}
		}

		TC? ITcModifier.ModifyTc(TC traceContext)
		{
			if (_globalProps != null)
				traceContext.Add(_globalProps);

			var tp = _taskProps.Value;
			if (tp != null)
			{
				if (tp.Tag == string.Empty)
					return null;
				traceContext.Add(tp);
			}

			return traceContext;
		}
	}
}
