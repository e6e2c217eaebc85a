/*
 * Holds a Sprite set in the inspector and exposes it through sprite.
 */
using UnityEngine;

namespace component
{
    public class SpritePicker : MonoBehaviour
    {
        /// <summary>
        /// Keeps values saved under the old field name picker when loading.
        /// </summary>
        [UnityEngine.Serialization.FormerlySerializedAs("picker")]
        [SerializeField]
        private Sprite _选择图片;

        public Sprite sprite { get { return _选择图片; } set { _选择图片 = value; } }
    }
}
