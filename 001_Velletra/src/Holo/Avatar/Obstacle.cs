/*
 * Marker component with no members; SelectionBase makes editor clicks on child objects select this
 * object.
 */
using UnityEngine;

namespace Holo.Avatar
{
    [SelectionBase]
    public class Obstacle : MonoBehaviour
    {
    }
}
