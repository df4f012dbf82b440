internal partial class StringResolver
{
	/// <summary>
	/// Returns slot 482 of StringTable, building the string only when the slot is still null.
	/// </summary>
	public static string FindEntry2()
	{
		string result = StringTable[482];
		if (result == null)
		{
			string arg = DecodeSegment(482, 9649, 26);
			result = ResourceWorker.HandOff(arg);
		}
		return result;
	}
	public static string FindEntryAlt()
	{
		string result = StringTable[483];
		// A null slot 483 gets its segment decoded and passed through ResourceWorker.HandOff
		// instead.
		if (result == null)
		{
			string arg = DecodeSegment(483, 9675, 25);
			result = ResourceWorker.HandOff(arg);
		}
		return result;
	}
}
