/*
 * Checks each service category's gallery as data and as rendered by the whole app: which images,
 * videos and shorts a category carries, the order its page shows them in, and the full-size image
 * viewer. RenderAt sets the address before rendering App, so routing picks the page from the
 * navigation manager. Later steps navigate the same rendered app to other addresses and assert on
 * the re-rendered markup.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Services;

namespace elrevan.Tests;

public class GalleryTests : SiteTest
{
    /// <summary>
    /// The navigation comes first so the router sees the target address on its first render;
    /// rendering first would route whatever address was current.
    /// </summary>
    IRenderedComponent<App> RenderAt(string address)
    {
        Nav.NavigateTo(address);
        return Render<App>();
    }

    [Fact]
    public void GalleryDataComesFromTheGallerySectionWithEmptyListsForWhatIsMissing()
    {
        // The result is discarded; the call only builds the Data singleton before the static
        // Data.ServiceCategories is read below.
        Services.GetRequiredService<Data>();
        // Single throws if a label is missing or repeated, so each lookup also checks that labels
        // are unique.
        ServiceCategoryData Category(string label) => Data.ServiceCategories.Single(c => c.Label == label);

        var motion = Category("Motion Graphics");
        // Each file name maps to a pair of paths that differ only in folder, full size under
        // categories and thumbnail under categories_small, both keyed by the label with its space
        // kept.
        Assert.Equal(new[] { "mg-1.jpg", "mg-2.jpg", "mg-3.jpg" }.Select(f => ($"data/imgs-and-videos/categories/Motion Graphics/{f}", $"data/imgs-and-videos/categories_small/Motion Graphics/{f}")),
            motion.GalleryImages!.Select(i => (i.Image, i.SmallImage)));
        Assert.Equal("VIDEO_ID_1", Assert.Single(motion.GalleryVideos!).Video);
        Assert.Equal("SHORT_ID_1", Assert.Single(motion.GalleryShorts!).Video);

        // A category missing some lists gets empty lists, not null.
        var modeling = Category("Modeling");
        Assert.Equal(2, modeling.GalleryImages!.Count);
        Assert.Empty(modeling.GalleryVideos!);
        Assert.Empty(modeling.GalleryShorts!);

        var rigging = Category("Rigging");
        Assert.Empty(rigging.GalleryImages!);
        Assert.Empty(rigging.GalleryVideos!);
        Assert.Empty(rigging.GalleryShorts!);
    }

    [Fact]
    public void CategoryPageShowsShortsThenVideosThenThumbnailsAndSkipsEmptyLists()
    {
        // %20 is the escaped space, which must match the Motion Graphics label.
        var app = RenderAt("Motion%20Graphics");

        // One selector over all three classes returns them in document order, so this checks
        // shorts, then videos, then images.
        Assert.Equal(new[] { "short-grid-container", "video-grid-container", "image-grid-container" },
            app.FindAll(".short-grid-container, .video-grid-container, .image-grid-container").Select(e => e.ClassName));
        // Shorts and videos both become lazily loaded iframes with the same embed address form,
        // shorts first.
        Assert.Equal(new[] { "SHORT_ID_1", "VIDEO_ID_1" }.Select(id => ($"https://www.youtube.com/embed/{id}?modestbranding=1&rel=0", "lazy")),
            app.FindAll("iframe").Select(f => (f.GetAttribute("src")!, f.GetAttribute("loading")!)));
        Assert.Equal(new[] { "mg-1.jpg", "mg-2.jpg", "mg-3.jpg" }.Select(f => ($"data/imgs-and-videos/categories_small/Motion Graphics/{f}", "320", "320")),
            app.FindAll(".image-grid-child img").Select(i => (i.GetAttribute("src")!, i.GetAttribute("width")!, i.GetAttribute("height")!)));

        // Navigating re-renders the same app in place; Modeling skips both video lists, so no
        // iframes appear.
        Nav.NavigateTo("Modeling");
        Assert.Empty(app.FindAll("iframe"));
        Assert.Equal(3, app.FindAll(".mud-main-content br").Count);
        Assert.Equal(2, app.FindAll(".image-grid-child").Count);

        Nav.NavigateTo("Nope");
        Assert.Equal("Invalid Url", app.Find(".mud-main-content").TextContent.Trim());

        // The modal element is rendered even when none of the three grids is.
        Nav.NavigateTo("testservice");
        Assert.Single(app.FindAll(".modal"));
        Assert.Empty(app.FindAll(".short-grid-container, .video-grid-container, .image-grid-container"));
    }

    [Fact]
    public void ViewerShowsTheFullImageAndClosesByButtonBackdropOrEscape()
    {
        var app = RenderAt("Motion%20Graphics");
        // The modal stays in the markup, and only the modal-visible class shows whether it is
        // open.
        bool Visible() => app.Find(".modal").ClassList.Contains("modal-visible");
        void Open(int i)
        {
            app.FindAll(".image-grid-child")[i].Click();
            Assert.True(Visible());
        }

        Assert.False(Visible());
        Open(1);
        // Clicking the second thumbnail puts the full-size path, not the small one, into the
        // viewer.
        Assert.Equal("data/imgs-and-videos/categories/Motion Graphics/mg-2.jpg", app.Find(".modal img").GetAttribute("src"));

        // Keys other than Escape leave the viewer open.
        app.Find(".modal").KeyDown(new KeyboardEventArgs { Key = "a" });
        Assert.True(Visible());
        app.Find(".modal").KeyDown(new KeyboardEventArgs { Key = "Escape" });
        Assert.False(Visible());

        Open(0);
        app.Find(".modal .mud-fab").Click();
        Assert.False(Visible());

        Open(2);
        app.Find(".modal .mud-overlay").Click();
        Assert.False(Visible());

        Open(2);
        // Leaving the page with the viewer open removes the modal, and an incomplete
        // UnhandledException task shows nothing was thrown during that teardown.
        Nav.NavigateTo("");
        Assert.Empty(app.FindAll(".modal"));
        Assert.False(Renderer.UnhandledException.IsCompleted);
    }
}
