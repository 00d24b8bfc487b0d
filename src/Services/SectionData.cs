/*
 * Pairs a section label with a component type, with an Id derived from the label.
 */
namespace Services;

public class SectionData
{
    public string Label;
    public Type ComponentType;

    /// <summary>
    /// Removes all whitespace: "About Me" becomes "AboutMe"; a null Label throws.
    /// </summary>
    public string Id => new(Label.ToCharArray().Where(c => !char.IsWhiteSpace(c)).ToArray());
    
}
