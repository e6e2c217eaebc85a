/*
 * Shared map constants: tile image size in pixels and grid cell size.
 */
namespace map.model
{
	public class MapConst
	{
        public const int IMAGE_SIZE = 512;
        public const float GRID_SIZE = 0.32f;
    }
}
