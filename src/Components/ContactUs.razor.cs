/*
 * Renders a panel of three columns: a menu whose links scroll the page to each section, a list of
 * service categories, and a block of contact rows that each pair an icon with a link. The menu and
 * services lists are built from collections in Services.Data, walked in order on every render,
 * while the contact rows are fixed markup. A menu click goes through the injected Scroll service,
 * which is given the Id of the chosen section. The Section component puts that same value on its
 * wrapper element, so the two must agree for a scroll to find its target.
 */
using elrevan;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Components
{
    public class ContactUs : ComponentBase
    {
        /// <summary>
        /// Shared by the three column wrappers so they are styled alike; the outer container
        /// carries its own class.
        /// </summary>
        private const string SectionClass = "contactus-section";
        /// <summary>
        /// Inline style for every contact row except the first, which writes out the same flex
        /// settings without the top margin.
        /// </summary>
        private const string ContactRowStyle = "margin-top: 8px; display: flex; align-items: center; gap: 8px;";

        /// <summary>
        /// SVG markup passed to MudIcon's Icon parameter. PhoneIcon, MailIcon and LinkedInIcon hold
        /// bare path elements, while ResumeIcon and UpworkIcon begin with their own svg element.
        /// </summary>
        private const string PhoneIcon = "<path d=\"M16.75 13.96c.25.13.41.2.46.3.06.11.04.61-.21 1.18-.2.56-1.24 1.1-1.7 1.12-.46.02-.47.36-2.96-.73-2.49-1.09-3.99-3.75-4.11-3.92-.12-.17-.96-1.38-.92-2.61.05-1.22.69-1.8.95-2.04.24-.26.51-.29.68-.26h.47c.15 0 .36-.06.55.45l.69 1.87c.06.13.1.28.01.44l-.27.41-.39.42c-.12.12-.26.25-.12.5.12.26.62 1.09 1.32 1.78.91.88 1.71 1.17 1.95 1.3.24.14.39.12.54-.04l.81-.94c.19-.25.35-.19.58-.11l1.67.88M12 2a10 10 0 0 1 10 10 10 10 0 0 1-10 10c-1.97 0-3.8-.57-5.35-1.55L2 22l1.55-4.65A9.969 9.969 0 0 1 2 12 10 10 0 0 1 12 2m0 2a8 8 0 0 0-8 8c0 1.72.54 3.31 1.46 4.61L4.5 19.5l2.89-.96A7.95 7.95 0 0 0 12 20a8 8 0 0 0 8-8 8 8 0 0 0-8-8z\"/>";

        private const string MailIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M20 4H4c-1.1 0-1.99.9-1.99 2L2 18c0 1.1.9 2 2 2h16c1.1 0 2-.9 2-2V6c0-1.1-.9-2-2-2zm0 4l-8 5-8-5V6l8 5 8-5v2z\"/>";

        private const string ResumeIcon = "<svg xmlns=\"http://www.w3.org/2000/svg\" height=\"24\" viewBox=\"0 -960 960 960\" width=\"24\"><path d=\"M680-330q-50 0-85-35t-35-85q0-50 35-85t85-35q50 0 85 35t35 85q0 50-35 85t-85 35Zm0-60q25.5 0 42.75-17.25T740-450q0-25.5-17.25-42.75T680-510q-25.5 0-42.75 17.25T620-450q0 25.5 17.25 42.75T680-390ZM440-50v-116q0-21 10-39.5t28-29.5q28-17 58-29.5t62-20.5l82 106 82-106q32 8 61.5 20.5T881-235q18 11 28.5 29.5T920-166v116H440Zm60-60h157l-82-106q-20 8-39 17.5T500-178v68Zm203 0h157v-68q-17-11-35.5-20.5T786-216l-83 106Zm-46 0Zm46 0Zm-523-10q-24.75 0-42.375-17.625T120-180v-600q0-24.75 17.625-42.375T180-840h600q24.75 0 42.375 17.625T840-780v247q-11-20-26-37t-34-30v-180H180v600h200v60H180Zm100-500h341q14-5 28.84-7.5Q664.681-630 680-630v-50H280v60Zm0 170h220q0-15 2.5-30.5T510-510H280v60Zm0 170h158q17-13 36-21.5t39-16.5v-22H280v60ZM180-180v-600 180-30 450Zm500-270Z\"/></svg>";

        private const string LinkedInIcon = "<path d=\"M19 3a2 2 0 0 1 2 2v14a2 2 0 0 1-2 2H5a2 2 0 0 1-2-2V5a2 2 0 0 1 2-2h14m-.5 15.5v-5.3a3.26 3.26 0 0 0-3.26-3.26c-.85 0-1.84.52-2.32 1.3v-1.11h-2.79v8.37h2.79v-4.93c0-.77.62-1.4 1.39-1.4a1.4 1.4 0 0 1 1.4 1.4v4.93h2.79M6.88 8.56a1.68 1.68 0 0 0 1.68-1.68c0-.93-.75-1.69-1.68-1.69a1.69 1.69 0 0 0-1.69 1.69c0 .93.76 1.68 1.69 1.68m1.39 9.94v-8.37H5.5v8.37h2.77z\"/>";

        private const string UpworkIcon = "<svg id=\"Layer_1\" style=\"enable-background:new 0 0 56.7 56.7;\" version=\"1.1\" viewBox=\"0 0 56.7 56.7\" xml:space=\"preserve\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g><path d=\"M38.8,24.6c-2.8,0-3.7,2.7-3.9,4.3v0.1l-0.4,1.5c1.2,1,2.7,1.7,4.2,1.7c2,0,3.8-1.7,3.9-3.9C42.6,26.3,40.9,24.6,38.8,24.6   z\"/><path d=\"M28.9,3.7C15.2,3.7,4.1,14.8,4.1,28.5c0,13.7,11.1,24.8,24.8,24.8c13.7,0,24.8-11.1,24.8-24.8C53.7,14.8,42.6,3.7,28.9,3.7   z M38.8,36.1c-2,0-3.7-0.6-5.2-1.5l-1.7,8H28l2.4-11c-1-1.4-2-3-2.7-4.5v1.7c0,4.1-3.3,7.4-7.3,7.4c-4,0-7.3-3.3-7.3-7.4v-10h3.8   v10c0,2,1.6,3.6,3.6,3.6c2,0,3.6-1.6,3.6-3.6v-10h3.8c0.8,2.5,2.1,5.5,3.8,8.2c1-3.8,3.8-6.1,7.3-6.1c4.1,0,7.5,3.4,7.5,7.5   C46.3,32.7,42.9,36.1,38.8,36.1z\"/></g>";

        /// <summary>
        /// Filled by dependency injection before the first render. It is read only inside the menu
        /// click handlers, never while the tree is being built.
        /// </summary>
        [Inject] Scroll Scroll { get; set; }

        /// <summary>
        /// Hand-written render tree. Each sequence number is a constant tied to its place in this
        /// method, not to the data, so Blazor's diff can match nodes between renders. New nodes
        /// need fresh, increasing numbers, and reusing or reordering them would make the diff treat
        /// unchanged nodes as replaced.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "contactus-container");

            // Menu: one link per page section, scrolling to it
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", SectionClass);
            builder.OpenComponent<MudText>(4);
            builder.AddAttribute(5, "Typo", Typo.h5);
            // The title is a RenderFragment lambda, so its text is written by the child's own
            // builder, yet its sequence still follows the outer numbering.
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(title => title.AddContent(7, "Menu")));
            builder.CloseComponent();
            // Whitespace text nodes placed between elements; they affect inline spacing only, not
            // structure.
            builder.AddMarkupContent(8, "\n        ");
            builder.OpenElement(9, "ul");
            builder.AddAttribute(10, "class", "mt-2");
            // Every item reuses sequences 11 to 16, which Blazor allows inside a loop. With no key
            // set, items are matched by position, so an insert at the front re-renders every item
            // after it. An empty collection leaves an empty ul.
            foreach (var section in Services.Data.Sections)
            {
                builder.OpenElement(11, "li");
                builder.OpenComponent<MudLink>(12);
                builder.AddAttribute(13, "class", "pointer");
                // The lambda captures the foreach variable, which C# creates anew on each pass, so
                // each link scrolls to its own section. Passing this as the receiver makes the
                // component re-render after the handler finishes.
                builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await Scroll.ScrollToId(section.Id)));
                builder.AddAttribute(15, "ChildContent", (RenderFragment)(link => link.AddContent(16, section.Label)));
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
            // Closes the ul, then the column div; each list column ends with the same two closes.
            builder.CloseElement();
            builder.AddMarkupContent(17, "\n\n    ");

            // Services: one link per service category
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", SectionClass);
            builder.OpenComponent<MudText>(20);
            builder.AddAttribute(21, "Typo", Typo.h5);
            builder.AddAttribute(22, "ChildContent", (RenderFragment)(title => title.AddContent(23, "Services")));
            builder.CloseComponent();
            builder.AddMarkupContent(24, "\n        ");
            builder.OpenElement(25, "ul");
            builder.AddAttribute(26, "class", "mt-2");
            // Same shape as the menu loop, reusing sequences 27 to 32 for each item. These links
            // navigate through Href instead of a click handler, and Href is given category.Label,
            // the same text that is shown.
            foreach (var category in Services.Data.ServiceCategories)
            {
                builder.OpenElement(27, "li");
                builder.OpenComponent<MudLink>(28);
                builder.AddAttribute(29, "class", "pointer");
                builder.AddAttribute(30, "Href", category.Label);
                builder.AddAttribute(31, "ChildContent", (RenderFragment)(link => link.AddContent(32, category.Label)));
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(33, "\n\n    ");

            // Contact details
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", SectionClass);
            builder.OpenComponent<MudText>(36);
            builder.AddAttribute(37, "Typo", Typo.h5);
            builder.AddAttribute(38, "ChildContent", (RenderFragment)(title => title.AddContent(39, "Contact")));
            builder.CloseComponent();
            builder.AddMarkupContent(40, "\n        ");
            builder.OpenElement(41, "ul");
            builder.AddAttribute(42, "class", "mt-2");

            // Each contact row is a flex div holding a MudIcon and an anchor. The anchor is added
            // as markup, so Blazor inserts it as one unit and never diffs inside it.
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "style", "display: flex; align-items: center; gap: 8px;");
            builder.OpenComponent<MudIcon>(45);
            builder.AddAttribute(46, "Icon", PhoneIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(47, "\n                ");
            // AddMarkupContent inserts the string as raw HTML without encoding, so each literal
            // must be complete, well-formed markup on its own.
            builder.AddMarkupContent(48, "<a>+1-555-0100</a>");
            builder.CloseElement();
            builder.AddMarkupContent(49, "\n            ");

            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "style", ContactRowStyle);
            builder.OpenComponent<MudIcon>(52);
            builder.AddAttribute(53, "Icon", MailIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(54, "\n                ");
            builder.AddMarkupContent(55, "<a href=\"mailto: jane.doe@mail.example\">jane.doe@mail.example</a>");
            builder.CloseElement();
            builder.AddMarkupContent(56, "\n            ");

            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "style", ContactRowStyle);
            builder.OpenComponent<MudIcon>(59);
            builder.AddAttribute(60, "Icon", ResumeIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(61, "\n                    ");
            // target _blank opens the file in a new tab. The href is relative, so it resolves
            // against the page's base URI.
            builder.AddMarkupContent(62, "<a target=\"_blank\" href=\"data/Resume_Jane Doe_CG Generalist_MotionDesigner.pdf\">resume</a>");
            builder.CloseElement();
            builder.AddMarkupContent(63, "\n            ");

            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "style", ContactRowStyle);
            builder.OpenComponent<MudIcon>(66);
            builder.AddAttribute(67, "Icon", LinkedInIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(68, "\n                ");
            builder.AddMarkupContent(69, "<a target=\"_blank\" href=\"https://www.linkedin.com/in/jane-doe-000000000/\">linkedin</a>");
            builder.CloseElement();
            builder.AddMarkupContent(70, "\n            ");

            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "style", ContactRowStyle);
            builder.OpenComponent<MudIcon>(73);
            builder.AddAttribute(74, "Icon", UpworkIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(75, "\n                ");
            builder.AddMarkupContent(76, "<a target=\"_blank\" href=\"https://www.upwork.com/freelancers/~00000000000000000\">upwork</a>");
            builder.CloseElement();
            builder.AddMarkupContent(77, "\n           ");

            // This row and the one before it share UpworkIcon and differ only in their link.
            builder.OpenElement(78, "div");
            builder.AddAttribute(79, "style", ContactRowStyle);
            builder.OpenComponent<MudIcon>(80);
            builder.AddAttribute(81, "Icon", UpworkIcon);
            builder.CloseComponent();
            builder.AddMarkupContent(82, "\n                ");
            builder.AddMarkupContent(83, "<a target=\"_blank\" href=\"https://www.upwork.com/workwith/janedoe\">upwork work with me</a>");
            builder.CloseElement();

            // Three closes, inner to outer: the ul opened at sequence 41, the Contact column div,
            // and the outer container opened at sequence 0.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
