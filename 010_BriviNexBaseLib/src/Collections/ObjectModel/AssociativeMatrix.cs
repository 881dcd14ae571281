using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.ObjectModel
{
    /// <summary>
    /// A matrix of values addressed by a row key and a column key. Rows are kept in the order they were added;
    /// a row may exist without any cells. Its one user is ComponentModel.CompositeServiceProvider.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public class AssociativeMatrix<TRowKey, TColumnKey, TValue>
    {
        [NotNull]
        private readonly List<TRowKey> _rows = new List<TRowKey>();

        [NotNull]
        private readonly Dictionary<TRowKey, Dictionary<TColumnKey, TValue>> _cells = new Dictionary<TRowKey, Dictionary<TColumnKey, TValue>>();

        /// <summary>
        /// Gets the row keys, in the order they were added.
        /// </summary>
        [NotNull]
        public IEnumerable<TRowKey> Rows
        {
            get { return _rows.ToArray(); }
        }

        /// <summary>
        /// Gets or sets the value of a cell; setting a cell of a row not yet in the matrix adds the row.
        /// </summary>
        public TValue this[[NotNull] TRowKey row, [NotNull] TColumnKey column]
        {
            get
            {
                TValue value;
                if (!TryGetValue(row, column, out value))
                    throw new KeyNotFoundException();
                return value;
            }
            set
            {
                AddRow(row);
                _cells[row][column] = value;
            }
        }

        /// <summary>
        /// Adds a row without cells.
        /// </summary>
        /// <returns><c>true</c> if the row was added; <c>false</c> if it was already in the matrix.</returns>
        public bool AddRow([NotNull] TRowKey row)
        {
            if (_cells.ContainsKey(row))
                return false;
            _rows.Add(row);
            _cells.Add(row, new Dictionary<TColumnKey, TValue>());
            return true;
        }

        /// <summary>
        /// Determines whether the row is in the matrix.
        /// </summary>
        public bool ContainsRow([NotNull] TRowKey row)
        {
            return _cells.ContainsKey(row);
        }

        /// <summary>
        /// Removes a row with its cells.
        /// </summary>
        /// <returns><c>true</c> if the row was removed; <c>false</c> if it was not in the matrix.</returns>
        public bool RemoveRow([NotNull] TRowKey row)
        {
            if (!_cells.Remove(row))
                return false;
            _rows.Remove(row);
            return true;
        }

        /// <summary>
        /// Gets the value of a cell, if the cell is in the matrix.
        /// </summary>
        public bool TryGetValue([NotNull] TRowKey row, [NotNull] TColumnKey column, out TValue value)
        {
            Dictionary<TColumnKey, TValue> rowCells;
            if (_cells.TryGetValue(row, out rowCells))
                return rowCells.TryGetValue(column, out value);
            value = default(TValue);
            return false;
        }
    } // AssociativeMatrix
}
