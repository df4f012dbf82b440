/*
 * Checks the helper rules of StringTransforms and VectorCache by giving fixed inputs and comparing
 * exact results. Expected strings are built from values returned by StringResolver, so the checks
 * hold whatever those values are. The nearby test first empties the two static position
 * dictionaries, which persist across the run, and then fills them by hand.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void StringTransformsFollowTheirRules()
    {
        string empty = StringResolver.ResolveSecondEntry16(), gap = StringResolver.GetSecondaryText3();
        // Words split before each capital, with one value leading and the other between words; a
        // lone space comes back unchanged.
        Assert.Equal(empty + "Menu" + gap + "Option" + gap + "X", StringTransforms.JoinCharacters("MenuOptionX"));
        Assert.Equal(" ", StringTransforms.JoinCharacters(" "));
        // Text before the parenthesis is kept, but with nothing before it the whole input is
        // returned.
        Assert.Equal("Stat", StringTransforms.ExtractSegment("Stat(Clone)"));
        Assert.Equal("(Clone)", StringTransforms.ExtractSegment("(Clone)"));
        // Only this input, with a repeated word and a double space, is rewritten.
        Assert.Equal(empty + gap + "b" + gap + gap + "a", StringTransforms.SplitAndJoin("a b  a"));
        Assert.Equal("a b c", StringTransforms.SplitAndJoin("a b c"));
        Assert.Equal("ab", StringTransforms.SplitAndJoin("ab"));
        Assert.Equal("Word", StringTransforms.CapitalizeFirst("word"));
        Assert.Equal("W", StringTransforms.CapitalizeFirst("w"));
        Assert.Null(StringTransforms.CapitalizeFirst(null));
    }

    [Fact]
    public void VectorCachePathRules()
    {
        string marker = StringResolver.BuildSecondKey13(), none = StringResolver.FindFirstEntry();
        // A result needs text before the marker, a non-empty number and a separator after it; each
        // later case drops one of these.
        Assert.Equal("42", VectorCache.ExtractBetween("saves/" + marker + "42/slot"));
        Assert.Equal(none, VectorCache.ExtractBetween(marker + "42/slot"));
        Assert.Equal(none, VectorCache.ExtractBetween("saves/" + marker + "42"));
        Assert.Equal(none, VectorCache.ExtractBetween("saves/" + marker + "/42"));
        Assert.Equal(none, VectorCache.ExtractBetween(null));
        // Either slash counts, even mixed; a trailing separator gives an empty string.
        Assert.Equal("slot", VectorCache.TextAfterLastSeparator("saves/42/slot"));
        Assert.Equal("slot", VectorCache.TextAfterLastSeparator("saves\\42\\slot"));
        Assert.Equal("slot", VectorCache.TextAfterLastSeparator("saves/42\\slot"));
        Assert.Equal(string.Empty, VectorCache.TextAfterLastSeparator("saves/"));
        Assert.Equal("slot", VectorCache.TextAfterLastSeparator("slot"));
    }

    [Fact]
    public void VectorCacheNearbyRules()
    {
        VectorCache.LampSettingsByPosition.Clear();
        VectorCache.FadeDistanceByPosition.Clear();
        Vector3 point = new Vector3(1f, 2f, 3f);
        Assert.False(VectorCache.HasLampSettingsNear(point));
        Assert.False(VectorCache.HasFadeDistanceNear(point));
        Assert.Equal(-1f, VectorCache.FindFadeDistanceNear(point));
        Assert.Null(VectorCache.FindSample(point));

        var first = System.Tuple.Create(1f, 1f, 1f, 6f, 1f);
        var second = System.Tuple.Create(0f, 0f, 0f, 9f, 2f);
        VectorCache.LampSettingsByPosition[point] = first;
        VectorCache.FadeDistanceByPosition[point] = 40f;
        // near is about 0.0087 from point and off is 0.02 from it, so the match distance lies
        // between those two values.
        Vector3 near = new Vector3(1.005f, 1.995f, 3.005f), off = new Vector3(1f, 2f, 3.02f);
        Assert.True(VectorCache.HasLampSettingsNear(near));
        Assert.False(VectorCache.HasLampSettingsNear(off));
        Assert.True(VectorCache.HasFadeDistanceNear(near));
        Assert.Equal(-1f, VectorCache.FindFadeDistanceNear(off));
        Assert.Equal(40f, VectorCache.FindFadeDistanceNear(near));
        Assert.Same(first, VectorCache.FindSample(near));
        // A point that matches nothing changes and adds nothing; a matching point replaces the
        // value under the existing key.
        VectorCache.UpdateNearbyEntry(off, second);
        Assert.Same(first, VectorCache.LampSettingsByPosition[point]);
        VectorCache.UpdateNearbyEntry(near, second);
        Assert.Same(second, VectorCache.LampSettingsByPosition[point]);
        Assert.Single(VectorCache.LampSettingsByPosition);
    }
}
