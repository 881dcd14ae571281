namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Type of SDK method callee.
	/// </summary>
	internal enum UASdkCallType
	{
		/// <summary>
		/// A call is classed by its callee: an object, a method, a target, or the environment.
		/// </summary>
		Object,
		Method,
		Target,
		Environment,

		// Further names the callers use for the kinds above; None is no SDK call at all.
		Verb = Method,
		ObjectMethod = Method,
		Service = Target,
		None = -1,
	};

} // namespace
