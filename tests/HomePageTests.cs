/*
 * Renders the home page and its section components one at a time and checks their markup against
 * the Data service and fixed content: the landing video and heading, alternating divider colours,
 * About Me line breaks, category cards, feedback images and the contact footer. Clicks are checked
 * by their effects, the address through Path and the scroll calls that the loose JS interop
 * records.
 */
using AngleSharp.Dom;
using Bunit;
using Components;
using Services;

namespace elrevan.Tests;

public class HomePageTests : SiteTest
{
    [Fact]
    public void LandingBlockComesFirstAndDividersAlternateBlackAndWhite()
    {
        var page = Render<Pages.Index>();

        Assert.Equal("data/ShowReel.mp4", page.Find("#landing-page-video source").GetAttribute("src"));
        var landing = page.Find("#padding-for-landgingpagevideo");
        Assert.Equal("ZH Logo.png", landing.QuerySelector("img")!.GetAttribute("src"));
        Assert.Equal(new[] { "GALVANO DRAVILIX", "3D Generalist - Motion designer", "2D animator" },
            landing.QuerySelectorAll("h4, h6").Select(e => e.TextContent));
        // Stripping the shared class prefix leaves only the colour suffix, so "section-stroke-line
        // section-stroke-line-black" becomes "black".
        Assert.Equal(new[] { "black", "white", "black", "white" },
            page.FindAll(".section-stroke-line").Select(d => d.ClassName!.Replace("section-stroke-line section-stroke-line-", "")));
    }

    [Fact]
    public void AboutMeRendersItsLineBreaksAsMarkup()
    {
        var paper = Render<AboutMe>().Find(".lined-paper");

        // Twelve br elements and no literal "<br>" text show that the breaks are emitted as markup
        // rather than escaped text.
        Assert.Equal(12, paper.QuerySelectorAll("br").Length);
        Assert.DoesNotContain("<br>", paper.TextContent);
    }

    [Fact]
    public void ServiceCardsShowEachCategoryAndGoToItsPage()
    {
        var cards = Render<ServiceCategoryCards>();

        Assert.Equal(Data.ServiceCategories.Select(c => (c.Label, c.Image)), cards.FindAll(".category-card")
            .Select(c => (c.QuerySelector(".category-card-label")!.TextContent, c.QuerySelector("img")!.GetAttribute("src")!)));
        // Find returns the first card, Motion Graphics, and clicking it navigates to its label as
        // the path.
        cards.Find(".category-card").Click();
        Assert.Equal("Motion Graphics", Path);
    }

    [Fact]
    public void ClientFeedbackShowsTheBadgeThenTheCardsInOrder()
    {
        var feedback = Render<ClientFeedback>();

        Assert.Equal("data/imgs-and-videos/feedback/feedbacks_06.jpg", feedback.Find(".client-feedback-badge-image-container img").GetAttribute("src"));
        // The badge is image 06 and the cards are 10, 12 and 14, in that order.
        Assert.Equal(new[] { "10", "12", "14" }.Select(n => $"data/imgs-and-videos/feedback/feedbacks_{n}.jpg"),
            feedback.FindAll(".client-feedback-cardimages-container img").Select(i => i.GetAttribute("src")));
    }

    [Fact]
    public void ContactFooterScrollsToSectionsLinksCategoriesAndShowsContacts()
    {
        var contact = Render<ContactUs>();
        // Column queries again on each call, so it sees the markup after any re-render that a
        // click causes.
        IElement Column(int i) => contact.FindAll(".contactus-section")[i];

        Assert.Equal(Data.Sections.Select(s => s.Label), Column(0).QuerySelectorAll("a").Select(a => a.TextContent));
        // Each click records one ScrollToId call with the section id as its first argument, so the
        // recorded ids must follow Data.Sections order.
        for (var i = 0; i < Data.Sections.Count; i++)
            Column(0).QuerySelectorAll("a")[i].Click();
        Assert.Equal(Data.Sections.Select(s => s.Id), JSInterop.Invocations["ScrollToId"].Select(c => c.Arguments[0]));

        // Category links are plain hrefs set to the raw label.
        Assert.Equal(Data.ServiceCategories.Select(c => c.Label), Column(1).QuerySelectorAll("a").Select(a => a.GetAttribute("href")));

        Assert.Contains("+1-555-0100", Column(2).TextContent);
        // Only the email link has no target; the others open in a new tab.
        Assert.Equal(new[]
            {
                ("mailto: jane.doe@mail.example", null),
                ("data/Resume_Jane Doe_CG Generalist_MotionDesigner.pdf", "_blank"),
                ("https://www.linkedin.com/in/jane-doe-000000000/", "_blank"),
                ("https://www.upwork.com/freelancers/~00000000000000000", "_blank"),
                ("https://www.upwork.com/workwith/janedoe", "_blank"),
            },
            Column(2).QuerySelectorAll("a[href]").Select(a => (a.GetAttribute("href")!, a.GetAttribute("target"))));
    }
}
