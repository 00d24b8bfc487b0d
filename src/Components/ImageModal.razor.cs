/*
 * Provides a full-screen overlay that shows one image or one embedded page. OnInitialized stores
 * the instance in the static CurrentObject, so other components can call ShowModal without holding
 * a reference. ShowModal and CloseModal update the state and re-render. Visibility is controlled
 * by toggling the modal-visible CSS class, so the element stays in the DOM and keeps display:none
 * while inactive. The Escape key, the close button and a click on the overlay all lead to
 * CloseModal. After every render, focus moves to the outer div so that its keydown handler
 * receives key presses.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudBlazor.Utilities;

namespace Components;

public class ImageModal : ComponentBase, IDisposable
{
    const string ModalStyle = @"<style>
    .modal .mud-overlay-content {
        position: unset;
    }
    .modal {
        width:  100vw;
        height: 100vh;
        background-color: rgba(0,0,0);
        background-color: rgba(0,0,0, 0.6);
        backdrop-filter: blur(10px);
        display: none;
        position: fixed;
        top: 0;
        left: 0;
        z-index: 2000;
    }

    .modal-visible{
        display: flex;
        justify-content: center;
        align-items: center;

    }
    .modal img {
        flex-grow: 0;
        flex-shrink: 0;
        max-width: 100vw;
        max-height: 100vh;
    }
    .modal button {
        position: absolute;
        right: 20px;
        top: 20px;
        background-color: rgba(0,0,0,0.23);
    }
</style>";

    /// <summary>
    /// Filled by the element reference capture in BuildRenderTree and used by OnAfterRenderAsync to
    /// focus the outer div.
    /// </summary>
    protected ElementReference _div;

    bool _isImage = true;

    /// <summary>
    /// Holds whichever instance ran OnInitialized most recently; a later instance replaces an
    /// earlier one.
    /// </summary>
    public static ImageModal? CurrentObject = null;

    string? _linkPath = null;
    
    bool _active = false;

    protected override void OnInitialized()
    {
        CurrentObject = this;
    }

    /// <summary>
    /// With _active true this yields "modal modal-visible" (display flex, centered); with false it
    /// yields just "modal", which the style hides with display:none.
    /// </summary>
    string _class=>
        (new CssBuilder("modal")
            .AddClass("modal-visible", _active)
            .Build());

    /// <summary>
    /// path becomes the src of an img when isImage is true, otherwise of an iframe.
    /// </summary>
    public void ShowModal(string path, bool isImage)
    {
        _active = true;
        _linkPath = path;
        _isImage = isImage;

        // Needed because callers such as a gallery click handler belong to another component, so
        // this component would not re-render by itself.
        StateHasChanged();
    }
    public void CloseModal()
    {
        // Resetting _isImage to true makes the hidden state render an img element again.
        _active = false;
        _linkPath = null;
        _isImage = true;
        StateHasChanged();
    }

    protected void OnEscPressed(KeyboardEventArgs e)
    {
        if (_active)
        {
            if (e.Key == "Escape")
            {
                CloseModal();
            }
        }
    }

    /// <summary>
    /// This runs after every render, not only the first, so each ShowModal re-render moves keyboard
    /// focus back to the div.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await _div.FocusAsync();
    }

    /// <summary>
    /// Returns the instance to its closed state by going through CloseModal.
    /// </summary>
    public void Dispose()
    {
        CloseModal();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", _class);
        builder.AddAttribute(2, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnEscPressed));
        // A tabindex of 0 makes the div focusable, which FocusAsync and the onkeydown handler
        // depend on.
        builder.AddAttribute(3, "tabindex", "0");
        builder.AddElementReferenceCapture(4, element => _div = element);

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "z-10");

        builder.OpenComponent<MudFab>(7);
        builder.AddAttribute(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
        builder.AddAttribute(9, "StartIcon", Icons.Material.Filled.Close);
        builder.AddAttribute(10, "DropShadow", false);
        builder.CloseComponent();

        if (_isImage)
        {
            builder.OpenElement(11, "img");
            builder.AddAttribute(12, "src", _linkPath);
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(13, "iframe");
            builder.AddAttribute(14, "src", _linkPath);
            builder.CloseElement();
        }

        builder.CloseElement();

        // Visible is always true here; the overlay only shows while the surrounding div has
        // modal-visible, and clicking it closes the modal.
        builder.OpenComponent<MudOverlay>(15);
        builder.AddAttribute(16, "LockScroll", false);
        builder.AddAttribute(17, "Visible", true);
        builder.AddAttribute(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
        builder.CloseComponent();

        builder.CloseElement();

        // Emitted after the element as raw markup, so the modal classes are defined wherever this
        // component is rendered.
        builder.AddMarkupContent(19, ModalStyle);
    }
}
