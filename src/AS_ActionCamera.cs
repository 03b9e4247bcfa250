/*
 * A behaviour with no members, so it does nothing each frame.
 */
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
}
