/*
 * Fills a combo box with the titles and IDs of the scroll bar renderers offered by the registered
 * renderer service, building the list on construction and again on every Translate call.
 */
namespace UIControls.Configuration.Controls
{
  using UIControls.Controls.ScrollBar;
  using UIControls.Controls;
  using Resources;

  public class ScrollBarStyleComboBox : AdvancedComboBox<string>, ITranslatable
  {
    public ScrollBarStyleComboBox() : base()
    {
      Translate();
    }

    public void Translate()
    {
      if (ResourceHQ.DesignMode)
        return;
      IScrollBarRendererService rendererService = Engine.Services.Get<IScrollBarRendererService>();
      if (rendererService == null)
        return;
      this.BeginUpdate();
      // The current ID is saved and assigned back after the list is rebuilt, so refilling keeps
      // the current choice.
      string zSelectedID = this.SelectedItem;
      this.Items.Clear();
      var zRenderers = rendererService.GetRenderers();
      for (int i = 0; i < zRenderers.Length; i++)
      {
        var zRenderer = zRenderers[i];
        Items.Add(new ComboBoxItem(zRenderer.Title, zRenderer.ID));
      }
      this.SelectedItem = zSelectedID;
      this.EndUpdate();
    }
  }
}
