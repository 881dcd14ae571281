using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
	// The members that 010's ObjectDescriptor partials call but only 009's copy of the class holds.
	partial class ObjectDescriptor
	{
		/// <summary>
		/// Parses the segment list into ProgID, CLSID, and the remaining segments.
		/// </summary>
		private static void ParseSegmentList([NotNull] IList<string> segmentList, [NotNull] out string progId, out Guid clsid,
			[NotNull] out IEnumerable<string> uninterpretedSegments)
		{
			// ProgID versus CLSID is decided by position and by the leading brace.
			// For example, ["P.Id", "{guid}", "x"] gives ProgId "P.Id", the CLSID and ["x"].
			if (segmentList.Count == 0)
			{
				// The segment list is empty. Path is probably an empty string, or null - there are no segments.
				progId = DefaultProgId;
				clsid = DefaultClsid;
				uninterpretedSegments = segmentList;
				return;
			}

			string text = segmentList[0] ?? "";
			Guid segmentClsidValue;
			if (segmentList.Count == 1)
			{
				// The segment list has exactly one string segment: a CLSID, or a ProgID.
				if (TryParseClsidFormOfServerClass(text, out segmentClsidValue))
				{
					progId = DefaultProgId;
					clsid = segmentClsidValue;
				}
				else
				{
					progId = text;
					clsid = DefaultClsid;
				}
				uninterpretedSegments = Enumerable.Empty<string>();
				return;
			}

			// Two or more segments: the first two are ProgId and CLSID.
			if (TryParseClsidFormOfServerClass(text, out segmentClsidValue))
			{
				// The first segment is a CLSID: parse it. We leave the ProgID empty.
				progId = DefaultProgId;
				clsid = segmentClsidValue;
				uninterpretedSegments = segmentList.Skip(1);
			}
			else
			{
				// The first segment is a ProgID: use it, assume the second one to be CLSID.
				string segmentText = segmentList[1] ?? "";
				progId = text;
				if (TryParseClsidFormOfServerClass(segmentText, out segmentClsidValue))
				{
					clsid = segmentClsidValue;
					uninterpretedSegments = segmentList.Skip(2);
				}
				else
				{
					clsid = DefaultClsid;
					uninterpretedSegments = segmentList.Skip(1);
				}
			}
		}

		/// <summary>
		/// Interprets the segments of the URI path as ProgID, CLSID, and the remaining segments.
		/// </summary>
		private void ParseUriSegments([NotNull] out string progId, out Guid clsid, [NotNull] out IEnumerable<string> uninterpretedSegments)
		{
			Uri uri = Uri;
			string[] uriSegments = (uri != null) ? uri.Segments : new string[] {};
			// An empty base is passed, so only the descriptor's own path segments are resolved.
			string[] segments = ResolveUriSegments(Enumerable.Empty<string>(), uriSegments);
			ParseSegmentList(segments, out progId, out clsid, out uninterpretedSegments);
		}

		/// <summary>
		/// The handler of the event that occurs when the value of the <see cref="Clsid"/> property changes.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
		private void OnClsidChange(Guid oldValue)
		{
			// While the counter is above zero, the Clsid setter does nothing, so a cascade of updates
			// that loops back here is dropped instead of recursing.
			_updatingClsid++;
			try
			{
				UpdateClsidStringFromClsid();
				OnPropertyChanged("Clsid");
			}
			finally
			{
				_updatingClsid--;
			}
		}

		private void OnClsidStringChange([CanBeNull] string oldValue)
		{
			_updatingClsidString++;
			try
			{
				UpdatePathFromSegments();
				UpdateServerClassFromSegments();
				UpdateObjectIdFromSegments();
				UpdateClsidFromClsidString();
				OnPropertyChanged("ClsidString");
			}
			finally
			{
				_updatingClsidString--;
			}
		}

		private void OnMachineNameChange([CanBeNull] string oldValue)
		{
			_updatingMachineName++;
			try
			{
				Host = _machineName;
				OnPropertyChanged("MachineName");
			}
			finally
			{
				_updatingMachineName--;
			}
		}

		private void OnObjectIdChange([CanBeNull] string oldValue)
		{
			_updatingObjectId++;
			_updatingMachineName++;
			try
			{
				UpdateSegmentsFromObjectId();
				OnPropertyChanged("ObjectId");
			}
			finally
			{
				_updatingMachineName--;
				_updatingObjectId--;
			}
		}

		private void OnProgIdChange([CanBeNull] string oldValue)
		{
			_updatingProgId++;
			try
			{
				UpdatePathFromSegments();
				UpdateServerClassFromSegments();
				UpdateObjectIdFromSegments();
				OnPropertyChanged("ProgId");
			}
			finally
			{
				_updatingProgId--;
			}
		}

		private void OnServerClassChange([CanBeNull] string oldValue)
		{
			_updatingServerClass++;
			_updatingMachineName++;
			try
			{
				UpdateSegmentsFromServerClass();
				OnPropertyChanged("ServerClass");
			}
			finally
			{
				_updatingMachineName--;
				_updatingServerClass--;
			}
		}

		private void Refresh()
		{
			// Runs inside the base's Uri and UrlString update scopes, so deriving the properties
			// does not rewrite the URL string that was just given.
			BeginUpdatingUri();
			BeginUpdatingUrlString();
			try
			{
				UpdateSegmentsFromUri();
			}
			finally
			{
				EndUpdatingUrlString();
				EndUpdatingUri();
			}
		}
	} // ObjectDescriptor
} // BriviNex.BaseLib
