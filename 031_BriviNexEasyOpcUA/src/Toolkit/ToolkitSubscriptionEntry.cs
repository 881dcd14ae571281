namespace BriviNex.EasyOpc.UA.Toolkit
{
	#region Using directives

	using System.Collections.Generic;
	using JetBrains.Annotations;
	using System;
	using BriviNex.BaseLib.Collections.Generic;

	using System.Diagnostics;
	using BriviNex.BaseLib.Linq;
	using System.Security;

	#endregion

	// ReSharper disable RedundantArgumentDefaultValue

	/// <summary>
	/// Subscription entry.
	/// </summary>
	[SecurityCritical]
	internal class ToolkitSubscriptionEntry
	{
		public ToolkitSubscriptionEntry(int acknowledgedMessagesLimit, int pendingMessagesLimit)
		{
			AcknowledgedMessagesLimit = acknowledgedMessagesLimit;
			PendingMessagesLimit = pendingMessagesLimit;
			// Must come after AcknowledgedMessagesLimit is set, because the preallocation size is
			// derived from it.
			_acknowledgedMessages = CreateAcknowledgedMessages();
		}

		[NotNull]
		private static SortedList<uint, object> CreateMessagesRelativeList(int preallocateCapacity)
		{
			// The inverting comparer sorts keys in descending order, so Keys[0] is the largest
			// relative offset, the earliest abandoned number.
			return new SortedList<uint, object>(preallocateCapacity, new InverterComparer<uint>(Comparer<uint>.Default));
		}

		/// <summary>
		/// Limit on acknowledged messages. Earliest acknowledged messages above this limit will be dropped.
		/// </summary>
		public int AcknowledgedMessagesLimit { get; private set; }

		/// <summary>
		/// The latest sequence number of a pending message.
		/// </summary>
		public uint LastPendingSequenceNumber
		{
			get
			{
				return _lastPendingSequenceNumber;
			}

			private set
			{
				// Any change of value rebases every relative key in the abandoned list; see
				// OnLastSequenceNumberChanged.
				var oldValue = _lastPendingSequenceNumber;
				_lastPendingSequenceNumber = value;
				if (_lastPendingSequenceNumber != oldValue)
				{
					OnLastSequenceNumberChanged(oldValue);
				}
			}
		}

		/// <summary>
		/// Limit on pending messages. Initial or subsequent pending messages above this limit will be dropped.
		/// </summary>
		public int PendingMessagesLimit { get; private set; }

		/// <summary>
		/// Checks if given sequence number has been acknowledged recently enough.
		/// </summary>
		/// <param name="sequenceNumber">The message sequence number.</param>
		/// <returns>
		/// Flag indicating that the message has been acknowledged recently enough.
		/// </returns>
		public bool IsSequenceNumberAcknowledged(uint sequenceNumber)
		{
			// Check if it has been seen recently
			if (_acknowledgedMessages.Contains(sequenceNumber))
			{
				return true;
			}
			// Has not been seen recently, check if it may have been too long ago
			if ((_lastAcknowledgedSequenceNumber != 0)
					&& ToolkitSession.IsPastSequenceNumber(sequenceNumber, _lastAcknowledgedSequenceNumber - (uint) AcknowledgedMessagesLimit))
			{
				// It is acknowledged - it has been too long ago
				return true;
			}
			// Not acknowledged
			return false;
		}

		/// <summary>
		/// Checks if given sequence number appears to be reused.
		/// </summary>
		/// <param name="sequenceNumber">The message sequence number.</param>
		/// <returns>Flag indicating that the sequence number appears to be reused.</returns>
		public bool IsSequenceNumberReused(uint sequenceNumber)
		{
			// A number that is not behind the last pending one is new, not reused.
			var isPastSequenceNumber = ToolkitSession.IsPastSequenceNumber(sequenceNumber, LastPendingSequenceNumber);
			if (!isPastSequenceNumber)
			{
				return false;
			}
			// If there is no list of abandoned messages, assume that the sequence number is reused.
			if (_pendingMessagesRelative.Count <= 0)
			{
				// With no abandoned gaps on record, nothing behind the last pending number can be
				// a republish.
				return true;
			}
			// Otherwise, only assume that the sequence number is reused if it is smaller than the smallest abandoned message.
			if (ToolkitSession.IsPastSequenceNumber(sequenceNumber, LastPendingSequenceNumber - _pendingMessagesRelative.Keys[0]))
			{
				// Example: last pending 1000 with Keys[0] = 5 gives 995; a number before 995 is
				// older than every abandoned message.
				return true;
			}

			return false;
		}

		/// <summary>
		/// Records presence of an acknowledged message.
		/// </summary>
		/// <param name="sequenceNumber">Sequence number of the message that was acknowledged.</param>
		/// <returns>Flag indicating that sequence number was within allowed limits.</returns>
		public bool RecordAcknowledgedSequenceNumber(uint sequenceNumber)
		{
			// Check if the sequence number has been seen recently - duplicates may occur
			if (_acknowledgedMessages.Contains(sequenceNumber))
			{
				// A duplicate returns early, so it neither pushes an older entry out of the queue
				// nor counts as a drop.
				return true;
			}
			// Prepare the flag to signal a successful operation
			var sequenceNumberSafe = true;
			// Limit has been reached - the queue has to drop at least one item
			if (_acknowledgedMessages.Count >= AcknowledgedMessagesLimit)
			{
				// This removes the entry with the "oldest" sequence number; which is also the earliest entry in the queue
				_acknowledgedMessages.Dequeue();
				// Because we had to drop an item, the sequence number is not regarded as safe.
				sequenceNumberSafe = false;
			}
			// Add the sequence number to the queue.
			_acknowledgedMessages.Enqueue(sequenceNumber);
			// Keep the last one always - this enables filling in the "gap" potentially left out if the queue limit has been reached.
			_lastAcknowledgedSequenceNumber = sequenceNumber;
			// Success (depending on the above)
			return sequenceNumberSafe;
		}

		/// <summary>
		/// Records presence of a pending message.
		/// </summary>
		/// <param name="sequenceNumber">Sequence number of the message that is pending.</param>
		/// <param name="isRepublish">Set if the message is a newly arrived republish of an existing abandoned one.</param>
		/// <returns>Flag indicating that the sequence number was within allowed limits.</returns>
		public bool RecordPendingSequenceNumber(uint sequenceNumber, bool isRepublish)
		{
			// Check if the sequence number is "acceptable" (the sequence number is to be the next, or the same, as the last pending one, otherwise it is unexpected)
			var sequenceNumberSafe = true;
			// Unchecked uint arithmetic: 4294967295 + 1 yields 0, which is replaced by 1 below.
			var expectedSequenceNumber = LastPendingSequenceNumber + 1;
			// Sequence number 0 is skipped when the sequence numbers wrap around
			if (expectedSequenceNumber == 0)
			{
				expectedSequenceNumber = 1;
			}
			// Only a gap or a step backwards is tracked; the next or the same number leaves the
			// list unchanged.
			if ((sequenceNumber != expectedSequenceNumber)
					&& (sequenceNumber != LastPendingSequenceNumber))
			{
				// Determine the relative sequence number compared to LastPendingSequenceNumber
				uint sequenceNumberRelative;
				if (ToolkitSession.IsPastSequenceNumber(sequenceNumber, LastPendingSequenceNumber))
				{
					// Example: last pending 100 and sequence number 97 give relative key 3.
					sequenceNumberRelative = LastPendingSequenceNumber - sequenceNumber;
					// Register an abandoned sequence number
					_pendingMessagesRelative[sequenceNumberRelative] = null;
				}
				else
				{
					// Register an "initial" abandoned pending number
					_pendingMessagesRelative.Add(0, null);
				}

				// Clean up messages, or get rid of potential gaps
				while (true)
				{
					// With descending keys, {5, 4} collapses to {4}: consecutive abandoned numbers
					// are kept as one entry.
					if (_pendingMessagesRelative.Count >= 2)
					{
						// Check if there are two adjacent messages - then join them together and drop another one
						if (_pendingMessagesRelative.Keys[0] == _pendingMessagesRelative.Keys[1]+1)
						{
							_pendingMessagesRelative.RemoveAt(0);
							continue;
						}
					}
					// Check if the first message is immediately adjacent to the last pending one
					if (_pendingMessagesRelative.Count >= 1)
					{
						// Key 1 is the number right before the last pending one, so there is no
						// gap left to track.
						if (_pendingMessagesRelative.Keys[0] == 1)
						{
							_pendingMessagesRelative.RemoveAt(0);
						}
					}
					break;
				}

				// Drop the remainder of the messages if the limit has been reached
				var listReset = false;
				// Trims from the end of the descending list, i.e. the smallest relative keys.
				while (_pendingMessagesRelative.Count > PendingMessagesLimit)
				{
					_pendingMessagesRelative.RemoveAt(_pendingMessagesRelative.Count - 1);
					listReset = true;
				}
				if (listReset)
				{
					// False tells the caller that abandoned numbers were forgotten.
					sequenceNumberSafe = false;
				}
			}

			// If this is a fresh message pending, remember its sequence number
			if (!isRepublish)
			{
				// A republish never moves the last pending number; a fresh one moves it only
				// forward. Example: old 100 and new 105 rebase key 0 to 5.
				if (!ToolkitSession.IsPastSequenceNumber(sequenceNumber, LastPendingSequenceNumber))
				{
					LastPendingSequenceNumber = sequenceNumber;
				}
			}

			return sequenceNumberSafe;
		}

		[NotNull]
		private Queue<uint> CreateAcknowledgedMessages()
		{
			// Limit the preallocation
			var preallocateCapacity = Math.Min(AcknowledgedMessagesLimit, 100);
			return new Queue<uint>(preallocateCapacity);
		}

		private void OnLastSequenceNumberChanged(uint oldValue)
		{
			uint delta;
			if (_lastPendingSequenceNumber >= oldValue)
			{
				delta = _lastPendingSequenceNumber - oldValue;
			}
			else
			{
				// Wrapped distance. Example: old 4294967290 and new 3 give 5 + 3 + 1 = 9.
				delta = UInt32.MaxValue - oldValue + _lastPendingSequenceNumber + 1;
			}

			// Keys of a SortedList cannot be changed in place, so a new list is built with the
			// same capacity.
			var newMessagesRelative = CreateMessagesRelativeList(_pendingMessagesRelative.Capacity);
			foreach (var pair in _pendingMessagesRelative)
			{
				newMessagesRelative.Add(pair.Key + delta, pair.Value);
			}
			_pendingMessagesRelative = newMessagesRelative;
		}

		/// <summary>
		/// Queue of sequence numbers that have been acknowledged by the client. Size limited.
		/// </summary>
		[NotNull]
		private readonly Queue<uint> _acknowledgedMessages;

		/// <summary>
		/// Tracks the most recently acknowledged sequence number.
		/// </summary>
		private uint _lastAcknowledgedSequenceNumber = 0;

		/// <summary>
		/// Stores the last already pending sequence number.
		/// This backing variable is for the <see cref="LastPendingSequenceNumber"/> property.
		/// Has to be a backing variable because of <see cref="OnLastSequenceNumberChanged"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private uint _lastPendingSequenceNumber;

		/// <summary>
		/// <para>Sequence numbers of abandoned messages, relative to <see cref="LastPendingSequenceNumber"/>.
		/// Limited by <see cref="PendingMessagesLimit"/>.</para>
		/// </summary>
		[NotNull]
		private SortedList<uint, object> _pendingMessagesRelative = CreateMessagesRelativeList(2);
	}
}
