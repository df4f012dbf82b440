internal partial class StringResolver
{
	public static string GetPrimaryLabel()
	{
		string[] array = StringTable;
		string result = array[340];
		// Only null triggers decoding; any string already cached is returned unchanged.
		if (result != null)
		{
			return result;
		}
		// The first argument matches the table index checked above.
		string text = DecodeSegment(340, 6281, 2);
		result = ResourceWorker.HandOff(text);
		return result;
	}

	public static string GetSecondaryLabel2()
	{
		string[] array = StringTable;
		string result = array[148];
		if (result != null)
		{
			return result;
		}
		string text = DecodeSegment(148, 2211, 8);
		result = ResourceWorker.HandOff(text);
		return result;
	}
}
