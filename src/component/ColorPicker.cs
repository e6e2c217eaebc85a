/*
 * Holds a Color set in the inspector, defaulting to white, and exposes it through color.
 */
using UnityEngine;

namespace component
{
    public class ColorPicker : MonoBehaviour
    {
        /// <summary>
        /// Keeps values saved under the old field name picker when loading.
        /// </summary>
        [UnityEngine.Serialization.FormerlySerializedAs("picker")]
        [SerializeField]
        private Color _选择颜色 = Color.white;

        public Color color { get { return _选择颜色; } set { _选择颜色 = value; } }
    }
}
