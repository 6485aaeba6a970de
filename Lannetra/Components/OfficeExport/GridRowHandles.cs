/*
 * Walks a set of row indexes with an internal cursor, mapping each position to a data row. With
 * more than one index, positions map to those indexes and Count is their number; otherwise
 * positions map to themselves and Count is the total row count. Example: [4, 9] gives Count 2 and
 * position 1 maps to 9; [7] with 50 rows gives Count 50 and position 3 maps to 3, so a single
 * index covers every row.
 */
using System;

namespace Lannetra.Components.OfficeExport
{
    [Serializable]
    public class GridRowHandles
    {
        private readonly int _count;
        private readonly int[] _rowIndexes;
        private int _cursor;

        public GridRowHandles(int[] rowIndexesToBeHandled, int totalDataRowsCount)
        {
            if (rowIndexesToBeHandled == null)
            {
                throw new ArgumentNullException("rowIndexesToBeHandled");
            }

            _rowIndexes = rowIndexesToBeHandled;

            // Uses the same Decide test as RowHandlesExist, so Count and the index mapping always
            // agree.
            _count = Decide(rowIndexesToBeHandled) ? rowIndexesToBeHandled.Length : totalDataRowsCount;
        }

        public int Count
        {
            get { return _count; }
        }

        internal bool EndOfArray
        {
            get { return _cursor >= Count; }
        }

        internal int RemainingHandles
        {
            get { return _count - _cursor; }
        }

        /// <summary>
        /// Positions at or past Count throw InvalidOperationException.
        /// </summary>
        private int this[int idx]
        {
            get
            {
                if (idx >= Count)
                {
                    throw new InvalidOperationException("The specified index was out of range");
                }

                return !RowHandlesExist ? idx : _rowIndexes[idx];
            }
        }

        private bool RowHandlesExist
        {
            get { return Decide(_rowIndexes); }
        }

        internal int GetHandleRelative(int relativeCursorIndex)
        {
            return this[_cursor + relativeCursorIndex];
        }

        /// <summary>
        /// The cursor may move to exactly Count, which makes EndOfArray true; a delta that would
        /// pass Count throws and leaves the cursor unchanged.
        /// </summary>
        internal void UpdateCursor(int relativeDelta)
        {
            var newPosition = (_cursor + relativeDelta);
            if (newPosition <= _count)
            {
                _cursor = newPosition;
            }
            else
            {
                throw new ArgumentOutOfRangeException("relativeDelta");
            }
        }

        private static bool Decide(int[] rowIndexArray)
        {
            return rowIndexArray != null && rowIndexArray.Length > 1;
        }
    }
}
