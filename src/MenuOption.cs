/*
 * Holds only public fields with no logic of its own, and is hidden from editor completion lists by
 * EditorBrowsableState.Never.
 */
using System.ComponentModel;
using Sons.StatSystem;

[EditorBrowsable(EditorBrowsableState.Never)]
public partial class MenuOption
{
    public float Amount;
    public string Label;
    public bool IsActive;
    public string Description;
    public string Name;
    public float Weight;
    public string Tag;
    public float MinValue;
    public float MaxValue;
    public bool IsHidden;
    public string Title;
    public string Subtitle;
    public bool IsEnabled;
    /// <summary>
    /// Has no initializer, so it stays null until a caller assigns a Stat.
    /// </summary>
    public Stat BaseStat;
    public float Bonus;
    public float Scale;
    public float Offset;
    public float Duration;
    public float Cooldown;
    public float Threshold;
    public string Notes;
    public float Priority;
}
