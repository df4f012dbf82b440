internal partial class StringResolver
{
	public static string ResolveFirstLabel4()
	{
		string result = StringTable[307];
		// A filled slot is returned directly; only null slots get decoded.
		if (result != null)
		{
			return result;
		}
		return ResourceWorker.HandOff(DecodeSegment(307, 5394, 5));
	}

	public static string ResolveSecondLabel()
	{
		string result = StringTable[168];
		if (result != null)
		{
			return result;
		}
		return ResourceWorker.HandOff(DecodeSegment(168, 2530, 24));
	}
}
