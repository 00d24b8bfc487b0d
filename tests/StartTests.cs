/*
 * Renders the whole app at the home address and checks that the section wrappers carry the
 * Data.Sections ids and headings in order.
 */
using Bunit;
using Services;

namespace elrevan.Tests;

public class StartTests : SiteTest
{
    [Fact]
    public void HomePageShowsTheSectionsInOrderUnderTheirIds()
    {
        var app = Render<App>();

        var sections = app.FindAll(".section-wrapper");
        Assert.Equal(Data.Sections.Select(s => s.Id), sections.Select(s => s.Id));
        Assert.Equal(new[] { "About Me", "Services", "Client Feedback", "Contact" }, sections.Select(s => s.QuerySelector("h4")!.TextContent));
    }
}
