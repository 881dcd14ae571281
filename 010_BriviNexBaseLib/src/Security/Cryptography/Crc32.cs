using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Security.Cryptography
{
    #region CRC-32

    /// <summary>
    /// CRC-32 computation.
    ///   Polynomial: 0x04C11DB7, or 0xEDB88320 in reversed representation.
    /// </summary>
    /// <seealso cref="http://tools.ietf.org/html/rfc1952#section-8"/>
    /// <seealso cref="http://directory.eoportal.org/web/eoportal/satellite-missions/v/vcl/documents/5007-VEN-SP"/>
    /// <seealso cref="http://docs.autodesk.com/ACD/2015/ENU/filesGuid/GUID-8A48587A-A2AD-4336-B85F-E6D14E622165.htm"/>
    /// <seealso href="http://docs.autodesk.com/ACD/2014/ENU/index.html?url=filesGuid/GUID-8A48587A-A2AD-4336-B85F-E6D14E622165.htm,topicNumber=d0e386276"/>
    [ComVisible(false), Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
    public sealed class Crc32 : HashAlgorithm
    {
        #region Public Constants

        /// <summary>
        /// CRC-32.
        /// </summary>
        public const uint DefaultPolynomial = 0xEDB88320;

        /// <summary>
        /// CRC-32. Initial value of CRC before calculation begins.
        /// </summary>
        public const uint DefaultSeed = 0xFFFFFFFF;

        #endregion

        #region Private Fields

        /// <summary>
        /// Built once from the default polynomial and shared by every instance that uses it, so it
        /// is null until first needed.
        /// </summary>
        [CanBeNull] private static uint[] _defaultTable;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="Crc32"/> class using the default polynomial and seed.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Crc32() :
            this(InitializeTable(DefaultPolynomial), DefaultSeed)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="Crc32"/> class using the given polynomial and seed.
        /// </summary>
        /// <param name="polynomial">
        /// The polynomial to use.
        /// </param>
        /// <param name="seed">
        /// The seed to use.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Crc32(uint polynomial, uint seed) :
            this(InitializeTable(polynomial), seed)
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="Crc32"/> class using a table of partial values and a seed.
        /// </summary>
        /// <param name="table">
        /// Table of CRC values.
        /// </param>
        /// <param name="seed">
        /// The seed to use.
        /// </param>
        private Crc32([NotNull] uint[] table, uint seed)
        {
            // A null table is rejected here, before any hashing, so the object invariant that the
            // table is never null holds from construction on.
            ContractUtils.RequiresNotNull(table, "table");
        }

        #endregion

        #region Public Static Methods

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static uint Compute([NotNull] byte[] buffer)
        {
            ContractUtils.RequiresNotNull(buffer, "buffer");
            // This condition holds for every length, so it rejects nothing; an empty buffer passes
            // this check.
            Contract.Requires<ArgumentException>((0 >= buffer.Length) || (0 < buffer.Length));
            // For an array the collection count equals the length, so this also always holds and
            // only documents that the whole buffer is in range.
            Contract.Requires<ArgumentException>(buffer.Length <= ((ICollection<byte>) buffer).Count);

            return default(uint);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static uint Compute(uint seed, [NotNull] byte[] buffer)
        {
            ContractUtils.RequiresNotNull(buffer, "buffer");
            Contract.Requires<ArgumentException>((0 >= buffer.Length) || (0 < buffer.Length));
            Contract.Requires<ArgumentException>(buffer.Length <= ((ICollection<byte>) buffer).Count);

            return default(uint);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static uint Compute(uint polynomial, uint seed, [NotNull] byte[] buffer)
        {
            ContractUtils.RequiresNotNull(buffer, "buffer");
            Contract.Requires<ArgumentException>((0 >= buffer.Length) || (0 < buffer.Length));
            Contract.Requires<ArgumentException>(buffer.Length <= ((ICollection<byte>) buffer).Count);

            return default(uint);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
        public static uint HashToCrc([NotNull] byte[] hash)
        {
            ContractUtils.RequiresNotNull(hash, "hash");
            // A CRC-32 value is 32 bits, so only a 4-byte hash can be turned back into one; any
            // other size throws ArgumentException.
            Contract.Requires<ArgumentException>(hash.Length == 4, "Hash code size must be 4 bytes long.");

            return default(uint);
        }

        #endregion

        #region Private Methods

        [NotNull]
        private static uint[] InitializeTable(uint polynomial)
        {
            // Callers, including both public constructors, rely on a non-null table, since the
            // private constructor rejects null.
            ContractUtils.EnsuresNotNullResult<uint[]>();

            return default(uint[]);
        }

        private static uint CalculateCrc([NotNull] IList<uint> table, uint seed, [NotNull] IList<byte> buffer,
            int start, int size)
        {
            ContractUtils.RequiresNotNull(table, "table");
            // One entry per possible byte value: 256 entries index 0 to 255, so a table of any
            // other size is refused.
            Contract.Requires<ArgumentException>(table.Count == 256);
            ContractUtils.RequiresNotNull(buffer, "buffer");
            // Either start is non-negative, or start is at least size; with size 0 a negative
            // start still passes this condition.
            Contract.Requires<ArgumentException>((start >= size) || (0 <= start));
            // Start must fall inside the buffer, except that an empty range may start at the end
            // of the buffer, so an empty buffer passes with start zero and size zero.
            Contract.Requires<ArgumentException>((start < buffer.Count) || ((size == 0) && (start <= buffer.Count)));
            Contract.Requires<ArgumentException>(size <= buffer.Count);

            return default(uint);
        }

        [NotNull]
        private static byte[] UInt32ToBigEndianBytes(uint x)
        {
            ContractUtils.EnsuresNotNullResult<byte[]>();

            return default(byte[]);
        }

        #endregion

        #region Public Methods

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
        public uint ComputeCrc([NotNull] byte[] buffer)
        {
            ContractUtils.RequiresNotNull(buffer, "buffer");

            return default(uint);
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public uint ComputeCrc([NotNull] byte[] buffer, int offset, int count)
        {
            ContractUtils.RequiresNotNull(buffer, "buffer");
            // Both bounds are checked separately from the range sum so that a negative offset or
            // count gets ArgumentOutOfRangeException rather than ArgumentException.
            Contract.Requires<ArgumentOutOfRangeException>(offset >= 0);
            Contract.Requires<ArgumentOutOfRangeException>(count >= 0);
            // Written as a subtraction so the sum offset + count cannot overflow; for example a
            // length of 10, count 4 allows offset 0 to 6.
            Contract.Requires<ArgumentException>((buffer.Length - count) >= offset);
            Contract.Requires<ArgumentException>(count <= buffer.Length);

            return default(uint);
        }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Crc")]
        public uint ComputeCrc([NotNull] Stream inputStream)
        {
            ContractUtils.RequiresNotNull(inputStream, "inputStream");

            return default(uint);
        }

        #endregion

        #region Public Overridden Properties

        /// <summary>
        /// Gets the size, in bits, of the computed hash code.
        /// </summary>
        /// <returns>The size, in bits, of the computed hash code.</returns>
        public override int HashSize
        {
            // Fixed at 32 bits, matching the 4 bytes that the hash-to-CRC conversion requires.
            get { return 32; }
        }

        #endregion

        #region Public Overridden Methods

        /// <summary>
        /// Initializes an implementation of the <see cref="T:System.Security.Cryptography.HashAlgorithm"/> class.
        /// </summary>
        public override void Initialize()
        {
            // Resets the running value so the same instance can hash a new message; without it a
            // second hash would continue from the previous result.
            _crc = _seed;
        }

        #endregion

        #region Protected Overridden Methods

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // The running CRC is fed back in, so data given in several chunks yields the same
            // value as one call over the whole data.
            _crc = CalculateCrc(_table, _crc, array, ibStart, cbSize);
        }

        [NotNull]
        protected override byte[] HashFinal()
        {
            // The base class returns this array as the hash, so it must never be null.
            ContractUtils.EnsuresNotNullResult<byte[]>();

            return default(byte[]);
        }

        #endregion

        #region Fields

        [NotNull] private readonly uint[] _table;

        private uint _crc;
        private readonly uint _seed;

        #endregion

        #region Object Invariant

        [JetBrains.Annotations.UsedImplicitlyAttribute]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Every hashing path indexes this table, so it is required to be set for the life of
            // the object.
            Contract.Invariant(_table != null);
        }

        #endregion
    }

    #endregion

}
