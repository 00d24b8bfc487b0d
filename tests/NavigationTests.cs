/*
 * Drives the app bar, its category menu and the side drawer, and checks each button through the
 * current address and the ScrollToTop and ScrollToId calls the loose JS interop records. On the
 * home page the buttons scroll at once. From a category page they go home first, and a section
 * scroll waits in ScrollDefer until CheckIdExists reports the id. ScrollDefer's contract and the
 * content for other addresses are tested directly.
 */
using AngleSharp.Dom;
using Bunit;
using MudBlazor.Services;
using Services;

namespace elrevan.Tests;

public class NavigationTests : SiteTest
{
    IRenderedComponent<App> RenderWide()
    {
        // MudBlazor reads the window size through this call; a wide answer gives the app bar
        // layout whose section buttons and category menu these tests click.
        JSInterop.Setup<BrowserWindowSize>("mudResizeListener.getBrowserWindowSize").SetResult(new BrowserWindowSize { Width = 1280, Height = 800 });
        return Render<App>();
    }

    /// <summary>
    /// Matches the exact text; First throws if no button in the scope has that label.
    /// </summary>
    static IElement Button(IRenderedComponent<App> app, string scope, string label) =>
        app.FindAll($"{scope} button").First(b => b.TextContent == label);

    [Fact]
    public void AppBarScrollsToTopAndToEachSectionAndItsMenuGoesToEachCategory()
    {
        var app = RenderWide();

        app.Find(".mud-appbar img").Click();
        Button(app, ".mud-appbar", "Home").Click();
        // Both the logo and Home scroll to the top, giving two calls.
        Assert.Equal(2, JSInterop.Invocations["ScrollToTop"].Count);
        foreach (var section in Data.Sections)
            Button(app, ".mud-appbar", section.Label).Click();
        Assert.Equal(Data.Sections.Select(s => s.Id), JSInterop.Invocations["ScrollToId"].Select(c => c.Arguments[0]));

        app.Find(".mud-appbar .mud-menu button").Click();
        Assert.Equal(Data.ServiceCategories.Select(c => c.Label), app.FindAll(".mud-popover-open .mud-list-item").Select(i => i.TextContent.Trim()));
        // Index 3 is Modeling in the configured category order.
        app.FindAll(".mud-popover-open .mud-list-item")[3].Click();
        Assert.Equal("Modeling", Path);
    }

    [Fact]
    public void FromACategoryPageTheAppBarGoesHomeAndScrollsOnceTheSectionExists()
    {
        // Loose mode would otherwise answer false, and the deferred scroll would never find its
        // target.
        JSInterop.Setup<bool>("CheckIdExists", "Contact").SetResult(true);
        Nav.NavigateTo("Modeling");
        var app = RenderWide();

        Button(app, ".mud-appbar", "Contact").Click();
        // The address changes at once, but the scroll runs only after a later render, so
        // WaitForAssertion retries until it appears.
        Assert.Equal("", Path);
        app.WaitForAssertion(() => Assert.Equal("Contact", JSInterop.Invocations["ScrollToId"].Single().Arguments[0]));

        Nav.NavigateTo("Rigging");
        app.Find(".mud-appbar img").Click();
        Assert.Equal("", Path);
        Nav.NavigateTo("Rigging");
        Button(app, ".mud-appbar", "Home").Click();
        Assert.Equal("", Path);
        // From a category page the logo and Home only navigate home and issue no ScrollToTop.
        Assert.Empty(JSInterop.Invocations["ScrollToTop"]);
    }

    [Fact]
    public void DrawerTreeScrollsOrNavigatesAndCloses()
    {
        var app = Render<App>();
        bool Open() => app.Find(".mud-drawer").ClassList.Contains("mud-drawer--open");
        void OpenDrawer()
        {
            app.Find(".mud-appbar button").Click();
            Assert.True(Open());
        }

        OpenDrawer();
        // The tree lists Home, About Me and Services, then each category in configured order, then
        // the last two sections.
        Assert.Equal(new[] { "Home", "About Me", "Services" }.Concat(Data.ServiceCategories.Select(c => c.Label)).Concat(new[] { "Client Feedback", "Contact" }),
            app.FindAll(".mud-drawer .mud-treeview button.mud-button").Select(b => b.TextContent));
        Button(app, ".mud-drawer", "Client Feedback").Click();
        Assert.False(Open());
        Assert.Equal("ClientFeedback", JSInterop.Invocations["ScrollToId"].Single().Arguments[0]);

        OpenDrawer();
        Button(app, ".mud-drawer", "Home").Click();
        Assert.False(Open());
        Assert.Single(JSInterop.Invocations["ScrollToTop"]);

        OpenDrawer();
        Button(app, ".mud-drawer", "Rigging").Click();
        Assert.False(Open());
        Assert.Equal("Rigging", Path);

        OpenDrawer();
        app.Find(".mud-drawer-header button").Click();
        Assert.False(Open());
    }

    [Fact]
    public void ScrollDeferHoldsOneNonBlankIdUntilItIsPopped()
    {
        var defer = new ScrollDefer();

        // Blank and whitespace ids are rejected, and popping an empty defer throws.
        Assert.ThrowsAny<Exception>(() => defer.SetScroll(""));
        Assert.ThrowsAny<Exception>(() => defer.SetScroll(" "));
        Assert.False(defer.HasScroll);
        Assert.ThrowsAny<Exception>(() => defer.PopScroll());

        defer.SetScroll("AboutMe");
        // A second SetScroll replaces the first, so only the last id is held, and popping clears
        // it.
        defer.SetScroll("Contact");
        Assert.True(defer.HasScroll);
        Assert.Equal("Contact", defer.PopScroll());
        Assert.False(defer.HasScroll);
        Assert.ThrowsAny<Exception>(() => defer.PopScroll());
    }

    [Fact]
    public void OtherAddressesShowTheLoadingLogoOrNothingInsideTheLayout()
    {
        Nav.NavigateTo("loading");
        var app = Render<App>();
        Assert.Equal("data/imgs-and-videos/ZH Logo.png", app.Find("#loading-page img").GetAttribute("src"));

        Nav.NavigateTo("a/b");
        // An address that no page matches renders a not-found message inside the main layout.
        Assert.Equal("Sorry, there's nothing at this address.", app.Find(".mud-layout .mud-main-content [role=alert]").TextContent);
    }
}
