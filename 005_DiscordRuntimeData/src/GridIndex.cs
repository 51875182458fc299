/*
 * Holds a serializable integer column and row pair with value equality and component-wise
 * arithmetic. Every operator builds a new index from each component separately, and the scalar
 * overloads apply the same int to both components.
 */
namespace Discord.Runtime.Data {
    [System.Serializable]
    public struct GridIndex {

        #region STATICS

        #region Special Indices

        /// <summary>
        /// Column is int.MinValue and row is int.MaxValue, so == treats it as different from any
        /// index with other coordinates.
        /// </summary>
        public static readonly GridIndex Invalid = new GridIndex(int.MinValue, int.MaxValue);

        #endregion

        #region Operators

        public static bool operator ==(GridIndex lhs, GridIndex rhs) => lhs.Column == rhs.Column && lhs.Row == rhs.Row;
        public static bool operator !=(GridIndex lhs, GridIndex rhs) => !(lhs == rhs);

        public static GridIndex operator +(GridIndex lhs, GridIndex rhs) => new GridIndex(lhs.Column + rhs.Column, lhs.Row + rhs.Row);
        public static GridIndex operator -(GridIndex lhs, GridIndex rhs) => new GridIndex(lhs.Column - rhs.Column, lhs.Row - rhs.Row);

        /// <summary>
        /// Multiplies matching components; it is neither a dot nor a cross product, e.g. (2, 3) *
        /// (4, 5) gives (8, 15).
        /// </summary>
        public static GridIndex operator *(GridIndex lhs, GridIndex rhs) => new GridIndex(lhs.Column * rhs.Column, lhs.Row * rhs.Row);
        public static GridIndex operator *(GridIndex lhs, int rhs) => new GridIndex(lhs.Column * rhs, lhs.Row * rhs);
        public static GridIndex operator *(int lhs, GridIndex rhs) => new GridIndex(lhs * rhs.Column, lhs * rhs.Row);

        /// <summary>
        /// Integer division truncates toward zero, e.g. (7, -7) / (2, 2) gives (3, -3); a zero
        /// component in the divisor throws DivideByZeroException.
        /// </summary>
        public static GridIndex operator /(GridIndex lhs, GridIndex rhs) => new GridIndex(lhs.Column / rhs.Column, lhs.Row / rhs.Row);
        public static GridIndex operator /(GridIndex lhs, int rhs) => new GridIndex(lhs.Column / rhs, lhs.Row / rhs);
        /// <summary>
        /// Divides the scalar by each component, e.g. 12 / (3, 4) gives (4, 3).
        /// </summary>
        public static GridIndex operator /(int lhs, GridIndex rhs) => new GridIndex(lhs / rhs.Column, lhs / rhs.Row);

        #endregion

        #endregion

        public int Column;
        public int Row;

        #region Constructors

        public GridIndex(GridIndex other) : this(other.Column, other.Row) { }
        public GridIndex(int column, int row) {
            Column = column;
            Row = row;
        }

        #endregion

        #region Override

        /// <summary>
        /// Formats as "(column, row)", e.g. "(3, -1)".
        /// </summary>
        public override string ToString() => $"({Column}, {Row})";

        #endregion

    }
}
