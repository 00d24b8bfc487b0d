/*
 * Content for a MudBlazor dialog that shows a single image. MudDialogInstance arrives as a
 * cascading value from the enclosing dialog and is set only when the component is rendered inside
 * one. Submit closes it with an Ok result of true, and Cancel dismisses it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Components
{
    public class ServiceGalleryDialog : ComponentBase
    {
        [CascadingParameter] MudDialogInstance MudDialog { get; set; }
        [Parameter] public string Image { get; set; }

        void Submit() => MudDialog.Close(DialogResult.Ok(true));
        void Cancel() => MudDialog.Cancel();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddAttribute(1, "Class", "ma-8");
            builder.AddAttribute(2, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "class", "d-flex");
                // d-flex on the wrapper together with ma-auto on the image centres it inside the
                // flex box.
                content.OpenComponent<MudImage>(5);
                content.AddAttribute(6, "Class", "ma-auto");
                content.AddAttribute(7, "Style", "height: 100%;");
                content.AddAttribute(8, "Src", Image);
                content.CloseComponent();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
