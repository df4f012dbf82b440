internal partial class StringResolver
{
	public static string ResolveFirstToken3()
	{
		string text = StringTable[911];
		// A non-null table entry is returned as it is, and DecodeSegment is skipped.
		if (text != null)
		{
			return text;
		}
		text = DecodeSegment(911, 20232, 19);
		return ResourceWorker.HandOff(text);
	}

	public static string ResolveSecondToken2()
	{
		string text = StringTable[487];
		if (text != null)
		{
			return text;
		}
		text = DecodeSegment(487, 9767, 44);
		// As with slot 911, the decoded text passes through ResourceWorker.HandOff before it is
		// returned.
		return ResourceWorker.HandOff(text);
	}
}
