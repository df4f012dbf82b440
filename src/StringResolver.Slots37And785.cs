internal partial class StringResolver
{
	public static string ComputeFirstKey3()
	{
		string text = StringTable[37];
		// A null slot means not yet resolved; any non-null entry skips decoding.
		if (text != null)
		{
			return text;
		}
		string segment = DecodeSegment(37, 234, 5);
		// Callers get HandOff's result, not the raw segment.
		text = ResourceWorker.HandOff(segment);
		return text;
	}

	public static string ComputeSecondKey4()
	{
		string text = StringTable[785];
		if (text != null)
		{
			return text;
		}
		string segment = DecodeSegment(785, 17695, 58);
		text = ResourceWorker.HandOff(segment);
		return text;
	}
}
