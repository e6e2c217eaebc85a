/*
 * Empty MonoBehaviour with no fields or methods, so attaching it adds no behavior.
 */
using UnityEngine;

namespace Assets.Script.module.scene
{
    public class ccc : MonoBehaviour
    {
    }
}
