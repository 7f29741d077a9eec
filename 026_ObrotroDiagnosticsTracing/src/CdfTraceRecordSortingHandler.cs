using System;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// A trace record sorting handler for the CDF capture APIs.
    /// </summary>
    /// <remarks>
    /// <p>
    /// Caches and sorts trace records by time of occurrence, with the oldest at the top of the sort.
    /// Time of occurrence of the oldest trace record is noted for synchronization with other streams.
    /// </p><p>
    /// Sort is performed using a balanced binary heap designed for maximum performance.
    /// Enqueue and Dequeue operate in O(log(n)) time.
    /// </p><p>
    /// This trace record handler acts as a wrapper for another event handler passed to this constructor.
    /// </p>
    /// </remarks>
    public sealed class CdfTraceRecordSortingHandler : ICdfCaptureTraceRecordHandler, IDisposable
    {
        // Handler on the receiving end
        private readonly ICdfCaptureTraceRecordHandler m_handler;

        // The no-frills heap.
        // The maximum number of trace records that can be queued before they are sent to the handler.
        // The size of the heap must therefore be 1 greater than the set size.
        // The root node will always contain the oldest trace record in memory.
        private readonly ICdfTraceRecord[] m_records;

        // The current number of trace records in the heap.
        private int m_count = 0;

        // The maximum number of trace records that can be held in the heap before being dequeued and processed.
        private readonly int m_size;

        // The number representing the next trace record to be processed.
        private long m_traceNumber;


        /// <summary>
        /// A trace record handling class with added functionality of sorting and caching incoming trace record.
        /// </summary>
        /// <remarks>
        /// Caches and sorts trace records by time of occurrence, with the oldest at the top of the sort.
        /// Time of occurrence of the oldest trace record is noted for synchronization with other streams.
        /// <p>
        /// Sort is performed using a balanced binary heap designed for maximum performance.
        /// Enqueue and Dequeue operate in O(log(n)) time.
        /// </p><p>
        /// This trace record handler acts as a wrapper for another event handler passed to this constructor.
        /// </p>
        /// </remarks>
        /// <param name="handler">
        /// The trace record handler to pass completed trace records to.
        /// </param>
        /// <param name="size">
        /// The maximum number of trace records to cache before sending to the handler.
        /// </param>
        /// <param name="traceNumber">
        /// The number representing the next trace record to be processed.
        /// </param>
        [MethodImpl(AggressiveInlining)]
        public CdfTraceRecordSortingHandler(ICdfCaptureTraceRecordHandler handler, int size, long traceNumber = 1)
        {
            // A null handler is rejected here so that every later flush and overflow can forward
            // records without a check.
            m_handler = handler ?? throw new ArgumentNullException(nameof(handler));
            // Size is stored unchecked; with a size of zero the first record sent to
            // OnHandleRecord calls Dequeue on an empty heap and reads a null root.
            m_size = size;
            // Slot 0 is never used, so the heap is 1-based: the parent of i is i >> 1 and the
            // children are 2i and 2i + 1. For a size of 4 the array has 5 slots and records sit in
            // 1 to 4.
            m_records = new ICdfTraceRecord[size + 1];
            // Numbering starts at 1 at the lowest, so a traceNumber of 0 or less becomes 1.
            m_traceNumber = Math.Max(1, traceNumber);
        }


        /// <summary>
        /// The maximum size that can be cached in memory.
        /// </summary>
        public int Size { [MethodImpl(AggressiveInlining)] get => m_size; }


        /// <summary>
        /// The number of trace records currently cached in memory.
        /// </summary>
        public int Count { [MethodImpl(AggressiveInlining)] get => m_count; }


        /// <summary>
        /// The number of the trace record that is next to be processed in the handler.
        /// </summary>
        public long TraceNumber { [MethodImpl(AggressiveInlining)] get => m_traceNumber; }


        /// <summary>
        /// Flushes all cached trace records to the handler immediately and sequentially.
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public void Flush()
        {
            // Each Dequeue hands out the next running number, so records reach the handler oldest
            // first with consecutive numbers.
            while (m_count > 0)
            {
                // Send trace record to handler
                m_handler.OnHandleRecord(Dequeue());
            }
        }


        /// <summary>
        /// Flushes all cached trace records to the handler immediately and sequentially, starting from the specified number.
        /// </summary>
        /// <param name="traceNumber">
        /// The trace number to be assigned to the first (chronologically oldest) trace record to be output by the handler.
        /// </param>
        /// <returns>
        /// The trace number that followed the last trace record processed by the handler.
        /// </returns>
        [MethodImpl(AggressiveInlining)]
        public long Flush(long traceNumber)
        {
            // Set the trace number for the records flushed here
            m_traceNumber = traceNumber;

            while (m_count > 0)
            {
                // Send trace record to handler
                m_handler.OnHandleRecord(Dequeue());
            }

            // This is the number that follows the last flushed record. If no records were held,
            // it is the given number.
            return m_traceNumber;
        }


        /// <summary>
        /// Immediately deletes all cached trace records without notifying the handler.
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public void Clear()
        {
            // Only slots 1 to m_count are cleared, so no references remain in the array. The
            // running number is left unchanged, so discarded records consume no numbers.
            Array.Clear(m_records, 1, m_count);

            // The array slots must already be null at this point, because the index math relies on
            // m_count alone.
            m_count = 0;
        }


        /// <summary>
        /// Processes a new trace (or return or exception) received from CDF.
        /// </summary>
        /// <param name="traceRecord">
        /// The new trace record to be processed.
        /// </param>
        public void OnHandleRecord(ICdfTraceRecord traceRecord)
        {
            // Dequeue the trace record to be processed if the queue is full
            if (m_count >= m_size)
            {
                // Send oldest trace record to handler
                m_handler.OnHandleRecord(Dequeue());
            }

            // Increment count
            m_count++;

            // Set the passed trace record to the last index of the tree array
            m_records[m_count] = traceRecord;

            // Perform sort operation if there are 2 or more trace records
            if (m_count > 1)
            {
                // Bubble the newest trace record to its sorted position
                HeapifyUp(traceRecord, m_count);
            }
        }


        /// <summary>
        /// Repositions a trace record to its sorted position higher in a heap after insert.
        /// </summary>
        /// <param name="traceRecord">
        /// The trace record to be reoriented in the heap.
        /// </param>
        /// <param name="i">
        /// The given trace record index to be reoriented in the heap.
        /// </param>
        private void HeapifyUp(ICdfTraceRecord traceRecord, int i)
        {
            // Get parent index
            int parent = i >> 1;

            // Get parent node
            var parentTrace = m_records[parent];

            // Check whether the new trace record is newer than the parent
            if (DateTime.Compare(parentTrace.Time, traceRecord.Time) <= 0)
            {
                // New trace record is already in sorted position
                return;
            }

            // Swap new trace with parent
            m_records[i] = parentTrace;

            // Set parent as the child index
            i = parent;

            // The first comparison is done before the loop, so the common case of a record that is
            // already newest returns without touching the array. The loop then keeps moving
            // parents down until the root (index 1) is reached or an older-or-equal parent is
            // found.
            while (parent > 1)
            {
                // Move parent index up by one level
                parent >>= 1;

                // Get new parent node
                parentTrace = m_records[parent];

                // Compare new trace with last parent
                if (DateTime.Compare(parentTrace.Time, traceRecord.Time) <= 0)
                {
                    // New trace record is in sorted position
                    break;
                }

                // Move current parent up one level
                m_records[i] = parentTrace;

                // Set parent as the child index
                i = parent;
            }

            // Set the current trace to its sorted position
            m_records[i] = traceRecord;
        }


        /// <summary>
        /// Dequeues the oldest trace record for output and rearranges remaining trace records to sorted position.
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        private ICdfTraceRecord Dequeue()
        {
            // Get root node
            var result = m_records[1];

            // Apply held trace record number to resulting trace record object
            result.TraceNumber = m_traceNumber++;

            // Check count
            if (1 == m_count)
            {
                // All remaining trace records were dequeued
                m_records[1] = null;

                // Reset count
                m_count = 0;

                // Return dequeued trace records
                return result;
            }

            // Move last trace record up to root position
            m_records[1] = m_records[m_count];

            // Clear the moved node
            m_records[m_count] = null;

            // Decrement count
            m_count--;

            // Reposition new root node in heap
            HeapifyDown(1);

            // Return dequeued trace record
            return result;
        }


        /// <summary>
        /// Repositions a trace record to its sorted position lower in a heap after root removal.
        /// </summary>
        /// <param name="i">
        /// The given trace record index to be reoriented in the heap.
        /// </param>
        private void HeapifyDown(int i)
        {
            // Find left child
            int child = i << 1;

            // Check for children
            if (child > m_count)
            {
                // This will be the final case at the end of the enqueue
                return;
            }

            // Get current parent
            var parentTrace = m_records[i];

            // Find right child
            int right = child + 1;

            // Get new child
            var childTrace = m_records[child];

            // Sort if parent is newer than the existing child
            if (DateTime.Compare(childTrace.Time, parentTrace.Time) < 0)
            {
                // Check for right child
                if (right > m_count)
                {
                    // Swap the child with the parent
                    m_records[i] = childTrace;

                    // Set new child
                    m_records[child] = parentTrace;

                    // With a left child but no right child, the left child must be a leaf, so one
                    // swap finishes the sift.
                    return;
                }

                // Get right child
                var rightTrace = m_records[right];

                // Compare new parent to child
                if (DateTime.Compare(childTrace.Time, rightTrace.Time) < 0)
                {
                    // Swap the child with the parent
                    m_records[i] = childTrace;

                    // Set index to left child
                    i = child;
                }
                else
                {
                    // Swap the child with the parent
                    m_records[i] = rightTrace;

                    // Set index to right child
                    i = right;
                }
            }
            else // Child is newer, or equal, to the parent
            {
                // Must have a right child
                if (right > m_count)
                {
                    // This will only be the case if count == 2
                    return;
                }

                // Get right child
                var rightTrace = m_records[right];

                // Compare child to parent
                if (DateTime.Compare(rightTrace.Time, parentTrace.Time) < 0)
                {
                    // Swap the child with the parent
                    m_records[i] = rightTrace;

                    // Set index to right child
                    i = right;
                }
                else
                {
                    // Root node is in the sorted position
                    return;
                }
            }

            // The displaced record (parentTrace) is held outside the array while children move up
            // into the hole at i. It is written back only once its final slot is known.
            for (; ; )
            {
                // Get left child
                child = i << 1;

                // Check for 2nd node children
                if (child > m_count)
                {
                    // Set the new root
                    m_records[i] = parentTrace;

                    // Root node is in the sorted position
                    return;
                }

                // Find right child
                right = child + 1;

                // Get new child
                childTrace = m_records[child];

                // Sort if parent is newer than the existing child
                if (DateTime.Compare(childTrace.Time, parentTrace.Time) < 0)
                {
                    // Check for right child
                    if (right > m_count)
                    {
                        // Swap the child with the parent
                        m_records[i] = childTrace;

                        // Set new child
                        m_records[child] = parentTrace;

                        // The missing right child means this left child sits at the last index, so
                        // the sift can stop after this swap.
                        return;
                    }

                    // Get right child
                    var rightTrace = m_records[right];

                    // Compare new parent to child
                    if (DateTime.Compare(childTrace.Time, rightTrace.Time) < 0)
                    {
                        // Swap the child with the parent
                        m_records[i] = childTrace;

                        // Set index to left child
                        i = child;
                    }
                    else
                    {
                        // Swap the child with the parent
                        m_records[i] = rightTrace;

                        // Set index to right child
                        i = right;
                    }
                }
                else // Child is newer, or equal, to the parent
                {
                    // Must have a right child
                    if (right > m_count)
                    {
                        // Set the new root
                        m_records[i] = parentTrace;

                        // This is the only case at the end of the enqueue
                        return;
                    }

                    // Get right child
                    var rightTrace = m_records[right];

                    // Set new parent and child
                    if (DateTime.Compare(rightTrace.Time, parentTrace.Time) < 0)
                    {
                        // Swap the child with the parent
                        m_records[i] = rightTrace;

                        // Set index to right child
                        i = right;
                    }
                    else
                    {
                        // Set the new root
                        m_records[i] = parentTrace;

                        // Root node is in the sorted position
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Flushes out all cached events on disposal.
        /// </summary>
        public void Dispose()
        {
            // Disposing forwards every held record to the handler with its running number instead
            // of dropping it.
            Flush();
        }
    }
}
