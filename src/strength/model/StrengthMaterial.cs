/*
 * Pairs an owned item with a chosen use count and the per-unit value copied from the item's data.
 */
using messages.down;

namespace strength.model
{
    public class StrengthMaterial
    {
        public UpdateItem item;
        public int count;
        public int value;

        public StrengthMaterial(UpdateItem item)
        {
            this.item = item;
            value = item.data.value;
        }
    }

}
