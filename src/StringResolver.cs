using System.Globalization;

internal partial class StringResolver
{
	// One slot per hidden string; a slot stays null until its string is first asked for.
	internal static string[] StringTable = new string[994];

	// A stand-in, not a decoder: the packed string data is not part of this project, so each slot
	// gets a placeholder that names the slot alone, the same on every call. The braces keep it a
	// valid number format where the code formats with one of these strings.
	private static string DecodeSegment(int index, int offset, int length)
	{
		StringTable[index] = "{s" + index.ToString(CultureInfo.InvariantCulture) + "}";
		return StringTable[index];
	}

	// Strings that the code calls and whose packed segment is unknown, so offset and length are 0.
	public static string BuildAlternateName() => StringTable[922] ?? ResourceWorker.HandOff(DecodeSegment(922, 0, 0));
	public static string BuildFirstKey13() => StringTable[923] ?? ResourceWorker.HandOff(DecodeSegment(923, 0, 0));
	public static string BuildFirstKey7() => StringTable[924] ?? ResourceWorker.HandOff(DecodeSegment(924, 0, 0));
	public static string BuildPrimaryKey13() => StringTable[925] ?? ResourceWorker.HandOff(DecodeSegment(925, 0, 0));
	public static string BuildPrimaryText2() => StringTable[926] ?? ResourceWorker.HandOff(DecodeSegment(926, 0, 0));
	public static string BuildSecondKey13() => StringTable[927] ?? ResourceWorker.HandOff(DecodeSegment(927, 0, 0));
	public static string BuildSecondaryKey15() => StringTable[928] ?? ResourceWorker.HandOff(DecodeSegment(928, 0, 0));
	public static string ComposeFirstKey() => StringTable[929] ?? ResourceWorker.HandOff(DecodeSegment(929, 0, 0));
	public static string ComposeFirstKey2() => StringTable[930] ?? ResourceWorker.HandOff(DecodeSegment(930, 0, 0));
	public static string ComposeKeyTwo() => StringTable[931] ?? ResourceWorker.HandOff(DecodeSegment(931, 0, 0));
	public static string ComputeFirstKey4() => StringTable[932] ?? ResourceWorker.HandOff(DecodeSegment(932, 0, 0));
	public static string DecryptSecondString() => StringTable[933] ?? ResourceWorker.HandOff(DecodeSegment(933, 0, 0));
	public static string FindFirstEntry() => StringTable[934] ?? ResourceWorker.HandOff(DecodeSegment(934, 0, 0));
	public static string GetAlternateLookupValue() => StringTable[935] ?? ResourceWorker.HandOff(DecodeSegment(935, 0, 0));
	public static string GetPrimaryString5() => StringTable[936] ?? ResourceWorker.HandOff(DecodeSegment(936, 0, 0));
	public static string GetPrimaryValue2() => StringTable[937] ?? ResourceWorker.HandOff(DecodeSegment(937, 0, 0));
	public static string GetSecondaryString9() => StringTable[938] ?? ResourceWorker.HandOff(DecodeSegment(938, 0, 0));
	public static string GetSecondaryText2() => StringTable[939] ?? ResourceWorker.HandOff(DecodeSegment(939, 0, 0));
	public static string GetSecondaryText3() => StringTable[940] ?? ResourceWorker.HandOff(DecodeSegment(940, 0, 0));
	public static string LookupPrimary17() => StringTable[941] ?? ResourceWorker.HandOff(DecodeSegment(941, 0, 0));
	public static string LookupPrimary7() => StringTable[942] ?? ResourceWorker.HandOff(DecodeSegment(942, 0, 0));
	public static string LookupSecondary5() => StringTable[943] ?? ResourceWorker.HandOff(DecodeSegment(943, 0, 0));
	public static string LookupSecondary6() => StringTable[944] ?? ResourceWorker.HandOff(DecodeSegment(944, 0, 0));
	public static string LookupSecondary9() => StringTable[945] ?? ResourceWorker.HandOff(DecodeSegment(945, 0, 0));
	public static string ReadAlternateEntry() => StringTable[946] ?? ResourceWorker.HandOff(DecodeSegment(946, 0, 0));
	public static string ReadEncodedEntry() => StringTable[947] ?? ResourceWorker.HandOff(DecodeSegment(947, 0, 0));
	public static string ReadFirstName() => StringTable[948] ?? ResourceWorker.HandOff(DecodeSegment(948, 0, 0));
	public static string ReadPrimaryPage() => StringTable[949] ?? ResourceWorker.HandOff(DecodeSegment(949, 0, 0));
	public static string ResolveAlternateName6() => StringTable[950] ?? ResourceWorker.HandOff(DecodeSegment(950, 0, 0));
	public static string ResolveEntryOne() => StringTable[951] ?? ResourceWorker.HandOff(DecodeSegment(951, 0, 0));
	public static string ResolveFirst12() => StringTable[952] ?? ResourceWorker.HandOff(DecodeSegment(952, 0, 0));
	public static string ResolveFirst18() => StringTable[953] ?? ResourceWorker.HandOff(DecodeSegment(953, 0, 0));
	public static string ResolveFirstEntry16() => StringTable[954] ?? ResourceWorker.HandOff(DecodeSegment(954, 0, 0));
	public static string ResolveFirstKey7() => StringTable[955] ?? ResourceWorker.HandOff(DecodeSegment(955, 0, 0));
	public static string ResolveFirstLabel2() => StringTable[956] ?? ResourceWorker.HandOff(DecodeSegment(956, 0, 0));
	public static string ResolveFirstString22() => StringTable[957] ?? ResourceWorker.HandOff(DecodeSegment(957, 0, 0));
	public static string ResolveFirstValue2() => StringTable[958] ?? ResourceWorker.HandOff(DecodeSegment(958, 0, 0));
	public static string ResolveLabel3() => StringTable[959] ?? ResourceWorker.HandOff(DecodeSegment(959, 0, 0));
	public static string ResolveLookupB() => StringTable[960] ?? ResourceWorker.HandOff(DecodeSegment(960, 0, 0));
	public static string ResolvePrimary13() => StringTable[961] ?? ResourceWorker.HandOff(DecodeSegment(961, 0, 0));
	public static string ResolvePrimary8() => StringTable[962] ?? ResourceWorker.HandOff(DecodeSegment(962, 0, 0));
	public static string ResolveSecond25() => StringTable[963] ?? ResourceWorker.HandOff(DecodeSegment(963, 0, 0));
	public static string ResolveSecondEntry16() => StringTable[964] ?? ResourceWorker.HandOff(DecodeSegment(964, 0, 0));
	public static string ResolveSecondString15() => StringTable[965] ?? ResourceWorker.HandOff(DecodeSegment(965, 0, 0));
	public static string ResolveSecondValue4() => StringTable[966] ?? ResourceWorker.HandOff(DecodeSegment(966, 0, 0));
	public static string ResolveSecondary6() => StringTable[967] ?? ResourceWorker.HandOff(DecodeSegment(967, 0, 0));
	public static string ResolveSecondaryLabel() => StringTable[968] ?? ResourceWorker.HandOff(DecodeSegment(968, 0, 0));
	public static string ResolveTableString3() => StringTable[969] ?? ResourceWorker.HandOff(DecodeSegment(969, 0, 0));

	// The menu's own labels.
	public static string ResolveMenuTitle() => StringTable[970] ?? ResourceWorker.HandOff(DecodeSegment(970, 0, 0));
	public static string ResolveCoordinatesLabel() => StringTable[971] ?? ResourceWorker.HandOff(DecodeSegment(971, 0, 0));
	public static string ResolveNpcEspLabel() => StringTable[972] ?? ResourceWorker.HandOff(DecodeSegment(972, 0, 0));
	public static string ResolveItemListLabel() => StringTable[973] ?? ResourceWorker.HandOff(DecodeSegment(973, 0, 0));
	public static string ResolveFreeCameraLabel() => StringTable[974] ?? ResourceWorker.HandOff(DecodeSegment(974, 0, 0));
	public static string ResolveMenuOpenLabel() => StringTable[975] ?? ResourceWorker.HandOff(DecodeSegment(975, 0, 0));
	public static string ResolveMenuHoldsInputLabel() => StringTable[976] ?? ResourceWorker.HandOff(DecodeSegment(976, 0, 0));
	public static string ResolveRecolourLampsLabel() => StringTable[977] ?? ResourceWorker.HandOff(DecodeSegment(977, 0, 0));
	public static string ResolveFreezeEnemiesLabel() => StringTable[978] ?? ResourceWorker.HandOff(DecodeSegment(978, 0, 0));
	public static string ResolveInfiniteFuelLabel() => StringTable[979] ?? ResourceWorker.HandOff(DecodeSegment(979, 0, 0));
	public static string ResolveLampRedLabel() => StringTable[980] ?? ResourceWorker.HandOff(DecodeSegment(980, 0, 0));
	public static string ResolveLampGreenLabel() => StringTable[981] ?? ResourceWorker.HandOff(DecodeSegment(981, 0, 0));
	public static string ResolveLampBlueLabel() => StringTable[982] ?? ResourceWorker.HandOff(DecodeSegment(982, 0, 0));
	public static string ResolveLampRangeLabel() => StringTable[983] ?? ResourceWorker.HandOff(DecodeSegment(983, 0, 0));
	public static string ResolveLampIntensityLabel() => StringTable[984] ?? ResourceWorker.HandOff(DecodeSegment(984, 0, 0));
	public static string ResolveRadiusLabel() => StringTable[985] ?? ResourceWorker.HandOff(DecodeSegment(985, 0, 0));
	public static string ResolvePlayerLimitLabel() => StringTable[986] ?? ResourceWorker.HandOff(DecodeSegment(986, 0, 0));
	public static string ResolveLightRainLabel() => StringTable[987] ?? ResourceWorker.HandOff(DecodeSegment(987, 0, 0));
	public static string ResolveMediumRainLabel() => StringTable[988] ?? ResourceWorker.HandOff(DecodeSegment(988, 0, 0));
	public static string ResolveHeavyRainLabel() => StringTable[989] ?? ResourceWorker.HandOff(DecodeSegment(989, 0, 0));
	public static string ResolveTimeSpeedLabel() => StringTable[990] ?? ResourceWorker.HandOff(DecodeSegment(990, 0, 0));
	public static string ResolveBlueprintCountLabel() => StringTable[991] ?? ResourceWorker.HandOff(DecodeSegment(991, 0, 0));
	public static string ResolveKickLabel() => StringTable[992] ?? ResourceWorker.HandOff(DecodeSegment(992, 0, 0));
	public static string ResolveDeleteLabel() => StringTable[993] ?? ResourceWorker.HandOff(DecodeSegment(993, 0, 0));
}
