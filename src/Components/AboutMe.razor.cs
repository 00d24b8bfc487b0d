/*
 * Renders a fixed biography on a ruled-paper background. A raw style block defining the
 * lined-paper class is emitted first. A MudText with that class follows, and its child content is
 * the biography inserted as HTML markup. The component takes no parameters and keeps no state, so
 * every render produces the same output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Components;

public class AboutMe : ComponentBase
{
    /// <summary>
    /// The second background-position-y declaration comes later in the rule, so it overrides the
    /// first and the lines start at the top edge.
    /// </summary>
    const string PaperStyle = @"<style>
    .lined-paper {
        padding-left: 1rem;
        padding-right: 1rem;
        /* Lined background */
        background-image: linear-gradient(#d1d5dbee 2px, transparent 0px);
        background-size: 100% 2em;

        /*
    Display the content on top of the lines.
    The line height must be the same as the background size defined above
        */
        background-position-y: 1.3rem;
        background-position-y: 0;
        line-height: 2em;
        max-width: 800px;
        margin: auto;
        padding-top: 0.7rem;
    }
</style>
";

    /// <summary>
    /// Because this is added as markup rather than text, the br tags become real line breaks
    /// instead of escaped characters.
    /// </summary>
    const string AboutText = @"
    I am CG Generalist with expertise in both 2D and 3D animation.<br><br>

    Over the course of my nine-year career, I have had the opportunity to work on a diverse range of projects and gain invaluable experience in various fields of the industry.<br><br>

    My experience includes working as a VFX and 3D artist, 3D/2D animator, and even creating storyboards for music clips and commercials for a production agency.<br><br>

    I have also worked as a Graphic and Motion Designer for web and digital agencies, and Currently, I am a freelance 3D rigger and animator working with a production company.<br><br>

    Additionally, I have been working as a freelancer since 2014, enabling me to hone my skills and collaborate with diverse clients.<br><br>

    I have skills in a number of software packages such as Maya, Mudbox, After Effects, Premiere, Photoshop, Illustrator, Animate, Unreal Engine, Arnold, Marmoset.<br><br>";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Emitted as raw markup so the lined-paper rule exists alongside the MudText that uses it.
        builder.AddMarkupContent(0, PaperStyle);

        builder.OpenComponent<MudText>(1);
        builder.AddAttribute(2, "Typo", Typo.body1);
        builder.AddAttribute(3, "Class", "lined-paper");
        // The child content is a fragment with its own builder, so its sequence number only needs
        // to be stable within that lambda.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(5, AboutText)));
        builder.CloseComponent();
    }
}
