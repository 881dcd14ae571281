using System;
using System.Collections.Generic;

namespace BriviNex.BaseLib
{
	partial class ObjectDescriptor
	{
		#region Public and Internal Methods and Constructors

		/// <summary>
		/// Updates property Clsid's value from property ClsidString's value.
		/// </summary>
		private void UpdateClsidFromClsidString()
		{
			System.Guid guid;
			// The empty string stands for no CLSID, as UpdateClsidStringFromClsid writes it. Other
			// text that is not a valid GUID leaves Clsid unchanged instead of throwing.
			if (_clsidString == DefaultClsidString)
				Clsid = DefaultClsid;
			else if (System.Guid.TryParse(_clsidString, out guid))
				Clsid = guid;
		}

		/// <summary>
		/// Updates property ClsidString's value from property Clsid's value.
		/// </summary>
		private void UpdateClsidStringFromClsid()
		{
			// Guid.Empty maps to the empty string, so "no CLSID" never appears as a string of
			// zeros.
			ClsidString = (_clsid == DefaultClsid) ? DefaultClsidString : _clsid.ToString();
		}

		/// <summary>
		/// Updates <see cref="ObjectId"/> property from property <see cref="ClsidString"/>
		/// and <see cref="ProgId"/>.
		/// </summary>
		private void UpdateObjectIdFromSegments()
		{
			// Example: ProgId "A.B" and a CLSID string "x" give "A.B/{x}". Either part alone gives
			// just that part, and neither gives the empty string.
			var result = new List<string>();
			if (!string.IsNullOrEmpty(ProgId))
				result.Add(ProgId);
			if (!string.IsNullOrEmpty(ClsidString))
				result.Add("{" + ClsidString + "}");
			ObjectId = string.Join("/", result);
		}

		/// <summary>
		/// Updates <see cref="Path"/> property from property <see cref="ClsidString"/> and <see cref="ProgId"/>.
		/// </summary>
		private void UpdatePathFromSegments()
		{
			// Same ProgID and braced CLSID joining as for the object ID, followed by the
			// uninterpreted segments, so path parts this class does not understand are kept.
			var result = new List<string>();
			if (!string.IsNullOrEmpty(ProgId))
				result.Add(ProgId);
			if (!string.IsNullOrEmpty(ClsidString))
				result.Add("{" + ClsidString + "}");
			result.AddRange(UninterpretedSegments);
			string path = string.Join("/", result);
			Path = path;
		}

		/// <summary>
		/// Updates <see cref="ProgId"/> and property <see cref="Clsid"/> from property <see cref="ObjectId"/>.
		/// </summary>
		private void UpdateSegmentsFromObjectId()
		{
			// Split the segments
			var objectIdSegments = _objectId.Split('/');

			// Unescape each item separately
			for (int i = 0; i < objectIdSegments.Length; i++)
				objectIdSegments[i] = Uri.UnescapeDataString(objectIdSegments[i] ?? "");

			// Parse them
			string progId;
			Guid clsid;
			IEnumerable<string> uninterpretedSegments;
			ParseSegmentList(objectIdSegments, out progId, out clsid, out uninterpretedSegments);
			ProgId = progId;
			// An empty parsed CLSID becomes the empty string, not a string of zeros.
			ClsidString = (clsid == System.Guid.Empty) ? DefaultClsidString : clsid.ToString();
		}

		/// <summary>
		/// Updates <see cref="ProgId"/> and <see cref="ClsidString"/> properties from property <see cref="ServerClass"/>.
		/// </summary>
		private void UpdateSegmentsFromServerClass()
		{
			Guid guid;
			// A server class in CLSID form clears the ProgID; any other text is taken as the
			// ProgID and clears the CLSID string. The two are never both set from one server
			// class.
			if (TryParseClsidFormOfServerClass(_serverClass, out guid))
			{
				ClsidString = (guid == Guid.Empty) ? DefaultClsidString : guid.ToString();
				ProgId = DefaultProgId;
			}
			else
			{
				ClsidString = DefaultClsidString;
				ProgId = _serverClass;
			}
		}

		/// <summary>
		/// Interprets <see cref="ResourceDescriptor.Uri"/> to set <see cref="ProgId"/> and <see cref="ClsidString"/>.
		/// </summary>
		private void UpdateSegmentsFromUri()
		{
			var uri = Uri;
			// A null Uri resets the machine name to empty. Otherwise the host is taken unescaped,
			// so escaped characters in the host do not reach MachineName.
			MachineName = (uri == null)
				? DefaultMachineName
				: uri.GetComponents(System.UriComponents.Host, System.UriFormat.Unescaped);
			string progId;
			System.Guid clsid;
			IEnumerable<string> uninterpretedSegments;
			ParseUriSegments(out progId, out clsid, out uninterpretedSegments);
			ProgId = progId;
			ClsidString = (clsid == System.Guid.Empty) ? DefaultClsidString : clsid.ToString();
		}

		/// <summary>
		/// Updates <see cref="ServerClass"/> property from properties <see cref="ProgId"/>
		/// and <see cref="ClsidString"/>.
		/// </summary>
		private void UpdateServerClassFromSegments()
		{
			// The ProgID wins over the CLSID when both are set; a CLSID alone is written in
			// braces, and neither gives the empty default.
			if (!string.IsNullOrEmpty(ProgId))
			{
				ServerClass = ProgId;
			}
			else if (!string.IsNullOrEmpty(ClsidString))
			{
				ServerClass = "{" + ClsidString + "}";
			}
			else
			{
				ServerClass = DefaultServerClass;
			}
		}

		/// <exclude/>
		Type _ObjectDescriptor.GetType()
		{
			return GetType();
		}

		#endregion
	}
}
