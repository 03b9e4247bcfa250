/*
 * A behaviour with no members; only its enabled flag is switched and checked.
 */
using UnityEngine;

public class MarineTroopHitDownToRunc : MonoBehaviour
{
}
