/*
 * Lists a keep-original entry with a null handler, followed by one entry per image handler
 * appearance from the image service. Translate rebuilds the whole list with current texts and then
 * restores the previous selection; the constructor runs it once.
 */
using UIControls.Controls;
using Engine;
using Resources;

namespace UIControls.Operations.Controls
{
    public class ImageHandlerComboBox : AdvancedComboBox<ImageHandlerBase>, ITranslatable
    {
        public ImageHandlerComboBox()
        {
            Translate();
        }

        public void Translate()
        {
            // In design mode the list is left as it is and the image service is not queried.
            if (ResourceHQ.DesignMode) return;

            ImageHandlerBase handler = SelectedItem;
            Items.Clear();

            Items.Add(new AdvancedComboBox<ImageHandlerBase>.ComboBoxItem(Strings.ImageHandlerAppearance.KeepOriginal, null));

            IImageService imageService = Services.Get<IImageService>();

            ImageHandlerAppearanceBase[] appearances = imageService.GetAllAppearance();
            foreach (ImageHandlerAppearanceBase appearance in appearances)
            {
                appearance.Translate();
                Items.Add(new AdvancedComboBox<ImageHandlerBase>.ComboBoxItem(appearance.Image,
                        appearance.Text, imageService.GetHandlerByType(appearance.HandlerType)));
            }

            // Every item was replaced, so the earlier selection is set back by its handler value.
            SelectedItem = handler;
        }
    }
}
