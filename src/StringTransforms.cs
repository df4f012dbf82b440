/*
 * Four static helpers reshape a string: spacing before capitals, cutting at a bracket, dropping a
 * repeated leading word, and uppercasing the first letter. Most paths pass their result through
 * ResourceWorker.HandOff, while guard paths return the input as given.
 */
using System;
using System.ComponentModel;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class StringTransforms
{
    public static string JoinCharacters(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text;

        string result = StringResolver.ResolveSecondEntry16();
        for (int index = 0; index < text.Length; index++)
        {
            char current = text[index];
            // The index > 0 test keeps a capital at position 0 from getting a separator, so for
            // "AbC" GetSecondaryText3's text goes only before 'C'.
            if (index > 0 && current >= 'A' && current <= 'Z')
                result = result + StringResolver.GetSecondaryText3() + current;
            else
                result = result + current;
        }
        return ResourceWorker.HandOff(result);
    }

    public static string ExtractSegment(string text)
    {
        int bracketIndex = text.IndexOf('(');
        // A bracket at position 0, or none at all, keeps the whole text; "ab(c" yields "ab",
        // returned without HandOff.
        if (bracketIndex > 0)
            return text.Substring(0, bracketIndex);
        return ResourceWorker.HandOff(text);
    }

    public static string SplitAndJoin(string text)
    {
        if (string.IsNullOrWhiteSpace(text) || text.Length < 3)
            return text;

        string[] parts = text.Split(' ', StringSplitOptions.None);
        if (parts == null || parts.Length < 2)
            return text;
        // Only texts whose first and last words match, such as "x y x", go on.
        if (parts[0].CompareTo(parts[parts.Length - 1]) != 0)
            return text;

        string result = StringResolver.ResolveSecondEntry16();
        // Starting at 1 drops the first word, so "x y x" becomes the joined "y" and "x".
        for (int index = 1; index < parts.Length; index++)
        {
            string separator = result.Length != 0
                ? StringResolver.GetSecondaryText3()
                : StringResolver.ResolveSecondEntry16();
            result = result + separator + parts[index];
        }
        return ResourceWorker.HandOff(result);
    }

    public static string CapitalizeFirst(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text;
        // A single character is returned uppercased without HandOff.
        if (text.Length == 1)
            return char.ToUpper(text[0]).ToString();

        char first = char.ToUpper(text[0]);
        return ResourceWorker.HandOff(first.ToString() + text.Substring(1));
    }
}
